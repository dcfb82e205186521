<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_script_CompleteBusinessInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>业务完成情况</title>
    <script type="text/javascript">
        function checktxt() { return true; }
        window.onload = function () {
            if ("<%= IsPostBack %>" == "False") document.getElementById("sel_year").value = new Date().getFullYear();
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>业务完成情况（月度利润）</h3>
        <p><asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            <select id="sel_year" runat="server"><option value="2015">2015年</option><option value="2016">2016年</option><option value="2017">2017年</option><option value="2018">2018年</option><option value="2019">2019年</option><option value="2020">2020年</option><option value="2021">2021年</option><option value="2022">2022年</option><option value="2023">2023年</option><option value="2024">2024年</option><option value="2025">2025年</option><option value="2026">2026年</option><option value="2027">2027年</option><option value="2028">2028年</option><option value="2029">2029年</option><option value="2030">2030年</option></select>
            <asp:DropDownList ID="ddl_Month" runat="server"><asp:ListItem Value="0">请选择月份</asp:ListItem><asp:ListItem Value="1">1月</asp:ListItem><asp:ListItem Value="2">2月</asp:ListItem><asp:ListItem Value="3">3月</asp:ListItem><asp:ListItem Value="4">4月</asp:ListItem><asp:ListItem Value="5">5月</asp:ListItem><asp:ListItem Value="6">6月</asp:ListItem><asp:ListItem Value="7">7月</asp:ListItem><asp:ListItem Value="8">8月</asp:ListItem><asp:ListItem Value="9">9月</asp:ListItem><asp:ListItem Value="10">10月</asp:ListItem><asp:ListItem Value="11">11月</asp:ListItem><asp:ListItem Value="12">12月</asp:ListItem></asp:DropDownList>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="导出Excel" OnClick="Button2_Click" />
            <asp:Button ID="btn_addnum" runat="server" Text="保存本月利润" OnClick="btn_addnum_Click" /></p>
        <p>登记数：<asp:Label ID="lab_packnum" runat="server"></asp:Label> 利润合计：<asp:Label ID="lab_count" runat="server"></asp:Label>
            <asp:Label ID="lab_info" runat="server" ForeColor="Red"></asp:Label></p>
        <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="False" ShowFooter="True" CellPadding="3" OnRowDataBound="GvList_Info_RowDataBound">
            <Columns>
                <asp:BoundField DataField="subdate" HeaderText="提交日期" />
                <asp:BoundField DataField="ManageUser_ChinaName" HeaderText="业务员" />
                <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
                <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                <asp:BoundField DataField="ES_Reginfo_SerialNum" HeaderText="流水号" />
                <asp:BoundField DataField="ES_RegTypeName" HeaderText="登记类型" />
                <asp:BoundField DataField="SpeedReg_Name" HeaderText="工作日" />
                <asp:BoundField DataField="guanfei" HeaderText="官费" />
                <asp:BoundField DataField="zongfeiyong" HeaderText="总费用" />
                <asp:TemplateField HeaderText="预付款"><ItemTemplate><%# Eval("yufunum") %> <%# Eval("yufudate") %> <%# Eval("yufuaccname") %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="尾款"><ItemTemplate><%# Eval("finishnum") %> <%# Eval("finishdate") %> <%# Eval("finishaccname") %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="lirun" HeaderText="利润" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
