<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ShowComp" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>客户详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>客户详情</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>企业名称：</td><td><%: compname %></td></tr>
            <tr><td>价格类型：</td><td><%: pricetype %></td></tr>
            <tr><td>录入日期：</td><td><%: adddate %></td></tr>
            <tr><td>注册号：</td><td><%: conpnum %></td></tr>
            <tr><td>快递联系人：</td><td><%: kuainame %></td></tr>
            <tr><td>快递电话：</td><td><%: kuaitel %></td></tr>
            <tr><td>快递手机：</td><td><%: kuaipho %></td></tr>
            <tr><td>快递地址：</td><td><%: kuaiaddress %></td></tr>
            <tr><td>营业执照扫描件：</td><td><a href="<%: picsrc %>" target="_blank"><img src="<%: picsrc %>" alt="扫描件" width="300" /></a></td></tr>
        </table>
        <p><span id="spuser" runat="server">审核人：<%: shenheren %></span>
            <span id="spdate" runat="server">审核日期：<%: shenhedate %></span></p>
        <p><asp:Button ID="Button1" runat="server" Text="关闭" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
