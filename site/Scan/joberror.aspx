<%@ Page Language="C#" Inherits="Scan_JobError" %>
<html>
<head><title>Scan</title><asp:Literal ID="activeStyleSheet" runat="server" /></head>
<body>
<form id="err_form" runat="server">
<%= str_status_msg %>
<asp:Button ID="id_err_OK" runat="server" Text="OK" OnClick="id_err_OK_Click" />
<asp:Literal ID="litPUVersion" runat="server" />
</form>
</body>
</html>
