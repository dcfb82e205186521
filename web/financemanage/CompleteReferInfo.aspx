<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_CompleteReferInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>提交完成情况</title>
    <script type="text/javascript">
        function checktxt() { return true; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>提交完成情况</h3>
        <p><asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddl_shenhe" runat="server">
                <asp:ListItem Value="3">全部</asp:ListItem><asp:ListItem Value="0">未审核</asp:ListItem><asp:ListItem Value="1">已审核</asp:ListItem>
            </asp:DropDownList><br />
            提交日期：<asp:TextBox ID="txt_statedate" runat="server" Width="90"></asp:TextBox> 至 <asp:TextBox ID="txt_enddate" runat="server" Width="90"></asp:TextBox>
            领证日期：<asp:TextBox ID="txt_getcersta" runat="server" Width="90"></asp:TextBox> 至 <asp:TextBox ID="txt_getcerend" runat="server" Width="90"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /></p>
        <asp:Label ID="lab_info" runat="server" ForeColor="Red"></asp:Label>
        <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="False" CellPadding="3" OnRowDataBound="GvList_Info_RowDataBound">
            <Columns>
                <asp:BoundField DataField="subdate" HeaderText="提交日期" />
                <asp:BoundField DataField="ES_Reginfo_SerialNum" HeaderText="流水号" />
                <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
                <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                <asp:BoundField DataField="ES_RegCont_Name" HeaderText="登记类别" />
                <asp:BoundField DataField="SpeedReg_Name" HeaderText="工作日" />
                <asp:BoundField DataField="GetCerdate" HeaderText="领证日期" />
                <asp:BoundField DataField="review" HeaderText="审核" HtmlEncode="False" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
