<%@ Page Language="C#" Inherits="RegisterICCardForOsaMain4" %>
<html>
<head><title>Register card</title></head>
<body>
<form id="MFPForm" runat="server">
<asp:TextBox ID="span_msg" runat="server" ReadOnly="true" />
<p><%= GetGlobalResourceObject("Common", "LoginId") %> <asp:TextBox ID="txtLoginName" runat="server" /></p>
<p><%= GetGlobalResourceObject("Common", "Password") %> <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
<asp:ImageButton ID="btnLogIn" runat="server" ImageUrl="<%$ Resources:ImageUrl, RegisterButtonUrl %>" AlternateText="Register" OnClick="btnLogIn_Click" />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="<%$ Resources:ImageUrl, ExitButtonUrl %>" AlternateText="Cancel" OnClick="btnCancel_Click" />
</form>
</body>
</html>
