<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_ChangeSoftDate" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>更改登记日期</title>
    <script type="text/javascript">
        // 出证日期 = 提交日期 + 工作日数（法定节假日由 GetRegTypeJosn 跳过；取不到时按自然日计）
        function getcardate() {
            var sub = document.getElementById("txt_subdate").value;
            var days = parseInt(document.getElementById("txt_gongzuori").value, 10) || 0;
            var car = document.getElementById("txt_cardate");
            if (!/^\d{4}-\d{1,2}-\d{1,2}$/.test(sub)) { car.value = ""; return; }
            var xhr = new XMLHttpRequest();
            xhr.open("GET", "../managecp/GetRegTypeJosn.aspx?type=getnewdate&weeking=" + days + "&starday=" + sub, false);
            try { xhr.send(null); } catch (e) { }
            var m = xhr.status == 200 ? /"newdd":"([\d-]+)"/.exec(xhr.responseText) : null;
            if (m) { car.value = m[1]; return; }
            var p = sub.split("-"), d = new Date(p[0], p[1] - 1, parseInt(p[2], 10) + days);
            car.value = d.getFullYear() + "-" + ("0" + (d.getMonth() + 1)).slice(-2) + "-" + ("0" + d.getDate()).slice(-2);
        }
        function checktxt() {
            if (document.getElementById("txt_subdate").value == "") { alert("请输入提交日期！"); return false; }
            if (document.getElementById("txt_cardate").value == "") { alert("出证日期不能为空！"); return false; }
            return true;
        }
        function checkuser() {
            if (document.getElementById("ddl_name").value == "0") { alert("请选择材料人员！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>更改登记日期与材料人员</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>业务员：</td><td><%= yewuname %></td></tr>
            <tr><td>代理公司：</td><td><%= dailiname %></td></tr>
            <tr><td>著作权人：</td><td><%= compname %></td></tr>
            <tr><td>软件名称：</td><td><%= softname %> <%= vername %></td></tr>
            <tr><td>流水号：</td><td><%= sername %></td></tr>
            <tr><td>证书号：</td><td><%= zhengshuhao %></td></tr>
            <tr><td>办理速度：</td><td><%= gongzuori %>，工作日数 <input type="text" id="txt_gongzuori" runat="server" readonly="readonly" size="4" /></td></tr>
            <tr><td>现提交日期：</td><td><%= subdate %></td></tr>
            <tr><td>现出证日期：</td><td><%= cardate %></td></tr>
            <tr><td>新提交日期：</td><td><asp:TextBox ID="txt_subdate" runat="server" onchange="getcardate()"></asp:TextBox>（如 2024-03-01）</td></tr>
            <tr><td>新出证日期：</td><td><asp:TextBox ID="txt_cardate" runat="server"></asp:TextBox>
                <asp:TextBox ID="txt_compid" runat="server" style="display:none"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="btn_ok" runat="server" Text="更新日期" OnClick="btn_ok_Click" />
            <asp:Button ID="btn_cannel" runat="server" Text="返回" OnClick="btn_cannel_Click" /></p>
        <h3>材料人员</h3>
        <p>现材料人员：<%= olduname %>　新材料人员：<asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            <asp:Button ID="btn_userok" runat="server" Text="更新材料人员" OnClick="btn_userok_Click" /></p>
    </form>
</body>
</html>
