<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_customerlist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>我的客户（收件人）</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        var flags = { "0": "未有意向客户", "1": "有意向客户", "2": "确定合作客户", "4": "正在洽谈客户" };
        function loadList(f) {
            var all = f.title == "" && f.type == "2" && f.succ == "3" && f.email == "";
            listTable({
                url: all ? "customerlistjosn.aspx?type=all" : "customerlistjosn.aspx?type=find&utitle=" + encodeURIComponent(f.title)
                    + "&utype=" + f.type + "&usucc=" + f.succ + "&uemail=" + encodeURIComponent(f.email),
                target: "list", perPage: 15,
                fields: function () { return all ? {} : { title: f.title, type: f.type, succ: f.succ, email: f.email }; },
                columns: [
                    { title: "编号", field: "ES_SendMailInfo_ID" },
                    { title: "公司名称", field: "ES_SendMailInfo_CompName" },
                    { title: "客户类型", render: function (row) { return row.ES_SendMailInfo_CompType == "1" ? "代理公司" : "直接客户"; } },
                    { title: "联系人", field: "ES_SendMailInfo_LinkName" },
                    { title: "邮箱", field: "ES_SendMailInfo_Mail" },
                    { title: "客户状态", render: function (row) { return flags[row.ES_SendMailInfo_Flag] || "客户状态未定"; } },
                    { title: "添加时间", field: "ES_SendMailInfo_AddDate" },
                    { title: "操作", render: function (row) { return '<a href="addnewcallinfo.aspx?id=' + parseInt(row.ES_SendMailInfo_ID, 10) + '">通话记录</a>'; } }
                ]
            });
        }
        function val(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function search() { loadList({ title: val("txttitle"), type: val("seltype"), succ: val("selsucc"), email: val("txtemail") }); }
        window.onload = function () { loadList({ title: "", type: "2", succ: "3", email: "" }); };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>我的客户</h3>
        <p>公司名称：<input type="text" id="txttitle" />
            客户类型：<select id="seltype"><option value="2">全部</option><option value="0">直接客户</option><option value="1">代理公司</option></select>
            客户状态：<select id="selsucc"><option value="3">全部</option><option value="0">未有意向客户</option><option value="1">有意向客户</option>
                <option value="2">确定合作客户</option><option value="4">正在洽谈客户</option></select>
            邮箱：<input type="text" id="txtemail" />
            <input type="button" value="查询" onclick="search()" /></p>
        <div id="list"></div>
    </form>
</body>
</html>
