<%@ Page Language="C#" Inherits="OsaMain2BWMfp" %>
<!-- #include file="OsaLogin.inc" -->
