<%@ Page Language="C#" AutoEventWireup="true" Inherits="control_tuichu" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>退出</title>
</head>
<body>
    <p>您已退出系统。<a href="../login.aspx" target="_top">重新登录</a></p>
    <script type="text/javascript">top.location.href = '../login.aspx';</script>
</body>
</html>
