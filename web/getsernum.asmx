<%@ WebService Language="C#" Class="getsernum" %>
