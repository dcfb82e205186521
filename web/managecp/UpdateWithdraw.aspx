<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_UpdateWithdraw" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>撤回登记</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>撤回登记</h3>
        <p>扫描或输入流水号，登记申请已撤回：</p>
        <p>流水号：<asp:TextBox ID="txt_sernum" runat="server" Width="200"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" /></p>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>流水号：</td><td><span id="sernum" runat="server"></span></td></tr>
            <tr><td>著作权人：</td><td><span id="zzqname" runat="server"></span></td></tr>
            <tr><td>名称：</td><td><span id="sofrname" runat="server"></span></td></tr>
            <tr><td>登记类别：</td><td><span id="regtype" runat="server"></span></td></tr>
            <tr><td>工作日：</td><td><span id="regdate" runat="server"></span></td></tr>
        </table>
    </form>
</body>
</html>
