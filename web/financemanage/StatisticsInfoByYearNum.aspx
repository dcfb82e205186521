<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_StatisticsInfoByYearNum" %>
<!DOCyearsum html>
<html>
<head>
    <meta charset="utf-8" />
    <title>年度数量统计</title>
    <script type="text/javascript">
        window.onload = function () {
            var x = new XMLHttpRequest();
            x.open("GET", "GetAllInfoJosn.aspx?type=yearsum&getnum=2", false);
            x.send(null);
            var d = eval("(" + x.responseText + ")"), years = d.yearcount || [], out = ["<table border='1' cellspacing='0' cellpadding='3'><tr><th>登记数量＼年份</th>"];
            for (var i = 0; i < years.length; i++) out.push("<th>" + years[i] + "</th>");
            out.push("</tr>");
            out.push("<tr><td>合计</td>");
            for (var j = 0; j < years.length; j++) out.push("<td>" + d.yearsum[j] + "</td>");
            out.push("</tr>");
            out.push("</table>");
            document.getElementById("stat").innerHTML = years.length == 0 ? "暂无业绩数据" : out.join("");
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>年度数量统计</h3>
        <div id="stat"></div>
    </form>
</body>
</html>
