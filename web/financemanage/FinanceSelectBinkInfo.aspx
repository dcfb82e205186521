<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceSelectBinkInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>选择银行进账</title>
    <script type="text/javascript">
        function q(name) { var m = new RegExp("[?&]" + name + "=([^&]*)").exec(location.search); return m ? decodeURIComponent(m[1]) : ""; }
        function choose(id, left) {
            if (window.opener && window.opener.setBink) window.opener.setBink(q("row"), id, left);
            window.close();
        }
        function find() {
            location.href = "FinanceSelectBinkInfo.aspx?row=" + encodeURIComponent(q("row")) + "&binkdate=" + encodeURIComponent(document.getElementById("binkdate").value) + "&acctype=" + (q("acctype") || "0");
        }
        window.onload = function () {
            document.getElementById("binkdate").value = q("binkdate");
            if (q("acctype") == "" || q("acctype") == "0") return;
            var x = new XMLHttpRequest();
            x.open("GET", "GetAllInfoJosn.aspx?type=getacc&accid=" + encodeURIComponent(q("acctype")), false);
            x.send(null);
            var acc = eval("(" + x.responseText + ")");
            if (acc.length > 0) document.getElementById("acc").innerHTML = "收款账户：" + acc[0].Account_ShowName;
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>选择银行进账</h3>
        <p><span id="acc"></span> 到账日期：<input type="text" id="binkdate" /> <input type="button" value="查询" onclick="find()" /></p>
        <asp:Repeater ID="key_list" runat="server" OnItemDataBound="key_list_ItemDataBound">
            <HeaderTemplate><table border="1" cellspacing="0" cellpadding="3"><tr><th>选择</th><th>进账单号</th><th>到账日期</th><th>账户</th><th>到账金额</th><th>剩余金额</th><th>状态</th><th>说明</th></tr></HeaderTemplate>
            <ItemTemplate><tr>
                <td><input type="radio" name="bink" value="<%# Eval("ES_PlayMoney_BankID") %>" <%# Eval("checkflag") %> onclick="choose('<%# Eval("ES_PlayMoney_BankID") %>','<%# Eval("liumoney") %>')" /></td>
                <td><%# Eval("ES_PlayMoney_BankID") %></td><td><%# Eval("binkdate") %></td><td><%# Eval("Account_ShowName") %></td>
                <td><%# Eval("moneyinfo") %></td><td><%# Eval("liumoney") %></td><td><%# Eval("binkflag") %></td><td><%# Eval("binkcount") %></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
