<%@ Page Language="C#" AutoEventWireup="true" Inherits="index" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>办公管理系统</title>
    <style type="text/css">
        html, body { height: 100%; margin: 0; }
        #top { height: 32px; line-height: 32px; padding: 0 10px; background: #eef; }
        #left { position: absolute; top: 32px; bottom: 0; left: 0; width: 200px; border: 0; }
        #main { position: absolute; top: 32px; bottom: 0; left: 200px; right: 0; border: 0; }
    </style>
</head>
<body>
    <div id="top">办公管理系统 <a href="control/tuichu.aspx" target="_top">退出登录</a></div>
    <iframe id="left" name="left" src="control/newleft.aspx"></iframe>
    <iframe id="main" name="main" src="control/mainfra.aspx"></iframe>
</body>
</html>
