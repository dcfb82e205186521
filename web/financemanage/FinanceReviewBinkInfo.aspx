<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceReviewBinkInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>银行到账去向</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>银行到账去向</h3>
        <asp:Repeater ID="key_list" runat="server">
            <HeaderTemplate><table border="1" cellspacing="0" cellpadding="3"><tr><th>进账单号</th><th>到账日期</th><th>到账金额</th><th>流水号</th><th>著作权人</th><th>软件名称</th><th>登记总费用</th><th>分配金额</th></tr></HeaderTemplate>
            <ItemTemplate><tr><td><%# Eval("ES_PlayMoney_Bank_RegInfo_BinkID") %></td><td><%# Eval("binkdate") %></td><td><%# Eval("moneyinfo") %></td>
                <td><%# Eval("ES_Reginfo_SerialNum") %></td><td><%# Eval("ES_Reginfo_CompName") %></td><td><%# Eval("ES_Reginfo_SoftName") %></td>
                <td><%# Eval("totalprice") %></td><td><%# Eval("usevalue") %></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
        <p><a href="FinanceBinkInfoList.aspx">返回银行到账列表</a></p>
    </form>
</body>
</html>
