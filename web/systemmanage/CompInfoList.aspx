<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_CompInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>开票公司列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>开票公司列表</h3>
        <p><a href="AddCompInfo.aspx">添加开票公司</a></p>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="Company_ID" CellPadding="3"
            AllowPaging="True" PageSize="15" OnPageIndexChanging="modulelist_PageIndexChanging" OnRowDataBound="modulelist_RowDataBound">
            <Columns>
                <asp:BoundField DataField="Company_Name" HeaderText="公司名称" />
                <asp:BoundField DataField="Company_Legal" HeaderText="法人代表" />
                <asp:BoundField DataField="Company_RegNum" HeaderText="注册号" />
                <asp:BoundField DataField="Company_RegCapital" HeaderText="注册资金" />
                <asp:BoundField DataField="zhuangtai" HeaderText="纳税人" />
                <asp:BoundField DataField="Company_Delivery_Name" HeaderText="收件人" />
                <asp:TemplateField HeaderText="扫描件">
                    <ItemTemplate><%# Eval("Company_Scanning").ToString() == "" ? "无" : "<a href='" + System.Configuration.ConfigurationManager.AppSettings["ManageFile"] + Eval("Company_Scanning") + "' target='_blank'>查看</a>" %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><a href='AddCompInfo.aspx?id=<%# Eval("Company_ID") %>'>编辑</a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
