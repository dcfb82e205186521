<%@ Page Language="C#" AutoEventWireup="true" Inherits="manageuser_ManageUserInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>添加新用户</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function moveRole(from, to) {
            var a = $(from), b = $(to);
            for (var i = a.options.length - 1; i >= 0; i--) {
                if (a.options[i].selected) { var o = a.options[i]; a.remove(i); o.selected = false; b.add(o); }
            }
        }
        function badDate(id) { var v = $(id).value.replace(/^\s+|\s+$/g, ""); return v != "" && isNaN(Date.parse(v.replace(/-/g, "/"))); }
        function CheckForm() {
            if ($("U_LoginName").value.replace(/\s/g, "") == "") { alert("请输入登录名！"); return false; }
            if ($("U_Password").value.replace(/\s/g, "") == "") { alert("请输入密码！"); return false; }
            if ($("U_CName").value.replace(/\s/g, "") == "") { alert("请输入真实姓名！"); return false; }
            if ($("U_Sex").value == "") { alert("请选择性别！"); return false; }
            if ($("U_Type").value == "") { alert("请选择所属组别！"); return false; }
            if (badDate("U_BirthDay")) { alert("出生日期格式不正确，例如 1990-01-01！"); return false; }
            if (badDate("U_WorkStartDate")) { alert("入职日期格式不正确，例如 2010-01-01！"); return false; }
            var box = $("rightbox"), ids = [];
            for (var i = 0; i < box.options.length; i++) ids.push(box.options[i].value);
            $("hidValue").value = ids.join(",");
            clearRoles();
            return true;
        }
        function clearRoles() {
            var boxes = [$("leftbox"), $("rightbox")];
            for (var j = 0; j < boxes.length; j++) for (var i = 0; i < boxes[j].options.length; i++) boxes[j].options[i].selected = false;
        }
        function checkName() {
            var name = $("U_LoginName").value.replace(/^\s+|\s+$/g, "");
            if (name == "") { alert("请输入登录名！"); return; }
            var xhr = new XMLHttpRequest();
            xhr.open("POST", "ViewUserName.aspx?type=checked", true);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                try { $("namemsg").innerHTML = eval("(" + xhr.responseText + ")")[0].result; } catch (e) { $("namemsg").innerHTML = "检查失败"; }
            };
            xhr.send("name=" + encodeURIComponent(name));
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>添加新用户</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>登录名：</td><td><input type="text" id="U_LoginName" runat="server" /> <input type="button" value="检查用户名" onclick="checkName()" /> <span id="namemsg"></span></td></tr>
            <tr><td>密码：</td><td><asp:TextBox ID="U_Password" runat="server"></asp:TextBox></td></tr>
            <tr><td>真实姓名：</td><td><asp:TextBox ID="U_CName" runat="server"></asp:TextBox></td></tr>
            <tr><td>性别：</td><td><asp:DropDownList ID="U_Sex" runat="server">
                <asp:ListItem Value="">请选择</asp:ListItem><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>出生日期：</td><td><asp:TextBox ID="U_BirthDay" runat="server"></asp:TextBox></td></tr>
            <tr><td>身份证号：</td><td><asp:TextBox ID="U_IDCard" runat="server"></asp:TextBox></td></tr>
            <tr><td>手机号码：</td><td><asp:TextBox ID="U_MobileNo" runat="server"></asp:TextBox></td></tr>
            <tr><td>家庭电话：</td><td><asp:TextBox ID="U_HomeTel" runat="server"></asp:TextBox></td></tr>
            <tr><td>分机号：</td><td><asp:TextBox ID="txt_regnum" runat="server"></asp:TextBox></td></tr>
            <tr><td>入职日期：</td><td><asp:TextBox ID="U_WorkStartDate" runat="server"></asp:TextBox></td></tr>
            <tr><td>所属组别：</td><td><asp:DropDownList ID="U_Type" runat="server">
                <asp:ListItem Value="">请选择</asp:ListItem><asp:ListItem Value="0">业务人员</asp:ListItem><asp:ListItem Value="1">材料人员</asp:ListItem>
                <asp:ListItem Value="2">组别2</asp:ListItem><asp:ListItem Value="3">组别3</asp:ListItem><asp:ListItem Value="4">组别4</asp:ListItem>
                <asp:ListItem Value="5">提交人员</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>用户类型：</td><td><asp:DropDownList ID="U_Status" runat="server">
                <asp:ListItem Value="1">普通用户</asp:ListItem><asp:ListItem Value="0">超级用户</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>对应提交人员：</td><td><asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txt_cnote" runat="server" TextMode="MultiLine" Rows="4" Columns="40"></asp:TextBox></td></tr>
            <tr><td>角色：</td><td>
                <table><tr>
                    <td>可选角色<br /><asp:ListBox ID="leftbox" runat="server" SelectionMode="Multiple" Rows="8" Width="150"></asp:ListBox></td>
                    <td><input type="button" value="添加 &gt;&gt;" onclick="moveRole('leftbox','rightbox')" /><br /><br />
                        <input type="button" value="&lt;&lt; 移除" onclick="moveRole('rightbox','leftbox')" /></td>
                    <td>已选角色<br /><select id="rightbox" multiple="multiple" size="8" style="width:150px"></select></td>
                </tr></table>
                <input type="hidden" id="hidValue" runat="server" />
            </td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加用户" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
