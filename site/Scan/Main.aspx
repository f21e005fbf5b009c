<%@ Page Language="C#" Inherits="Scan_Main" %>
<html>
<head><title>Scan</title><asp:Literal ID="activeStyleSheet" runat="server" /></head>
<body>
<form id="frmMain" runat="server">
<table>
<tr><td><a href="SendSize.aspx?UISessionId=<%= strUisid %>"><%= str_id_src %></a></td>
<td><%= str_read_label %> <%= str_read_value %> <%= str_send_label %> <%= str_send_value %></td></tr>
<tr><td><a href="exposuresetting.aspx?UISessionId=<%= strUisid %>"><%= str_id_exposure_level %></a></td>
<td><%= str_exposure_level %> <%= str_exposure_mode %></td></tr>
<tr><td><a href="resolutionsetting.aspx?UISessionId=<%= strUisid %>"><%= str_id_resolution %></a></td>
<td><%= str_resolution %></td></tr>
<tr><td><a href="fileformatsetting.aspx?UISessionId=<%= strUisid %>"><%= str_id_file_format %></a></td>
<td><%= str_file_format %> <%= str_file_comp %></td></tr>
<tr id="id_tr_color_mode" runat="server"><td><a href="Scan_ColorModeSetting.aspx?UISessionId=<%= strUisid %>"><%= str_id_color_mode %></a></td>
<td><%= str_color_mode %></td></tr>
<tr><td><a href="Scan_SpModeSetting.aspx?UISessionId=<%= strUisid %>"><%= str_id_special %></a></td>
<td><%= str_sp_mode %></td></tr>
</table>
<input type="button" id="id_preview" runat="server" onclick="location.href='preview.aspx'" /> <%= str_preview %>
<asp:ImageButton ID="id_start_scan" runat="server" ImageUrl="../Images_mfp/ScanStart.png" AlternateText="Start" OnClick="id_start_scan_Click" />
</form>
</body>
</html>
