<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ReviewInfoByReferUser" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>领取审核</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>领取审核</h3>
        <p>审核人员：<asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList></p>
        <p>流水号：<asp:TextBox ID="txt_sernum" runat="server" Width="200"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="领取" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
