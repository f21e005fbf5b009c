<%@ Page Language="C#" Inherits="ErrorPage" %>
<html>
<head><title>Error</title></head>
<body>
<form id="form1" runat="server">
<asp:Literal ID="litErrorInfo" runat="server" />
<asp:ImageButton ID="butRefresh" runat="server" ImageUrl="<%$ Resources:ImageUrl, RefreshButtonUrl %>" AlternateText="Refresh" OnClick="butRefresh_Click" />
</form>
</body>
</html>
