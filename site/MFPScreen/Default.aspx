<%@ Page Language="C#" Inherits="MFPScreen_Default" %>
