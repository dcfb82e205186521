<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_seetemp" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>邮件模板预览</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= HttpUtility.HtmlEncode(title) %></h3>
        <p>日期：<%= senddate %>　附件：<%= downloadfiles %></p>
        <div style="border:1px solid #999; padding:8px"><%= count %></div>
        <p><asp:Button ID="btn_submit" runat="server" Text="关闭" OnClick="btn_submit_Click" /></p>
    </form>
</body>
</html>
