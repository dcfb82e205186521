<%@ Page Language="C#" AutoEventWireup="true" Inherits="customerinfo_CustomerList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>待领取客户</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>待领取客户</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" CellPadding="3"
            OnPageIndexChanging="modulelist_PageIndexChanging" OnRowDataBound="modulelist_RowDataBound" EmptyDataText="暂无待领取的客户">
            <Columns>
                <asp:BoundField DataField="ES_Customer_Information_ID" HeaderText="编号" />
                <asp:BoundField DataField="ES_Customer_Information_CompName" HeaderText="公司名称" />
                <asp:BoundField DataField="ES_Customer_Information_ComProvince" HeaderText="省份" />
                <asp:BoundField DataField="ES_Customer_Information_CompCity" HeaderText="城市" />
                <asp:BoundField DataField="ES_Customer_Information_CompLinkMan" HeaderText="联系人" />
                <asp:BoundField DataField="ES_Customer_Information_CompTel" HeaderText="电话" />
                <asp:HyperLinkField DataNavigateUrlFields="ES_Customer_Information_ID" DataNavigateUrlFormatString="AddCoustomerInfo.aspx?id={0}" Text="领取并通话" HeaderText="操作" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
