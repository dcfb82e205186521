<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="sendmail_mailtemplet" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>邮件模板</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("txt_title").value.replace(/\s/g, "") == "") { alert("请输入邮件标题！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>邮件模板</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>邮件标题：</td><td><input type="text" id="txt_title" runat="server" size="60" /></td></tr>
            <tr><td>邮件内容：</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
            <tr><td>附件：</td><td><input type="file" id="txt_file" runat="server" />
                <span id="showfile" runat="server">（已有附件：<%= downloadfiles %>，重新上传将替换）</span></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回列表" Visible="false" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
