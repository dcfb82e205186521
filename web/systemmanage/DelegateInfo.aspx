<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_DelegateInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记信息维护</title>
    <script type="text/javascript">
        function resetflag(type, id, text) {
            if (!confirm("确定" + text + "？")) return;
            var xhr = new XMLHttpRequest();
            xhr.open("GET", "GetAllInfoJosn.aspx?type=" + type + "&rewid=" + id, true);
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                alert(xhr.responseText.replace(/\s/g, "") == "1" ? "操作成功！" : "操作失败！");
                document.getElementById("btn_sel").click();
            };
            xhr.send(null);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>登记信息查询</h3>
        <p>著作权人：<input type="text" id="txt_cname" runat="server" />
            软件名称：<input type="text" id="txt_regname" runat="server" />
            流水号：<input type="text" id="txt_num" runat="server" />
            <asp:Button ID="btn_sel" runat="server" Text="查询" OnClick="btn_sel_Click" /></p>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>业务员</th><th>代理公司</th><th>著作权人</th><th>软件名称</th><th>版本</th><th>流水号</th><th>提交日期</th><th>录入日期</th><th>材料审核</th><th>款项</th><th>操作</th></tr>
            <asp:Repeater ID="key_list" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("ManageUser_ChinaName") %></td><td><%# Eval("Company_Name") %></td><td><%# Eval("ES_Reginfo_CompName") %></td>
                        <td><%# Eval("ES_Reginfo_SoftName") %></td><td><%# Eval("ES_Reginfo_Version") %></td><td><%# Eval("ES_Reginfo_SerialNum") %></td>
                        <td><%# Eval("subdate") %></td><td><%# Eval("chudate") %></td><td><%# Eval("cailrew") %></td><td><%# Eval("moneyrew") %></td>
                        <td><a href='ChangeRegComp.aspx?sernum=<%# HttpUtility.UrlEncode(Eval("ES_Reginfo_SerialNum").ToString()) %>'>更改代理公司</a>
                            <a href='ChangeSoftDate.aspx?sernum=<%# HttpUtility.UrlEncode(Eval("ES_Reginfo_SerialNum").ToString()) %>'>更改日期</a>
                            <a href="javascript:void(0)" onclick="resetflag('uprew', <%# Eval("ES_Reginfo_ID") %>, '重置审核状态')">重置审核</a>
                            <a href="javascript:void(0)" onclick="resetflag('upmoney', <%# Eval("ES_Reginfo_ID") %>, '重置款项状态')">重置款项</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
