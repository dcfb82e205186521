<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ReviewReceiptInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>发票信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>登记信息</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>流水号：</td><td><%= sername %></td><td>证书号：</td><td><%= zhengshuhao %></td></tr>
            <tr><td>著作权人：</td><td><%= compname %></td><td>软件名称：</td><td><%= softname %> <%= vername %></td></tr>
            <tr><td>登记类别：</td><td><%= regtype %></td><td>工作日：</td><td><%= gongzuori %></td></tr>
            <tr><td>总费用：</td><td><%= allmoney %></td><td>官费：</td><td><%= guanfei %>（<%= guanfeikai %>）</td></tr>
            <tr><td>打款备注：</td><td colspan="3"><%= dakuanxin %></td></tr>
        </table>
        <h3>发票申请</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>发票抬头：</td><td><%= kaipiaotaitou %></td><td>开票金额：</td><td><%= kaipiaojiner %></td></tr>
            <tr><td>开票单位：</td><td><%= kaipiaodanwei %></td><td>申请人：</td><td><%= kaipiaoname %>（<%= kaipiaodate %>）</td></tr>
            <tr><td>开票备注：</td><td colspan="3"><%= fapiaocount %></td></tr>
        </table>
        <h3>已开发票</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>发票抬头：</td><td><%= fapiaotaitou %></td><td>开票单位：</td><td><%= fapiaodanwei %></td></tr>
            <tr><td>发票号：</td><td><%= fapiaohao %></td><td>金额：</td><td><%= fapiaojiner %></td></tr>
            <tr><td>开票人：</td><td><%= shenhename %></td><td>开票日期：</td><td><%= shenhedate %> <%= fapiaodate %></td></tr>
            <tr><td>备注：</td><td colspan="3"><%= kaipiaocount %> <%= shenhecount %></td></tr>
        </table>
        <asp:Repeater ID="rep_soft" runat="server">
            <HeaderTemplate><table border="1" cellspacing="0" cellpadding="3"><tr><th>发票号</th><th>金额</th><th>日期</th><th>图片</th></tr></HeaderTemplate>
            <ItemTemplate><tr><td><%# Eval("fapiaonum") %></td><td><%# Eval("fapiaoprice") %></td><td><%# Eval("fapiaodate") %></td>
                <td><a href="<%# Eval("fapiaoimg") %>" target="_blank"><img src="<%# Eval("fapiaoimg") %>" alt="发票" height="60" /></a></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <p><asp:Button ID="Button1" runat="server" Text="关闭" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
