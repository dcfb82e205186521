<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceReviewGroprice" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>官费审核</title>
    <script type="text/javascript">
        function checktxt() { return true; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>官费审核</h3>
        <p>流水号：<asp:TextBox ID="txt_sernum" runat="server"></asp:TextBox> 缴款码：<asp:TextBox ID="txt_jiaoma" runat="server"></asp:TextBox>
            抬头：<asp:TextBox ID="txt_taitou" runat="server"></asp:TextBox> <asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList><br />
            缴款日期：<asp:TextBox ID="txt_statedate" runat="server" Width="90"></asp:TextBox> 至 <asp:TextBox ID="txt_enddate" runat="server" Width="90"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="重置" OnClick="Button2_Click" /></p>
        <asp:Label ID="lab_info" runat="server" ForeColor="Red"></asp:Label>
        <div id="tab_gov" runat="server">
            <h4>普通登记</h4>
            <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="False" ShowFooter="True" CellPadding="3"
                OnRowDataBound="GvList_Info_RowDataBound" OnRowCreated="GvList_Info_RowCreated">
                <Columns>
                    <asp:BoundField DataField="FeeInvoice_SerNum" HeaderText="流水号" />
                    <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
                    <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                    <asp:BoundField DataField="tijiaodate" HeaderText="提交日期" />
                    <asp:BoundField DataField="FeeInvoice_Payment" HeaderText="缴款码" />
                    <asp:BoundField DataField="FeeInvoice_GovBill" HeaderText="抬头" />
                    <asp:BoundField DataField="govbill" HeaderText="官费" />
                    <asp:BoundField DataField="jiaokuandate" HeaderText="缴款日期" />
                    <asp:BoundField DataField="ManageUser_ChinaName" HeaderText="提交人" />
                    <asp:BoundField DataField="FeeInvoice_PaymentMount" HeaderText="缴款金额" />
                    <asp:BoundField DataField="dakuanflag" HeaderText="打款状态" HtmlEncode="False" />
                </Columns>
            </asp:GridView>
        </div>
        <div id="tab_speed" runat="server">
            <h4>加急登记</h4>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" ShowFooter="True" CellPadding="3"
                OnRowDataBound="GridView1_RowDataBound" OnRowCreated="GridView1_RowCreated">
                <Columns>
                    <asp:BoundField DataField="FeeInvoice_SerNum" HeaderText="流水号" />
                    <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
                    <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                    <asp:BoundField DataField="tijiaodate" HeaderText="提交日期" />
                    <asp:BoundField DataField="FeeInvoice_Payment" HeaderText="缴款码" />
                    <asp:BoundField DataField="FeeInvoice_GovBill" HeaderText="抬头" />
                    <asp:BoundField DataField="govbill" HeaderText="官费" />
                    <asp:BoundField DataField="jiajiprice" HeaderText="加急费" />
                    <asp:BoundField DataField="jiaokuandate" HeaderText="缴款日期" />
                    <asp:BoundField DataField="ManageUser_ChinaName" HeaderText="提交人" />
                    <asp:BoundField DataField="FeeInvoice_PaymentMount" HeaderText="缴款金额" />
                    <asp:BoundField DataField="dakuanflag" HeaderText="打款状态" HtmlEncode="False" />
                </Columns>
            </asp:GridView>
        </div>
    </form>
</body>
</html>
