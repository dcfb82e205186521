<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_CompleteMaterialInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>材料完成情况</title>
    <script type="text/javascript">
        function checktxt() {
            if (document.getElementById("ddl_name").value == "") { alert("请选择材料人员！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>材料完成情况</h3>
        <p><asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            提交日期：<asp:TextBox ID="txt_statedate" runat="server" Width="90"></asp:TextBox> 至 <asp:TextBox ID="txt_enddate" runat="server" Width="90"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="导出Excel" OnClick="Button2_Click" OnClientClick="return checktxt();" /></p>
        <asp:Label ID="lab_info" runat="server" ForeColor="Red"></asp:Label>
        <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="False" CellPadding="3" OnRowDataBound="GvList_Info_RowDataBound">
            <Columns>
                <asp:BoundField DataField="subdate" HeaderText="提交日期" />
                <asp:BoundField DataField="ES_Reginfo_SerialNum" HeaderText="流水号" />
                <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
                <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                <asp:BoundField DataField="ES_RegTypeName" HeaderText="登记类型" />
                <asp:BoundField DataField="SpeedReg_Name" HeaderText="工作日" />
                <asp:BoundField DataField="guanfei" HeaderText="官费" />
                <asp:BoundField DataField="ManageUser_ChinaName" HeaderText="业务员" />
                <asp:BoundField DataField="rewinfo" HeaderText="审核" HtmlEncode="False" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
