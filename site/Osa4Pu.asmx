<%@ WebService Language="C#" Class="Osa4Pu" %>
