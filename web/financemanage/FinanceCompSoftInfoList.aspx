<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceCompSoftInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>款项审核列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        var moneyflags = { "0": "未打款", "1": "已预付", "2": "已结款", "3": "已审核", "4": "已审核（无利润）" };
        function loadList() {
            var f = { title: v("title"), liushui: v("liushui"), stardate: v("stardate"), enddate: v("enddate"), yname: v("ddl_name") };
            var all = f.title == "" && f.liushui == "" && f.stardate == "" && f.enddate == "" && f.yname == "0";
            listTable({
                url: all ? "FinanceCompSoftInfoListJosn.aspx" : "FinanceCompSoftInfoListJosn.aspx?type=find&utitle=" + esc(f.title) + "&uliushui=" + esc(f.liushui)
                    + "&ustardate=" + esc(f.stardate) + "&uenddate=" + esc(f.enddate) + "&uyname=" + f.yname,
                target: "list", perPage: 10,
                fields: function () { return { title: f.title, liushui: f.liushui, stardate: f.stardate, enddate: f.enddate, yname: f.yname }; },
                columns: [
                    { title: "流水号", field: "ES_Reginfo_SerialNum" },
                    { title: "著作权人", field: "ES_Reginfo_CompName" },
                    { title: "软件名称", field: "ES_Reginfo_SoftName" },
                    { title: "业务员", field: "ManageUser_ChinaName" },
                    { title: "结款日期", field: "FinishDate" },
                    { title: "领证日期", field: "GetCerdate" },
                    { title: "款项状态", render: function (r) { return moneyflags[r.ES_Reginfo_MoneyFlag] || ""; } },
                    { title: "操作", render: function (r) { return '<a href="ReviewSoftMoney.aspx?id=' + parseInt(r.ES_Reginfo_ID, 10) + '">审核款项</a>'; } }
                ]
            });
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>款项审核列表</h3>
        <p>著作权人：<input type="text" id="title" /> 流水号：<input type="text" id="liushui" />
            结款日期：<input type="text" id="stardate" size="10" /> 至 <input type="text" id="enddate" size="10" />
            <select id="ddl_name" runat="server"></select> <input type="button" value="查询" onclick="loadList()" /></p>
        <div id="list"></div>
    </form>
</body>
</html>
