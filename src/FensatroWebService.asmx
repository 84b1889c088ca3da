<%@ WebService Language="C#" Class="WebService.FensatroWebService" %>
