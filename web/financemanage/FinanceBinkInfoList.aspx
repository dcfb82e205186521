<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceBinkInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>银行到账列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        function loadList() {
            var f = { binknum: v("binknum"), binkdate: v("binkdate"), flag: v("flag"), binktype: v("sel_binktype") };
            var all = f.binknum == "" && f.binkdate == "" && f.flag == "2" && f.binktype == "0";
            listTable({
                url: all ? "FinanceBinkInfoListJosn.aspx" : "FinanceBinkInfoListJosn.aspx?type=find&ubinknum=" + esc(f.binknum) + "&ubinkdate=" + esc(f.binkdate) + "&uflag=" + f.flag + "&ubinktype=" + f.binktype,
                target: "list", perPage: 10,
                fields: function () { return { binknum: f.binknum, binkdate: f.binkdate, flag: f.flag, binktype: f.binktype }; },
                columns: [
                    { title: "进账单号", field: "ES_PlayMoney_BankID" },
                    { title: "到账日期", field: "BankDate" },
                    { title: "到账金额", field: "ES_PlayMoney_BankNum" },
                    { title: "收款账户", field: "Account_ShowName" },
                    { title: "状态", render: function (r) { return r.ES_PlayMoney_BankFlag == "1" ? "已使用完" : "未使用完"; } },
                    { title: "录入人", field: "ManageUser_ChinaName" },
                    { title: "说明", field: "ES_PlayMoney_BankInputCount" },
                    { title: "操作", render: function (r) {
                        var id = parseInt(r.ES_PlayMoney_BankID, 10);
                        return '<a href="FinanceAddBinkInfo.aspx?id=' + id + '">修改</a> <a href="FinanceReviewBinkInfo.aspx?binkid=' + id + '">去向</a>';
                    } }
                ]
            });
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>银行到账列表</h3>
        <p>金额：<input type="text" id="binknum" size="8" /> 到账日期：<input type="text" id="binkdate" size="10" />
            状态：<select id="flag"><option value="2">全部</option><option value="0">未使用完</option><option value="1">已使用完</option></select>
            <select id="sel_binktype" runat="server"></select>
            <input type="button" value="查询" onclick="loadList()" /> <a href="FinanceAddBinkInfo.aspx">录入银行到账</a></p>
        <div id="list"></div>
    </form>
</body>
</html>
