<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_StatisticsInfoBySum" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>年度金额统计</title>
    <script type="text/javascript" src="../js/stat.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%: username %> 年度金额统计</h3>
        <div id="stat"></div>
    </form>
    <script type="text/javascript">
        statLoad('GetRegTypeJosn.aspx?type=getperform&typeid=3&userid=<%= userid %>', function (d) {
            var rows = [], years = d.yearcount || [];
            for (var i = 0; i < years.length; i++) rows.push([years[i], [(d.yearpricesum || [])[i]]]);
            statTable('stat', '年份', ['金额'], rows);
        });
    </script>
</body>
</html>
