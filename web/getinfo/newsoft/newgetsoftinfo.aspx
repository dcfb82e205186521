<%@ Page Language="C#" AutoEventWireup="true" Inherits="getinfo_newsoft_newgetsoftinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>软件登记号查询</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function query() {
            var num = $("softnum").value.replace(/^\s+|\s+$/g, ""), code = $("Vcode").value.replace(/^\s+|\s+$/g, "");
            if (num == "" || code == "") { alert("请输入登记号和验证码！"); return false; }
            var xhr = new XMLHttpRequest();
            xhr.open("POST", "newsoftjson.aspx", true);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onreadystatechange = function () { if (xhr.readyState == 4) $("result").innerHTML = xhr.responseText || "没有返回结果"; };
            xhr.send("softnum=" + encodeURIComponent(num) + "&Vcode=" + encodeURIComponent(code));
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>软件登记号查询</h3>
        <p>登记号：<input type="text" id="softnum" /> 验证码：<input type="text" id="Vcode" size="6" />
            <input type="button" value="查询" onclick="return query();" /></p>
        <div id="result"></div>
    </form>
</body>
</html>
