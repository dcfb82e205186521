<%@ Page Language="C#" AutoEventWireup="true" Inherits="express_addexpresslist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>快递单号</title>
    <script type="text/javascript">
        function addok() {
            if (document.getElementById("txt_cname").value.replace(/\s/g, "") == "") { alert("请输入快递单号！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>快递单号信息</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>快递类型：</td><td><asp:DropDownList ID="typenum" runat="server">
                <asp:ListItem Value="1">横版快递单</asp:ListItem><asp:ListItem Value="2">竖版快递单</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>快递单号：</td><td><input type="text" id="txt_cname" runat="server" />
                <asp:TextBox ID="txt_expnum" runat="server" style="display:none"></asp:TextBox></td></tr>
            <tr><td>扫描件：</td><td><asp:FileUpload ID="FileUpload1" runat="server" onchange="document.getElementById('txtImgPath').value = this.value;" />
                <asp:Button ID="btnUpFile" runat="server" Text="上传" OnClick="btnUpFile_OnClick" />（jpg、gif、png，不超过2MB）
                <input type="hidden" id="txtImgPath" runat="server" />
                <asp:TextBox ID="oldimgpath" runat="server" style="display:none"></asp:TextBox><br />
                <asp:Image ID="Image1" runat="server" AlternateText="扫描件" /></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回列表" OnClick="Button1_Click" OnClientClick="location.href='experesslist.aspx'; return false;" /></p>
    </form>
</body>
</html>
