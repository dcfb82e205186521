<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_mailtemplist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>邮件模板列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>邮件模板列表</h3>
        <p><a href="mailtemplet.aspx">添加邮件模板</a></p>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" CellPadding="3"
            OnRowDataBound="modulelist_RowDataBound" EmptyDataText="没有邮件模板">
            <Columns>
                <asp:BoundField DataField="MailTemp_Title" HeaderText="邮件标题" />
                <asp:BoundField DataField="MailTemp_File" HeaderText="附件" />
                <asp:BoundField DataField="shijian" HeaderText="日期" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><a href='mailtemplet.aspx?id=<%# Eval("MailTemp_ID") %>'>修改</a>
                        <a href='seetemp.aspx?id=<%# Eval("MailTemp_ID") %>' target="_blank">预览</a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
