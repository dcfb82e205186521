<%@ WebService Language="C#" Class="getuserprice" %>
