<%@ Page Language="C#" Inherits="OsaMain4" %>
<html>
<head><title>Login</title></head>
<body>
<form id="MFPForm" runat="server">
<asp:TextBox ID="span_msg" runat="server" ReadOnly="true" />
<p><asp:Label ID="lblCardNumber" runat="server" Text="<%$ Resources:Common, SwipeCard %>" /></p>
<asp:TextBox ID="InputID" runat="server" />
<input type="button" id="Login" runat="server" value="<%$ Resources:OsaMain4, Login %>" onserverclick="Login_Click" />
<table id="Input_disp" runat="server"><tr><td>
<asp:Button ID="btnInput" runat="server" Text="<%$ Resources:Common, Login_Account %>" OnClick="btnInput_Click" />
</td></tr></table>
<asp:Button ID="btnICLogin" runat="server" Text="<%$ Resources:Common, Login_Card %>" OnClick="btnICLogin_Click" />
</form>
</body>
</html>
