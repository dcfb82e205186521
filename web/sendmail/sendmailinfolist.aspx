<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_sendmailinfolist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>全部收件人</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>全部收件人</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" CellPadding="3"
            OnRowDataBound="modulelist_RowDataBound" EmptyDataText="没有收件人">
            <Columns>
                <asp:BoundField DataField="ES_SendMailInfo_Mail" HeaderText="邮箱地址" />
                <asp:BoundField DataField="ES_SendMailInfo_CompName" HeaderText="公司名称" />
                <asp:BoundField DataField="ES_SendMailInfo_LinkName" HeaderText="联系人" />
                <asp:BoundField DataField="ES_SendMailInfo_LinkTel" HeaderText="联系电话" />
                <asp:BoundField DataField="zhuangtai" HeaderText="客户类型" />
                <asp:BoundField DataField="ES_SendMailInfo_AddDate" HeaderText="添加时间" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><a href='sendmailinfo.aspx?id=<%# Eval("ES_SendMailInfo_ID") %>'>修改</a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
