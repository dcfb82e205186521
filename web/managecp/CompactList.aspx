<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_CompactList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>合同列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        var flags = { "0": "未审核", "1": "审核通过", "2": "审核未通过" };
        function loadList() {
            var title = v("title"), cptnum = v("cptnum");
            listTable({
                url: title == "" && cptnum == "" ? "CompactListJosn.aspx?type=all" : "CompactListJosn.aspx?type=find&utitle=" + esc(title) + "&ucptnum=" + esc(cptnum),
                target: "list", perPage: 10,
                fields: function () { return { title: title, cptnum: cptnum }; },
                columns: [
                    { title: "合同编号", field: "ES_Compact_SerNum" },
                    { title: "签订日期", field: "SignDate" },
                    { title: "客户名称", field: "ES_Compact_CompName" },
                    { title: "金额", field: "ES_Compact_Amount" },
                    { title: "审核", render: function (r) { return flags[r.ES_Compact_ReviewFlag] || ""; } },
                    { title: "业务员", field: "ManageUser_ChinaName" },
                    { title: "操作", render: function (r) {
                        var id = parseInt(r.ES_Compact_ID, 10);
                        return '<a href="AddCompact.aspx?id=' + id + '">修改</a> <a href="AddCompactFile.aspx?id=' + id + '">上传扫描件</a> '
                            + '<a href="../financemanage/CompactReview.aspx?id=' + id + '">审核</a>';
                    } }
                ]
            });
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>合同列表</h3>
        <p>客户名称：<input type="text" id="title" /> 合同编号：<input type="text" id="cptnum" />
            <input type="button" value="查询" onclick="loadList()" /> <a href="AddCompact.aspx">登记合同</a></p>
        <div id="list"></div>
    </form>
</body>
</html>
