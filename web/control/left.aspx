<%@ Page Language="C#" AutoEventWireup="true" Inherits="control_left" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>菜单</title>
</head>
<body>
    <p>欢迎您，<%= cname %></p>
    <p><a href="newleft.aspx">功能菜单</a></p>
</body>
</html>
