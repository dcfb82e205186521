<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>我的发票申请</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        function loadList() {
            var f = { compname: v("compname"), sernum: v("sernum"), dltype: v("dltype") };
            var url = f.compname == "" && f.sernum == "" && f.dltype == "2" ? "ReceiptInfoListJosn.aspx"
                : "ReceiptInfoListJosn.aspx?type=find&ucompname=" + esc(f.compname) + "&usernum=" + esc(f.sernum) + "&dltype=" + f.dltype;
            listTable({
                url: url, target: "list", perPage: 10,
                fields: function () { return { compname: f.compname, sernum: f.sernum, dltype: f.dltype }; },
                columns: [
                    { title: "发票抬头", field: "ES_Receipt_Reginfo_CopName" },
                    { title: "流水号", field: "ES_Receipt_Reginfo_Sernum" },
                    { title: "开票金额", field: "ES_Receipt_Reginfo_Money" },
                    { title: "状态", render: function (r) { return r.ES_Receipt_Reginfo_Type == "1" ? "已开票" : "已录入"; } },
                    { title: "申请日期", field: "ReceiptInputDate" },
                    { title: "操作", render: function (r) {
                        return '<a href="AddReceiptInfo.aspx?id=' + parseInt(r.ES_Receipt_Reginfo_id, 10) + '">修改</a> '
                            + '<a href="ReviewReceiptInfo.aspx?sernum=' + esc(r.ES_Receipt_Reginfo_Sernum) + '" target="_blank">查看</a>';
                    } }
                ]
            });
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <h3>我的发票申请</h3>
    <p>抬头：<input type="text" id="compname" /> 流水号：<input type="text" id="sernum" />
        状态：<select id="dltype"><option value="2">全部</option><option value="0">已录入</option><option value="1">已开票</option></select>
        <input type="button" value="查询" onclick="loadList()" /></p>
    <div id="list"></div>
</body>
</html>
