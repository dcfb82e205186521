<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_StatisticsInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>业绩统计（金额）</title>
    <script type="text/javascript" src="../js/stat.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%: username %> 业绩统计（金额）</h3>
        <div id="stat"></div>
    </form>
    <script type="text/javascript">
        statLoad('GetRegTypeJosn.aspx?type=getperform&typeid=1&userid=<%= userid %>', function (d) {
            var rows = [], years = d.yearcount || [];
            for (var i = 0; i < years.length; i++) rows.push([years[i], d[years[i].replace('年', '')]]);
            statTable('stat', '年份', statMonths, rows);
        });
    </script>
</body>
</html>
