<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_StatisticsInfoByComp" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>按客户统计</title>
    <script type="text/javascript" src="../js/stat.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%: username %> 按客户统计登记数量</h3>
        <div id="stat"></div>
    </form>
    <script type="text/javascript">
        statLoad('GetRegTypeJosn.aspx?type=getcompnum&userid=<%= userid %>', function (d) {
            var rows = [], years = d.yearcount || [], names = d.compname || [];
            for (var c = 0; c < names.length; c++) {
                var values = [];
                for (var y = 0; y < years.length; y++) values.push((d[years[y]] || [])[c]);
                rows.push([names[c].replace(/&/g, '&amp;').replace(/</g, '&lt;'), values]);
            }
            statTable('stat', '客户', years, rows);
        });
    </script>
</body>
</html>
