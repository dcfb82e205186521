<%@ Page Language="C#" AutoEventWireup="true" Inherits="control_message" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>提示信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><asp:Image ID="image_mes" runat="server" /> <asp:Label ID="Label_z" runat="server"></asp:Label></p>
        <p><asp:Label ID="Label_message" runat="server"></asp:Label></p>
        <p>返回：<asp:HyperLink ID="HyperLink_url" runat="server"></asp:HyperLink> <asp:HyperLink ID="HyperLink_host" runat="server">返回</asp:HyperLink></p>
    </form>
</body>
</html>
