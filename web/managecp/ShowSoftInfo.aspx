<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ShowSoftInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>登记详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%: dengjitype %>详情</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>著作权人：<%: compname %></td><td><asp:Label ID="lab_name" runat="server">软件名称</asp:Label>：<%: softname %></td></tr>
            <tr><td><span id="labtype" runat="server">版本号码</span>：<%: vername %></td><td>流水号：<%: sername %></td></tr>
            <tr><td>登记类别：<%: dengjileibie %></td><td>工作日：<%: gongzuori %></td></tr>
            <tr><td>官费：<%: guanfei %></td><td>官费发票抬头：<%: kaipiao %></td></tr>
            <tr><td>提交日期：<%: tijiaodata %></td><td>出证日期：<%: chuzhengdata %></td></tr>
            <tr><td>提交人：<%: tijiaoyuan %></td><td>附件类别：<%: filename %></td></tr>
            <tr><td>审核：<%: shenhe %> <span id="spuser" runat="server">审核人：<%: shenheusername %></span> <span id="spdate" runat="server">审核日期：<%: shenhedate %></span></td>
                <td><span id="xiugairen" runat="server">材料人员：<%: xiugainame %></span></td></tr>
            <tr><td colspan="2"><span id="countflg" runat="server">审核意见：<%: shenhecount %></span></td></tr>
            <%= feestr %>
            <%= getcorrect %>
            <tr><td>受理通知书：</td><td><asp:Label ID="lab_pic" runat="server" Visible="false"></asp:Label><% if (shoulipic != "") { %><img src="<%: shoulipic %>" alt="受理通知书" width="300" /><% } %></td></tr>
            <tr><td>官费发票：</td><td><asp:Label ID="lab_guanfei" runat="server" Visible="false"></asp:Label><% if (guanfeipic != "") { %><img src="<%: guanfeipic %>" alt="官费发票" width="300" /><% } %></td></tr>
            <tr><td>证书：</td><td><asp:Label ID="lab_zhengshu" runat="server" Visible="false"></asp:Label><% if (zhengshupic != "") { %><img src="<%: zhengshupic %>" alt="证书" width="300" /><% } %></td></tr>
        </table>
        <%= getcerdate %>
        <p><asp:Button ID="Button1" runat="server" Text="关闭" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
