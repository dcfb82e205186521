<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_CompanyList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>我的客户</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        var list;
        function send(url, data, done) {
            var xhr = new XMLHttpRequest();
            xhr.open("POST", url, true);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onreadystatechange = function () { if (xhr.readyState == 4) done(xhr.responseText); };
            xhr.send(data);
        }
        function loadList(title) {
            list = listTable({
                url: title == "" ? "CompanyListJosn.aspx?type=all" : "CompanyListJosn.aspx?type=find&utitle=" + encodeURIComponent(title),
                target: "list", perPage: 15,
                fields: function () { return title == "" ? {} : { title: title }; },
                columns: [
                    { title: "选择", render: function (row) { return '<input type="checkbox" name="ids" value="' + parseInt(row.Company_ID, 10) + '" />'; } },
                    { title: "编号", field: "Company_ID" },
                    { title: "企业名称", field: "Company_Name" },
                    { title: "价格类型", render: function (row) { return row.Company_Type == "1" ? "老合作价格" : "新合作价格"; } },
                    { title: "录入日期", field: "AddTime" },
                    { title: "审核状态", render: function (row) { return row.Company_verifyType == "1" ? "已审核" : "未审核"; } },
                    { title: "登记数", render: function (row) { return '<a href="CompSoftInfoListByID.aspx?compid=' + parseInt(row.Company_ID, 10) + '">' + parseInt(row.regcount, 10) + '</a>'; } },
                    { title: "操作", render: function (row) {
                        var id = parseInt(row.Company_ID, 10);
                        return '<a href="javascript:void(0)" onclick="window.open(\'ShowComp.aspx?id=' + id + '\')">查看</a> '
                            + '<a href="AddComp.aspx?id=' + id + '">修改</a> '
                            + '<a href="javascript:void(0)" onclick="toTop(' + id + ')">置顶</a> '
                            + '<a href="../express/expuserlist.aspx?id=' + id + '">快递收件人</a> '
                            + '<a href="StatisticsInfoBycompAndReg.aspx?compid=' + id + '">统计</a>';
                    } }
                ]
            });
        }
        function checkedIds() {
            var boxes = document.getElementsByName("ids"), ids = [];
            for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) ids.push(boxes[i].value);
            return ids.join(",");
        }
        function doMore(type, question) {
            var ids = checkedIds();
            if (ids == "") { alert("请选择客户！"); return; }
            if (!confirm(question)) return;
            send("CompanyListJosn.aspx?type=" + type, "ids=" + ids, function () { list.reload(); });
        }
        function toTop(id) {
            send("CompanyListJosn.aspx?type=uprec&compid=" + id, "", function (text) { if (text != "1") alert("置顶失败！"); list.reload(); });
        }
        function search() { loadList(document.getElementById("txttitle").value.replace(/^\s+|\s+$/g, "")); }
        window.onload = function () { loadList(""); };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>我的客户</h3>
        <p>企业名称：<input type="text" id="txttitle" onkeydown="if (event.keyCode == 13) { search(); return false; }" />
            <input type="button" value="查询" onclick="search()" />
            <input type="button" value="删除所选" onclick="doMore('delmore', '确定要删除所选客户吗？')" />
            <input type="button" value="验证所选" onclick="doMore('yanmore', '确定所选客户已验证吗？')" />
            <a href="AddComp.aspx">添加客户</a></p>
        <div id="list"></div>
    </form>
</body>
</html>
