<%@ Page Language="C#" AutoEventWireup="true" Inherits="getinfo_grabsoftinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>未采集流水号</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>未采集流水号</h3>
        <p>流水号前缀：<asp:TextBox ID="txt_sr" runat="server" Text="2016SR" />
            起始号：<input type="text" id="txt_startime" runat="server" size="8" /> 结束号：<input type="text" id="txt_endtime" runat="server" size="8" />
            <asp:Button ID="btn_ok" runat="server" Text="查询" OnClick="btn_ok_Click" /></p>
        <div><%=softflag %></div>
    </form>
</body>
</html>
