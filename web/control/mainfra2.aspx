<%@ Page Language="C#" AutoEventWireup="true" Inherits="cn.net.norvetra.oa.control_mainfra2" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>我的工作台</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>今日需回访的客户</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" CellPadding="3"
            OnRowDataBound="modulelist_RowDataBound" OnPageIndexChanging="modulelist_PageIndexChanging" EmptyDataText="今日没有需回访的客户">
            <Columns>
                <asp:BoundField DataField="ES_SendMailInfo_CompName" HeaderText="公司名称" />
                <asp:BoundField DataField="ES_SendMailInfo_LinkName" HeaderText="联系人" />
                <asp:BoundField DataField="ES_SendMailInfo_LinkTel" HeaderText="电话" />
                <asp:BoundField DataField="ES_SendMailInfo_LinkPhone" HeaderText="手机" />
                <asp:BoundField DataField="ES_SendMailInfo_Mail" HeaderText="邮箱" />
                <asp:BoundField DataField="kehuleixing" HeaderText="客户类型" />
                <asp:BoundField DataField="zhuangtai" HeaderText="客户状态" />
                <asp:HyperLinkField DataNavigateUrlFields="ES_SendMailInfo_ID" DataNavigateUrlFormatString="../sendmail/addnewcallinfo.aspx?id={0}" Text="回访" HeaderText="操作" />
            </Columns>
        </asp:GridView>
        <h3>本期业绩</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>新增意向客户（<asp:Label ID="Label1" runat="server"></asp:Label>）：</td><td><span id="callnum"><%= callnum %></span></td></tr>
            <tr><td>领回的意向电话（<asp:Label ID="Label2" runat="server"></asp:Label>）：</td><td><span id="returnnum"><%= returnnum %></span></td></tr>
            <tr><td>利润（<asp:Label ID="Label3" runat="server"></asp:Label>）：</td><td><span id="userlirun"><%= userlirun %></span></td></tr>
        </table>
    </form>
</body>
</html>
