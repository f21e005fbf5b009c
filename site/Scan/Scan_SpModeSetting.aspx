<%@ Page Language="C#" Inherits="Scan_SpModeSetting" %>
<html>
<head><title>Scan</title><asp:Literal ID="activeStyleSheet" runat="server" /></head>
<body>
<form id="spmode_form" runat="server">
<asp:Label ID="id_Label_Title" runat="server" />
<asp:Panel ID="plControls" runat="server" />
<asp:Button ID="id_btn_OK" runat="server" Text="OK" OnClick="btn_OK_Click" />
<asp:Literal ID="litPUVersion" runat="server" />
</form>
</body>
</html>
