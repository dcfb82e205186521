<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceCompSoftInfoListByID" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>客户登记款项</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        var moneyflags = { "0": "未打款", "1": "已预付", "2": "已结款", "3": "已审核", "4": "已审核（无利润）" };
        window.onload = function () {
            listTable({
                url: "FinanceCompSoftInfoListByIDJosn.aspx?id=<%= compid %>", target: "list", perPage: 10,
                columns: [
                    { title: "客户", field: "Company_Name" },
                    { title: "流水号", field: "ES_Reginfo_SerialNum" },
                    { title: "著作权人", field: "ES_Reginfo_CompName" },
                    { title: "软件名称", field: "ES_Reginfo_SoftName" },
                    { title: "提交日期", field: "SubDate" },
                    { title: "出证日期", field: "CerDate" },
                    { title: "款项状态", render: function (r) { return moneyflags[r.ES_Reginfo_MoneyFlag] || ""; } },
                    { title: "操作", render: function (r) { return '<a href="ReviewSoftMoney.aspx?id=' + parseInt(r.ES_Reginfo_ID, 10) + '">审核款项</a>'; } }
                ]
            });
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>客户登记款项</h3>
        <div id="list"></div>
    </form>
</body>
</html>
