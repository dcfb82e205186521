<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_mailinfolist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>发件邮箱列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>发件邮箱列表</h3>
        <p><a href="setmailinfo.aspx">添加发件邮箱</a></p>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="15" CellPadding="3"
            OnRowDataBound="modulelist_RowDataBound" OnPageIndexChanging="modulelist_PageIndexChanging" EmptyDataText="没有发件邮箱">
            <Columns>
                <asp:BoundField DataField="ES_SetMailInfo_Address" HeaderText="邮箱地址" />
                <asp:BoundField DataField="ES_SetMailInfo_ShowName" HeaderText="显示名称" />
                <asp:BoundField DataField="ES_SetMailInfo_Host" HeaderText="SMTP服务器" />
                <asp:BoundField DataField="ES_SetMailInfo_CompName" HeaderText="公司名称" />
                <asp:BoundField DataField="zhuangtai" HeaderText="状态" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><a href='setmailinfo.aspx?id=<%# Eval("ES_SetMailInfo_ID") %>'>修改</a>
                        <a href='tomailinfolist.aspx?id=<%# Eval("ES_SetMailInfo_ID") %>'>收件人</a>
                        <a href='sendmailinfo.aspx?setid=<%# Eval("ES_SetMailInfo_ID") %>'>添加收件人</a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
