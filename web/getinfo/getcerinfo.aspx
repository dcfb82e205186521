<%@ Page Language="C#" AutoEventWireup="true" Inherits="getinfo_getcerinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>作品登记采集</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function v(id) { return $(id).value.replace(/^\s+|\s+$/g, ""); }
        // Walks the registry's result pages from the last (endnum) to the first, so the newest records are stored last.
        function gather() {
            var endnum = parseInt(v("endnum"), 10);
            if (!(endnum > 0)) { alert("请输入采集页数！"); return false; }
            var terms = "creatnum=" + encodeURIComponent(v("creatnum")) + "&creatname=" + encodeURIComponent(v("creatname"))
                + "&creatcopy=" + encodeURIComponent(v("creatcopy")) + "&endnum=" + endnum;
            var page = endnum;
            $("log").innerHTML = "";
            function next() {
                if (page < 1) { $("log").innerHTML += "采集完成<br>"; location.href = location.href; return; }
                var xhr = new XMLHttpRequest();
                xhr.open("POST", "getcerinfojson.aspx", true);
                xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
                xhr.onreadystatechange = function () {
                    if (xhr.readyState != 4) return;
                    var r = null;
                    try { r = JSON.parse(xhr.responseText)[0]; } catch (e) { }
                    $("log").innerHTML += r ? r.getcount : "第" + (endnum - page + 1) + "页没有数据<br>";
                    page--;
                    next();
                };
                xhr.send(terms + "&page=" + page);
            }
            next();
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>作品登记采集</h3>
        <p>最新采集的作品：<br /><%=gettopinfo %></p>
        <p>登记号：<input type="text" id="creatnum" /> 作品名称：<input type="text" id="creatname" /> 著作权人：<input type="text" id="creatcopy" /></p>
        <p>采集页数：<input type="text" id="endnum" value="1" size="4" /> <input type="button" value="开始采集" onclick="return gather();" /></p>
        <div id="log"></div>
    </form>
</body>
</html>
