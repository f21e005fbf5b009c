<%@ Page Language="C#" Inherits="MFPScreen_ContentView" MasterPageFile="~/Masterpage/MFPPrintPreviewMasterPage.master" %>
<asp:Content ContentPlaceHolderID="cphbody" runat="server">
<asp:Label ID="lblMessage" runat="server" />
<asp:Repeater ID="rptPages" runat="server"><ItemTemplate><p><img src="<%# Container.DataItem %>" alt="" /></p></ItemTemplate></asp:Repeater>
</asp:Content>
