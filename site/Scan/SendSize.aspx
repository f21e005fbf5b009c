<%@ Page Language="C#" Inherits="Scan_SendSize" %>
<html>
<head><title>Scan</title><asp:Literal ID="activeStyleSheet" runat="server" /></head>
<body>
<form id="sendsize_form" runat="server">
<asp:Panel ID="plControls" runat="server" />
<a href="Main.aspx">OK</a>
<asp:Literal ID="litPUVersion" runat="server" />
</form>
</body>
</html>
