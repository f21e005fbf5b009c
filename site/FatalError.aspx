<%@ Page Language="C#" Inherits="FatalError" %>
<html>
<head><title>Error</title></head>
<body>
<form id="form1" runat="server">
<p><%= GetGlobalResourceObject("Common", "Msg_FatalError") %></p>
<p><%= HttpUtility.HtmlEncode(Request.QueryString["msg"]) %></p>
<asp:Button ID="id_ok" runat="server" Text="OK" OnClick="Retry" />
</form>
</body>
</html>
