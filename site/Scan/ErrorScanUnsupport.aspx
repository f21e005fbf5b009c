<%@ Page Language="C#" Inherits="Scan_ErrorScanUnsupport" %>
<html>
<head><title>Scan</title><asp:Literal ID="activeStyleSheet" runat="server" /></head>
<body>
<form id="print_setting_form" runat="server">
<asp:Label ID="id_Label_Title" runat="server" />
<p><%= str_id_scan_unsupport_1 %></p>
<p><%= str_id_scan_unsupport_2 %></p>
<asp:Button ID="id_btn_exit" runat="server" OnClick="id_btn_exit_Click" />
<asp:Literal ID="litPUVersion" runat="server" />
</form>
</body>
</html>
