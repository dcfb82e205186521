<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceReceiptInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>发票申请列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        var moneyflags = { "0": "未打款", "1": "已预付", "2": "已结款", "3": "已审核", "4": "已审核" };
        function loadList() {
            var f = { compname: v("compname"), sernum: v("sernum"), dltype: v("dltype"), ddlname: v("ddl_name"), statedate: v("statedate"), enddate: v("enddate") };
            var all = f.compname == "" && f.sernum == "" && f.dltype == "2" && f.ddlname == "" && f.statedate == "" && f.enddate == "";
            listTable({
                url: all ? "FinanceReceiptInfoListJosn.aspx" : "FinanceReceiptInfoListJosn.aspx?type=find&ucompname=" + esc(f.compname) + "&usernum=" + esc(f.sernum)
                    + "&udltype=" + f.dltype + "&uddlname=" + esc(f.ddlname) + "&ustatedate=" + esc(f.statedate) + "&uenddate=" + esc(f.enddate),
                target: "list", perPage: 10,
                fields: function () { return { compname: f.compname, sernum: f.sernum, dltype: f.dltype, ddlname: f.ddlname, statedate: f.statedate, enddate: f.enddate }; },
                columns: [
                    { title: "选择", render: function (r) { return r.ES_Receipt_Reginfo_Type == "1" ? "" : '<input type="checkbox" name="sel" value="' + String(r.ES_Receipt_Reginfo_Sernum).replace(/"/g, "") + '" />'; } },
                    { title: "发票抬头", field: "ES_Receipt_Reginfo_CopName" },
                    { title: "流水号", field: "ES_Receipt_Reginfo_Sernum" },
                    { title: "开票金额", field: "ES_Receipt_Reginfo_Money" },
                    { title: "状态", render: function (r) { return r.ES_Receipt_Reginfo_Type == "1" ? "已开票" : "已录入"; } },
                    { title: "打款", render: function (r) { return moneyflags[r.ES_Reginfo_MoneyFlag] || ""; } },
                    { title: "业务员", field: "ManageUser_ChinaName" },
                    { title: "申请日期", field: "ReceiptInputDate" },
                    { title: "操作", render: function (r) { return '<a href="../managecp/ReviewReceiptInfo.aspx?sernum=' + esc(r.ES_Receipt_Reginfo_Sernum) + '" target="_blank">查看</a>'; } }
                ]
            });
        }
        function addReceipt() {
            var boxes = document.getElementsByName("sel"), list = [];
            for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) list.push("'" + boxes[i].value + "'");
            if (list.length == 0) { alert("请选择要开票的登记！"); return; }
            location.href = "FinanceAddReceipt.aspx?sernum=" + encodeURIComponent(list.join(","));
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>发票申请列表</h3>
        <p>抬头：<input type="text" id="compname" /> 流水号：<input type="text" id="sernum" />
            状态：<select id="dltype"><option value="2">全部</option><option value="0">已录入</option><option value="1">已开票</option></select>
            <select id="ddl_name" runat="server"></select>
            申请日期：<input type="text" id="statedate" size="10" /> 至 <input type="text" id="enddate" size="10" />
            <input type="button" value="查询" onclick="loadList()" /></p>
        <div id="list"></div>
        <p><input type="button" value="为选中的登记开具发票" onclick="addReceipt()" /></p>
    </form>
</body>
</html>
