<%@ Page Language="C#" AutoEventWireup="true" Inherits="express_expuserlist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>快递收件人列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        var compid = <%= compid %>;
        window.onload = function () {
            listTable({
                url: "expuserlistjson.aspx?type=all&compid=" + compid, target: "list", perPage: 10,
                columns: [
                    { title: "收件人", field: "Recipients_Name" },
                    { title: "收件地址", field: "Recipients_Address" },
                    { title: "手机", field: "Recipients_Mobile" },
                    { title: "电话", field: "Recipients_Tel" },
                    { title: "邮箱", field: "Recipients_Email" },
                    { title: "地址级别", render: function (row) { return row.Recipients_Address_Updown == "1" ? "默认地址" : "备用地址"; } },
                    { title: "操作", render: function (row) {
                        var q = "?id=" + compid + "&recid=" + parseInt(row.Recipients_ID, 10);
                        return '<a href="addexpuser.aspx' + q + '">修改</a> <a href="ExperssReginfo.aspx' + q + '" target="_blank">打印快递单</a>';
                    } }
                ]
            });
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>快递收件人列表</h3>
        <p><a href="addexpuser.aspx?id=<%= compid %>">添加收件人</a></p>
        <div id="list"></div>
    </form>
</body>
</html>
