<%@ Page Language="C#" Inherits="MFPScreen_ContentView" %>
<html>
<head><title>Preview</title></head>
<body>
<asp:Label ID="lblMessage" runat="server" />
<asp:Repeater ID="rptPages" runat="server"><ItemTemplate><p><img src="<%# Container.DataItem %>" alt="" /></p></ItemTemplate></asp:Repeater>
</body>
</html>
