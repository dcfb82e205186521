<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceSelectSoftInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记查询</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        var reviews = { "0": "未审核", "1": "已审核" }, moneyflags = { "0": "未打款", "1": "已预付", "2": "已结款", "3": "已审核", "4": "已审核" };
        function loadList() {
            var f = { title: v("title"), liushui: v("liushui"), rewinfo: v("rewinfo"), payinfo: v("payinfo"), certype: v("certype"), stardate: v("stardate"), enddate: v("enddate"), yname: v("ddl_name") };
            listTable({
                url: "FinanceSelectSoftInfoListJosn.aspx?type=find&utitle=" + esc(f.title) + "&uliushui=" + esc(f.liushui) + "&urewinfo=" + f.rewinfo + "&upayinfo=" + f.payinfo
                    + "&ucertype=" + f.certype + "&stardate=" + esc(f.stardate) + "&enddate=" + esc(f.enddate) + "&yname=" + f.yname,
                target: "list", perPage: 10,
                fields: function () { return { title: f.title, liushui: f.liushui, rewinfo: f.rewinfo, payinfo: f.payinfo, certype: f.certype, stardate: f.stardate, enddate: f.enddate, yname: f.yname }; },
                columns: [
                    { title: "流水号", field: "ES_Reginfo_SerialNum" },
                    { title: "著作权人", field: "ES_Reginfo_CompName" },
                    { title: "软件名称", field: "ES_Reginfo_SoftName" },
                    { title: "提交日期", field: "SubDate" },
                    { title: "审核", render: function (r) { return reviews[r.ES_Reginfo_Review] || ""; } },
                    { title: "打款", render: function (r) { return moneyflags[r.ES_Reginfo_MoneyFlag] || ""; } },
                    { title: "证书", render: function (r) { return r.ES_Reginfo_TestifyFlag == "1" ? "已下证" : "未下证"; } },
                    { title: "业务员", field: "ManageUser_ChinaName" }
                ]
            });
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>登记查询</h3>
        <p>著作权人：<input type="text" id="title" /> 流水号：<input type="text" id="liushui" />
            审核：<select id="rewinfo"><option value="3">全部</option><option value="0">未审核</option><option value="1">已审核</option></select>
            打款：<select id="payinfo"><option value="4">全部</option><option value="0">未打款</option><option value="1">已预付</option><option value="2">已结款</option><option value="3">已审核</option></select>
            证书：<select id="certype"><option value="2">全部</option><option value="0">未下证</option><option value="1">已下证</option></select><br />
            提交日期：<input type="text" id="stardate" size="10" /> 至 <input type="text" id="enddate" size="10" />
            <select id="ddl_name" runat="server"></select> <input type="button" value="查询" onclick="loadList()" /></p>
        <div id="list"></div>
    </form>
</body>
</html>
