<%@ Page Language="C#" Inherits="MFPScreen_UserPrintDetailsFor4" MasterPageFile="~/Masterpage/MFPPrintDetailsMasterPage.master" %>
<asp:Content ContentPlaceHolderID="cphlisthead" runat="server">
<p><asp:Label ID="lblUserName" runat="server" /></p>
<p><%= GetGlobalResourceObject("Common", "Balance") %> <asp:Label ID="lblAllMoney" runat="server" /></p>
<p><asp:Image ID="imgColCopy" runat="server" /> <asp:Label ID="lblColorCopy" runat="server" Text="<%$ Resources:Common, ColorCopyLimits %>" /> <asp:Label ID="lblColorCopyLimits" runat="server" /></p>
<p><asp:Image ID="imgBWCopy" runat="server" /> <asp:Label ID="lblMonoCopy" runat="server" Text="<%$ Resources:Common, MonoCopyLimits %>" /> <asp:Label ID="lblMonoCopyLimits" runat="server" /></p>
<p><asp:Image ID="imgColPrint" runat="server" /> <asp:Label ID="lblColorPrint" runat="server" Text="<%$ Resources:Common, ColorPrintLimits %>" /> <asp:Label ID="lblColorPrintLimits" runat="server" /></p>
<p><asp:Image ID="imgBWPrint" runat="server" /> <asp:Label ID="lblMonoPrint" runat="server" Text="<%$ Resources:Common, MonoPrintLimits %>" /> <asp:Label ID="lblMonoPrintLimits" runat="server" /></p>
<p><asp:Image ID="imgScan" runat="server" /> <asp:Label ID="lblScan" runat="server" Text="<%$ Resources:Common, ScanLimits %>" /> <asp:Label ID="lblScanLimits" runat="server" /></p>
<p><asp:Image ID="imgFax" runat="server" /> <asp:Label ID="lblFax" runat="server" Text="<%$ Resources:Common, FaxLimits %>" /> <asp:Label ID="lblFaxLimits" runat="server" /></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphbody" runat="server">
<asp:GridView ID="CustomersGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
 OnRowCommand="CustomView_RowCommand" OnRowDataBound="CustomView_RowDataBound">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="User"><ItemTemplate><asp:Label ID="lblUserId" runat="server" Text='<%# Eval("UserId") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="FileName" HeaderText="<%$ Resources:Common, FileName %>" />
<asp:BoundField DataField="PrintTime" HeaderText="<%$ Resources:Common, SubmitTime %>" />
<asp:BoundField DataField="Pages" HeaderText="<%$ Resources:Common, Pages %>" />
<asp:BoundField DataField="Sets" HeaderText="<%$ Resources:Common, Copies %>" />
<asp:TemplateField HeaderText="<%$ Resources:Common, EcoPrint %>"><ItemTemplate><asp:Label ID="lblEcoPrint" runat="server" Text='<%# Eval("EcoPrint") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="Duplex" HeaderText="<%$ Resources:Common, Duplex %>" />
<asp:TemplateField HeaderText="<%$ Resources:Common, Save %>"><ItemTemplate><asp:CheckBox ID="chkSave" runat="server" Checked='<%# (string)Eval("Save") == "1" %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Button ID="btnView" runat="server" CommandName="ViewContent" CommandArgument='<%# Eval("QueueId") %>' Text="<%$ Resources:Common, Preview %>" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="lbtnPrePage" runat="server" Text="<%$ Resources:Common, PageUp %>" OnClick="IndexOfPage_Pre" />
<asp:Label ID="lblCurrentPage" runat="server" /><asp:Label ID="Label18" runat="server" Text="/" /><asp:Label ID="lblTotalPage" runat="server" />
<asp:Button ID="lbtnNextPage" runat="server" Text="<%$ Resources:Common, PageDown %>" OnClick="IndexOfPage_Next" /></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphfoot" runat="server">
<asp:HiddenField ID="hidUserMfpLoginId" runat="server" /><asp:HiddenField ID="hidUserName" runat="server" /><asp:HiddenField ID="hidSN" runat="server" />
<asp:HiddenField ID="hidDeviceId" runat="server" /><asp:HiddenField ID="hidIpAddress" runat="server" /><asp:HiddenField ID="hidRecordTime" runat="server" />
<asp:Button ID="btnPrint" runat="server" Text="Print" OnClick="btnPrint_Click" />
<asp:Button ID="btnPrintAndDelete" runat="server" Text="Print all" OnClick="btnPrintAll_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
<asp:Button ID="btnFlash" runat="server" Text="<%$ Resources:UIButton, Refresh %>" OnClick="btnFlash_Click" />
<asp:Button ID="BtnEntry" runat="server" Text="Use MFP" OnClick="btnEntry_OnClick" />
<asp:Button ID="btnCopy" runat="server" Text="Copy" OnClick="btnCopy_Click" />
<asp:Button ID="btnScanToMe" runat="server" Text="Scan to me" OnClick="btnScanToMe_Click" />
<asp:Button ID="btnRegister" runat="server" Text="<%$ Resources:Common, RegisterCard %>" OnClick="imgBtnRegister_OnClick" />
<asp:Button ID="ImageButton1" runat="server" Text="Log out" OnClick="btnExit_OnClick" />
</asp:Content>
