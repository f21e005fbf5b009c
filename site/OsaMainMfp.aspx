<%@ Page Language="C#" Inherits="OsaMainMfp" %>
<!-- #include file="OsaLogin.inc" -->
