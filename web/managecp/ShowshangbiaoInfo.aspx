<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ShowshangbiaoInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>商标详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%: dengjitype %>详情</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>申请人：<%: compname %></td><td><asp:Label ID="lab_name" runat="server">商标名称</asp:Label>：<%: softname %></td></tr>
            <tr><td><span id="labtype" runat="server">商标类别</span>：<%: vername %></td><td>流水号：<%: sername %></td></tr>
            <tr><td>注册号：<%: shangbiaohao %></td><td>商品/服务项目：<%: shangbiaoleibie %></td></tr>
            <tr><td>登记类别：<%: dengjileibie %></td><td>工作日：<%: gongzuori %></td></tr>
            <tr><td>官费：<%: guanfei %></td><td>官费发票抬头：<%: kaipiao %></td></tr>
            <tr><td>提交日期：<%: tijiaodata %></td><td>出证日期：<%: chuzhengdata %></td></tr>
            <tr><td>提交人：<%: tijiaoyuan %></td><td>缴费：<%: jiaokuantype %></td></tr>
            <tr><td>审核：<%: shenhe %> <span id="spuser" runat="server">审核人：<%: shenheusername %></span> <span id="spdate" runat="server">审核日期：<%: shenhedate %></span></td>
                <td><span id="xiugairen" runat="server">材料人员：<%: xiugainame %></span></td></tr>
            <tr><td colspan="2"><span id="countflg" runat="server">审核意见：<%: shenhecount %></span></td></tr>
            <%= feestr %>
            <tr><td>商标图样：</td><td><asp:Image ID="img_Tm" runat="server" Width="120" /></td></tr>
        </table>
        <p>商标收文：</p>
        <%= shagnbiaofile %>
        <p><asp:Button ID="Button1" runat="server" Text="关闭" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
