<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceReceiptList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>附件收款清单</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        function loadList() {
            var compname = v("compname"), sernum = v("sernum");
            listTable({
                url: compname == "" && sernum == "" ? "FinanceReceiptListJosn.aspx" : "FinanceReceiptListJosn.aspx?type=find&ucompname=" + esc(compname) + "&usernum=" + esc(sernum),
                target: "list", perPage: 10,
                fields: function () { return { compname: compname, sernum: sernum }; },
                columns: [
                    { title: "发票抬头", field: "ES_ReceiptCopName" },
                    { title: "开票单位", field: "Company_Name" },
                    { title: "发票号", field: "ES_Receipt_FileNum" },
                    { title: "开票日期", field: "FileDate" },
                    { title: "金额", field: "ES_Receipt_FileMoney" },
                    { title: "操作", render: function (r) { return '<a href="FinanceReviewReceInfo.aspx?id=' + parseInt(r.ES_Receipt_FileID, 10) + '">修改</a>'; } }
                ]
            });
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <h3>附件收款清单</h3>
    <p>抬头：<input type="text" id="compname" /> 发票号：<input type="text" id="sernum" /> <input type="button" value="查询" onclick="loadList()" /></p>
    <div id="list"></div>
</body>
</html>
