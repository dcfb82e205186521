<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ReviewCompInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>客户审核列表</title>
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
        function loadList(title, selname) {
            list = listTable({
                url: title == "" && selname == "" ? "ReviewCompInfoListJosn.aspx?type=all"
                    : "ReviewCompInfoListJosn.aspx?type=find&utitle=" + encodeURIComponent(title) + "&uselname=" + encodeURIComponent(selname),
                target: "list", perPage: 15,
                fields: function () { return { title: title, selname: selname }; },
                columns: [
                    { title: "选择", render: function (row) { return '<input type="checkbox" name="ids" value="' + parseInt(row.Company_ID, 10) + '" />'; } },
                    { title: "编号", field: "Company_ID" },
                    { title: "企业名称", field: "Company_Name" },
                    { title: "价格类型", render: function (row) { return row.Company_Type == "1" ? "老合作价格" : "新合作价格"; } },
                    { title: "业务员", field: "ManageUser_ChinaName" },
                    { title: "录入日期", field: "AddTime" },
                    { title: "审核状态", render: function (row) { return row.Company_verifyType == "1" ? "已审核" : "未审核"; } },
                    { title: "操作", render: function (row) {
                        var id = parseInt(row.Company_ID, 10);
                        return '<a href="javascript:void(0)" onclick="window.open(\'ShowComp.aspx?id=' + id + '\')">查看</a> '
                            + '<a href="ReviewComp.aspx?id=' + id + '">审核</a>';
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
            send("ReviewCompInfoListJosn.aspx?type=" + type, "ids=" + ids, function () { list.reload(); });
        }
        function search() {
            loadList(document.getElementById("txttitle").value.replace(/^\s+|\s+$/g, ""), document.getElementById("ddl_name").value);
        }
        window.onload = function () { loadList("", ""); };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>客户审核列表</h3>
        <p>企业名称：<input type="text" id="txttitle" onkeydown="if (event.keyCode == 13) { search(); return false; }" />
            业务员：<asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            <input type="button" value="查询" onclick="search()" />
            <input type="button" value="删除所选" onclick="doMore('delmore', '确定要删除所选客户吗？')" />
            <input type="button" value="审核所选" onclick="doMore('yanmore', '确定审核通过所选客户吗？')" /></p>
        <div id="list"></div>
    </form>
</body>
</html>
