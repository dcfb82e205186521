<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceSelectInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>结款登记查询</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        function loadList() {
            var f = { title: v("title"), liushui: v("liushui"), rewinfo: v("rewinfo"), stardate: v("stardate"), enddate: v("enddate"), yname: "0" };
            listTable({
                url: "FinanceSelectInfoListJosn.aspx?type=find&utitle=" + esc(f.title) + "&uliushui=" + esc(f.liushui) + "&urewinfo=" + f.rewinfo
                    + "&ustardate=" + esc(f.stardate) + "&uenddate=" + esc(f.enddate) + "&uyname=0",
                target: "list", perPage: 10,
                fields: function () { return { title: f.title, liushui: f.liushui, rewinfo: f.rewinfo, stardate: f.stardate, enddate: f.enddate, yname: f.yname }; },
                columns: [
                    { title: "流水号", field: "ES_Reginfo_SerialNum" },
                    { title: "著作权人", field: "ES_Reginfo_CompName" },
                    { title: "软件名称", field: "ES_Reginfo_SoftName" },
                    { title: "登记类别", field: "ES_RegCont_Name" },
                    { title: "工作日", field: "SpeedReg_Name" },
                    { title: "官费", field: "ES_Reginfo_GovPrice" },
                    { title: "总费用", field: "ES_Reginfo_TotalPrice" },
                    { title: "利润", field: "ES_Payinfo_ProfitTotal" },
                    { title: "业务员", field: "ManageUser_ChinaName" },
                    { title: "提交日期", field: "SubDate" },
                    { title: "结款日期", field: "FinishDate" },
                    { title: "领证日期", field: "GetCerdate" }
                ]
            });
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>结款登记查询</h3>
        <p>著作权人：<input type="text" id="title" /> 流水号：<input type="text" id="liushui" />
            审核：<select id="rewinfo"><option value="3">全部</option><option value="0">未审核</option><option value="1">已审核</option></select>
            结款日期：<input type="text" id="stardate" size="10" /> 至 <input type="text" id="enddate" size="10" />
            <input type="button" value="查询" onclick="loadList()" /></p>
        <div id="list"></div>
    </form>
</body>
</html>
