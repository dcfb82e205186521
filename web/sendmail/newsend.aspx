<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_newsend" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>群发邮件</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function sendPage(page) {
            var data = "page=" + page + "&fmail=" + $("ddl_fmail").value + "&temptype=" + $("temptype").value
                + "&mailtemp=" + $("ddl_temp").value + "&custype=" + $("custype").value;
            var xhr = new XMLHttpRequest();
            xhr.open("POST", "newsendjosn.aspx?type=page", true);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                var r;
                try { r = eval("(" + xhr.responseText + ")")[0]; } catch (e) { $("state").innerHTML = "发送出错"; $("btn_send").disabled = false; return; }
                var total = parseInt(r.recordcount, 10);
                if (total == 0) { $("state").innerHTML = "没有符合条件的收件人"; $("btn_send").disabled = false; return; }
                $("state").innerHTML = "已发送 " + page + " / " + total;
                if (page < total) sendPage(page + 1); else { $("state").innerHTML += "，发送完成"; $("btn_send").disabled = false; }
            };
            xhr.send(data);
        }
        function startSend() {
            if ($("ddl_temp").value == "0") { alert("没有选择邮件模板！"); return; }
            if ($("ddl_fmail").value == "0") { alert("没有选择发送邮箱！"); return; }
            if (!confirm("确定要发送吗？")) return;
            $("btn_send").disabled = true;
            sendPage(1);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>群发邮件</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>邮件模板：</td><td><asp:DropDownList ID="ddl_temp" runat="server"></asp:DropDownList>
                <asp:Button ID="btn_chak" runat="server" Text="预览模板" OnClick="btn_chak_Click" /></td></tr>
            <tr><td>发送邮箱：</td><td><asp:DropDownList ID="ddl_fmail" runat="server"></asp:DropDownList></td></tr>
            <tr><td>客户类型：</td><td><select id="temptype"><option value="0">直接客户</option><option value="1">代理公司</option></select></td></tr>
            <tr><td>客户状态：</td><td><select id="custype"><option value="0">未有意向客户</option><option value="1">有意向客户</option>
                <option value="2">确定合作客户</option><option value="4">正在洽谈客户</option></select></td></tr>
        </table>
        <p><input type="button" id="btn_send" value="开始发送" onclick="startSend()" /> <span id="state"></span></p>
    </form>
</body>
</html>
