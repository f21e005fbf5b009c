<%@ Page Language="C#" Inherits="Scan_Default" %>
