<%@ Page Language="C#" Inherits="MfpIsNotRegistered" %>
<html>
<head><title>Not registered</title></head>
<body>
<form id="form1" runat="server">
<p><%= GetGlobalResourceObject("Common", "MfpIsNotRegistered") %></p>
<p><asp:Literal ID="litDeviceInfo" runat="server" /></p>
<asp:ImageButton ID="butRefresh" runat="server" ImageUrl="<%$ Resources:ImageUrl, RefreshButtonUrl %>" AlternateText="Refresh" OnClick="butRefresh_Click" />
</form>
</body>
</html>
