<%@ Page Language="C#" Inherits="JobLists" %>
