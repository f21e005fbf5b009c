<%@ Page Language="C#" Inherits="MFPScreen_UserPrintDetailsFor2" %>
<html>
<head><title>Print</title></head>
<body>
<form id="frmMain" runat="server">
<input type="hidden" name="status" value="validate" />
<input type="hidden" name="DeviceId" value="<%= HttpUtility.HtmlAttributeEncode(Request.Params["DeviceId"]) %>" />
<p><%= HttpUtility.HtmlEncode(welcomeText) %></p>
<p><%= limitsText %></p>
<ul><%= content %></ul>
<ul><%= buttons %></ul>
<input type="submit" name="id_print" value="Print" />
<input type="submit" name="id_delete" value="Delete" />
<input type="submit" name="id_use_mfp" value="Use MFP" />
<input type="submit" name="id_logout" value="Log out" />
</form>
</body>
</html>
