<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_StatisticsInfoBycompAndReg" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>客户月度登记统计</title>
    <script type="text/javascript" src="../js/stat.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%: compname %> 月度登记数量</h3>
        <div id="stat"></div>
    </form>
    <script type="text/javascript">
        statLoad('GetRegTypeJosn.aspx?type=getcompbyid&userid=<%= userid %>&compid=<%= compid %>', function (d) {
            var rows = [], years = d.yearcount || [];
            for (var i = 0; i < years.length; i++) rows.push([years[i], d[years[i]]]);
            statTable('stat', '年份', statMonths, rows);
        });
    </script>
</body>
</html>
