<%@ Page Language="C#" Inherits="MFPScreen_RecordCard" %>
<html>
<head><title>Register card</title></head>
<body>
<form id="frmMain" runat="server">
<p><asp:Label ID="lblMessage" runat="server" Text="<%$ Resources:Common, RegisterCardNoMsg %>" /></p>
<p><%= GetGlobalResourceObject("Common", "CardNo") %> <asp:TextBox ID="txtCardNo" runat="server" /></p>
<asp:Button ID="btnRegister" runat="server" Text="<%$ Resources:Common, RegisterCard %>" OnClick="btnRegister_Click" />
</form>
</body>
</html>
