<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_addnewcallinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>添加通话记录</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function badDate(id) { var v = $(id).value.replace(/^\s+|\s+$/g, ""); return v == "" || isNaN(Date.parse(v.replace(/-/g, "/"))); }
        function check() {
            if ($("txtbox_count").value.replace(/\s/g, "") == "") { alert("请填写通话内容！"); return false; }
            if (badDate("txt_teldate")) { alert("请正确填写通话时间，例如 2020-01-01 10:00！"); return false; }
            if (badDate("txt_nextdate")) { alert("请正确填写下次通话时间，例如 2020-01-02 10:00！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>客户信息</h3>
        <input type="hidden" id="cus_id" runat="server" />
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>公司名称：</td><td><asp:TextBox ID="txt_compname" runat="server" ReadOnly="true" Columns="40"></asp:TextBox></td></tr>
            <tr><td>公司地址：</td><td><asp:TextBox ID="txt_address" runat="server" ReadOnly="true" Columns="50"></asp:TextBox></td></tr>
            <tr><td>联系人：</td><td><asp:TextBox ID="txt_linkname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>电话：</td><td><asp:TextBox ID="txt_tel" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="txt_phone" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>邮箱：</td><td><input type="text" id="txt_mail" runat="server" readonly="readonly" size="40" /></td></tr>
            <tr><td>客户类型：</td><td><asp:DropDownList ID="ddl_type" runat="server" Enabled="false">
                <asp:ListItem Value="0">直接客户</asp:ListItem><asp:ListItem Value="1">代理公司</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>当前状态：</td><td><asp:DropDownList ID="ddl_succ" runat="server" Enabled="false">
                <asp:ListItem Value="0">未有意向客户</asp:ListItem><asp:ListItem Value="1">有意向客户</asp:ListItem>
                <asp:ListItem Value="2">确定合作客户</asp:ListItem><asp:ListItem Value="4">正在洽谈客户</asp:ListItem></asp:DropDownList></td></tr>
        </table>
        <h3>以往通话</h3>
        <div><%= lastcallcount %></div>
        <h3>本次通话</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>通话人：</td><td><asp:TextBox ID="txt_telname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>通话时间：</td><td><asp:TextBox ID="txt_teldate" runat="server"></asp:TextBox></td></tr>
            <tr><td>下次通话时间：</td><td><asp:TextBox ID="txt_nextdate" runat="server"></asp:TextBox></td></tr>
            <tr><td>客户状态：</td><td><asp:DropDownList ID="ddl_custype" runat="server">
                <asp:ListItem Value="0">未有意向客户</asp:ListItem><asp:ListItem Value="1">有意向客户</asp:ListItem>
                <asp:ListItem Value="2">确定合作客户</asp:ListItem><asp:ListItem Value="4">正在洽谈客户</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>通话内容：</td><td><asp:TextBox ID="txtbox_count" runat="server" TextMode="MultiLine" Rows="5" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存通话记录" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回客户列表" OnClick="Button1_Click" Visible="false" /></p>
    </form>
</body>
</html>
