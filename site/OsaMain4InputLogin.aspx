<%@ Page Language="C#" Inherits="OsaMainMfp" %>
<html>
<head><title>Login</title></head>
<body>
<form method="post" action="OsaMain4InputLogin.aspx">
<input type="hidden" name="hidICCardFlg" value="false" />
<p><%= GetGlobalResourceObject("Common", "LoginId") %> <input type="text" name="id_Login" value="" /></p>
<p><%= GetGlobalResourceObject("Common", "Password") %> <input type="password" name="id_password" value="" /></p>
<input type="submit" name="id_ok" value="<%= GetGlobalResourceObject("Common", "Login") %>" />
<% if (UtilCommon.GetICCardFlg) { %><a href="OsaMain4.aspx"><%= GetGlobalResourceObject("Common", "Login_Card") %></a><% } %>
<p><%= div_error %></p>
</form>
</body>
</html>
