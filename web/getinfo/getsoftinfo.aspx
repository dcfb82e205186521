<%@ Page Language="C#" AutoEventWireup="true" Inherits="getinfo_getsoftinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>软件登记采集</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        // One serial a request: starnum, starnum+1, … (page = 0, 1, …).
        function gather() {
            var starnum = parseInt($("starnum").value, 10), total = parseInt($("total").value, 10);
            if (isNaN(starnum) || !(total > 0)) { alert("请输入起始流水号和采集个数！"); return false; }
            var page = 0;
            $("log").innerHTML = "";
            function next() {
                if (page >= total) { $("log").innerHTML += "采集完成<br>"; location.href = location.href; return; }
                var xhr = new XMLHttpRequest();
                xhr.open("POST", "getsoftinfojson.aspx", true);
                xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
                xhr.onreadystatechange = function () {
                    if (xhr.readyState != 4) return;
                    var r = null;
                    try { r = JSON.parse(xhr.responseText)[0]; } catch (e) { }
                    $("log").innerHTML += "流水号 " + (starnum + page) + "：" + (r ? "获取" + r.infonum + "条数据 " + r.getcount : "请求失败") + "<br>";
                    page = r && r.webpage != "0" ? parseInt(r.webpage, 10) : page + 1;
                    next();
                };
                xhr.send("starnum=" + starnum + "&page=" + page);
            }
            next();
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>软件登记采集（2016SR）</h3>
        <p>最新采集的软件：<br /><%=gettopinfo %></p>
        <p>起始流水号：2016SR<input type="text" id="starnum" value="<%=softinfo %>" size="8" /> 采集个数：<input type="text" id="total" value="10" size="4" />
            <input type="button" value="开始采集" onclick="return gather();" /></p>
        <div id="log"></div>
    </form>
</body>
</html>
