<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_tomailinfolist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>邮箱收件人</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>邮箱收件人</h3>
        <p><a href='sendmailinfo.aspx?setid=<%= HttpUtility.UrlEncode(Request.QueryString["id"]) %>'>添加收件人</a> <a href="mailinfolist.aspx">发件邮箱列表</a></p>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="15" CellPadding="3"
            OnRowDataBound="modulelist_RowDataBound" OnPageIndexChanging="modulelist_PageIndexChanging" EmptyDataText="没有收件人">
            <Columns>
                <asp:BoundField DataField="ES_SendMailInfo_Mail" HeaderText="邮箱地址" />
                <asp:BoundField DataField="ES_SendMailInfo_CompName" HeaderText="公司名称" />
                <asp:BoundField DataField="ES_SendMailInfo_LinkName" HeaderText="联系人" />
                <asp:BoundField DataField="ES_SendMailInfo_LinkTel" HeaderText="联系电话" />
                <asp:BoundField DataField="kehuleixing" HeaderText="客户类型" />
                <asp:BoundField DataField="zhuangtai" HeaderText="客户状态" />
                <asp:BoundField DataField="ES_SendMailInfo_SendNum" HeaderText="发送次数" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><a href='sendmailinfo.aspx?id=<%# Eval("ES_SendMailInfo_ID") %>'>修改</a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
