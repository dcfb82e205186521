<%@ Page Language="C#" AutoEventWireup="true" Inherits="customerinfo_AddCoustomerInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>领取客户</title>
    <script type="text/javascript" src="../js/reginfo.js"></script>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function trim(v) { return v.replace(/^\s+|\s+$/g, ""); }
        function badDate(id) { var v = trim($(id).value); return v == "" || isNaN(Date.parse(v.replace(/-/g, "/"))); }
        function checktxt() {
            if (trim($("txt_compinfo_name").value) == "") { alert("请输入公司名称！"); return false; }
            if (badDate("txt_teldate")) { alert("请正确填写通话时间，例如 2020-01-01 10:00！"); return false; }
            if (badDate("txt_nextdate")) { alert("请正确填写下次通话时间，例如 2020-01-02 10:00！"); return false; }
            if (trim($("txtbox_count").value) == "") { alert("请填写通话内容！"); return false; }
            return true;
        }
        function findSoft() {
            var xhr = new XMLHttpRequest();
            xhr.open("POST", "findsoftjosn.aspx", true);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                var rows = eval("(" + xhr.responseText + ")");
                if (rows[0].SoftID == "0") { $("softlist").innerHTML = "该公司没有登记的软件。"; return; }
                var out = ['<table border="1" cellspacing="0" cellpadding="3"><tr><th>登记号</th><th>软件名称</th><th>版本号</th><th>首次发表日期</th><th>登记日期</th></tr>'];
                for (var i = 0; i < rows.length; i++)
                    out.push("<tr><td>" + html(rows[i].SoftID) + "</td><td>" + html(rows[i].SoftName) + "</td><td>" + html(rows[i].Verson) + "</td><td>" + html(rows[i].FirstDate) + "</td><td>" + html(rows[i].SuessDate) + "</td></tr>");
                $("softlist").innerHTML = out.join("") + "</table>";
            };
            xhr.send("softcopy=" + encodeURIComponent($("txt_compname").value));
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>领取客户：<%: compname %></h3>
        <p><asp:Label ID="lbl_count" runat="server" Visible="false" ForeColor="Red"></asp:Label></p>
        <input type="hidden" id="txt_compname" runat="server" />
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>公司名称：</td><td><asp:TextBox ID="txt_compinfo_name" runat="server" Columns="40"></asp:TextBox></td></tr>
            <tr><td>所在城市：</td><td><asp:TextBox ID="txt_compinfo_city" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>公司地址：</td><td><asp:TextBox ID="txt_compinfo_add" runat="server" Columns="50"></asp:TextBox></td></tr>
            <tr><td>联系人：</td><td><asp:TextBox ID="txt_compinfo_linkman" runat="server"></asp:TextBox></td></tr>
            <tr><td>电话：</td><td><asp:TextBox ID="txt_compinfo_tel" runat="server"></asp:TextBox></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="txt_compinfo_phone" runat="server"></asp:TextBox></td></tr>
            <tr><td>邮箱：</td><td><asp:TextBox ID="txt_compinfo_email" runat="server" Columns="40"></asp:TextBox></td></tr>
        </table>
        <p><input type="button" value="查询已登记软件" onclick="findSoft();" /></p>
        <div id="softlist"></div>
        <h4>本次通话</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>通话人：</td><td><asp:TextBox ID="txt_telname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>通话时间：</td><td><asp:TextBox ID="txt_teldate" runat="server"></asp:TextBox></td></tr>
            <tr><td>下次通话时间：</td><td><asp:TextBox ID="txt_nextdate" runat="server"></asp:TextBox></td></tr>
            <tr><td>客户状态：</td><td><asp:DropDownList ID="ddl_type" runat="server">
                <asp:ListItem Value="0">未有意向客户</asp:ListItem><asp:ListItem Value="1">有意向客户</asp:ListItem>
                <asp:ListItem Value="2">确定合作客户</asp:ListItem><asp:ListItem Value="4">正在洽谈客户</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>通话内容：</td><td><asp:TextBox ID="txtbox_count" runat="server" TextMode="MultiLine" Rows="5" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存通话记录" OnClick="btn_submit_Click" /> <a href="CustomerList.aspx">返回</a></p>
    </form>
</body>
</html>
