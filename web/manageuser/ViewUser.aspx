<%@ Page Language="C#" AutoEventWireup="true" Inherits="manageuser_ViewUser" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>用户列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        var list;
        function esc(v) { return String(v == null ? "" : v).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;"); }
        function send(url, data, done) {
            var xhr = new XMLHttpRequest();
            xhr.open("POST", url, true);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onreadystatechange = function () { if (xhr.readyState == 4) done(xhr.responseText); };
            xhr.send(data);
        }
        function loadList(name) {
            var url = name == "" ? "ViewUserName.aspx?type=get" : "ViewUserName.aspx?type=seluser&uname=" + encodeURIComponent(name);
            list = listTable({
                url: url, target: "list", perPage: 10,
                fields: function () { return { name: name }; },
                columns: [
                    { title: "编号", field: "id" },
                    { title: "用户名", field: "Name" },
                    { title: "真实姓名", field: "RealName" },
                    { title: "用户类型", field: "UserType" },
                    { title: "登录状态", field: "UserStatus" },
                    { title: "登录次数", field: "LoginNum" },
                    { title: "手机号码", field: "Phone" },
                    { title: "最后登录时间", field: "EndDate" },
                    { title: "操作", render: function (row) {
                        return '<a href="javascript:void(0)" onclick="showUser(' + parseInt(row.id, 10) + ')">查看</a> '
                            + '<a href="EditUserInfo.aspx?userid=' + parseInt(row.id, 10) + '">修改</a> '
                            + '<a href="javascript:void(0)" onclick="delUser(' + parseInt(row.id, 10) + ')">删除</a>';
                    } }
                ]
            });
        }
        function search() { loadList(document.getElementById("txtname").value.replace(/^\s+|\s+$/g, "")); }
        function delUser(id) {
            if (!confirm("确定要删除该用户吗？")) return;
            send("ViewUserName.aspx?type=deluser", "id=" + id, function () { list.reload(); });
        }
        function showUser(id) {
            send("ViewUserName.aspx?type=getuser", "id=" + id, function (text) {
                var u;
                try { u = eval("(" + text + ")")[0]; } catch (e) { document.getElementById("detail").innerHTML = "读取用户信息失败"; return; }
                document.getElementById("detail").innerHTML = "<h4>用户详情</h4><p>编号：" + esc(u.id) + "　用户名：" + esc(u.name)
                    + "　真实姓名：" + esc(u.rolename) + "　手机：" + esc(u.tel) + "　邮箱：" + esc(u.email) + "　出生日期：" + esc(u.bir) + "</p>";
            });
        }
        window.onload = function () { loadList(""); };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>用户列表</h3>
        <p>用户名：<input type="text" id="txtname" onkeydown="if (event.keyCode == 13) { search(); return false; }" />
            <input type="button" value="查询" onclick="search()" />
            <a href="ManageUserInfo.aspx">添加新用户</a></p>
        <div id="list"></div>
        <div id="detail"></div>
    </form>
</body>
</html>
