<%@ Page Language="C#" AutoEventWireup="true" Inherits="customerinfo_getuserworkinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>业务员通话统计</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function badDate(id) { var v = $(id).value.replace(/^\s+|\s+$/g, ""); return v != "" && isNaN(Date.parse(v.replace(/-/g, "/"))); }
        function checktxt() {
            if ($("ddl_name").value == "") { alert("请选择业务人员！"); return false; }
            if (badDate("txt_statedate") || badDate("txt_enddate")) { alert("日期格式不正确，例如 2020-01-01！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>业务员通话统计</h3>
        <p>业务人员：<asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            开始日期：<asp:TextBox ID="txt_statedate" runat="server" Columns="12"></asp:TextBox>
            结束日期：<asp:TextBox ID="txt_enddate" runat="server" Columns="12"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="导出Excel" OnClick="Button2_Click" OnClientClick="return checktxt();" /></p>
        <p><asp:Label ID="lab_info" runat="server" Visible="false" ForeColor="Red"></asp:Label></p>
        <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="false" ShowFooter="true" CellPadding="3" OnRowDataBound="GvList_Info_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="编号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="username" HeaderText="姓名" />
                <asp:BoundField DataField="workdate" HeaderText="通话日期" />
                <asp:BoundField DataField="worknum" HeaderText="通话数量" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
