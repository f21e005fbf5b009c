<%@ Page Language="C#" Inherits="Scan_JobStatus" %>
<html>
<head><title>Scan</title><asp:Literal ID="metaHttpEquiv" runat="server" /><asp:Literal ID="activeStyleSheet" runat="server" /></head>
<body>
<form id="status_form" runat="server">
<asp:HiddenField ID="hidStatus" runat="server" />
<asp:HiddenField ID="hidJid" runat="server" />
<%= detail %>
<asp:Image ID="id_imgJobStatus" runat="server" ImageUrl="../Images_mfp/JobStatus.png" Visible="false" />
<asp:Button ID="id_status_cancel" runat="server" Text="Cancel" OnClick="id_status_cancel_Click" />
</form>
</body>
</html>
