<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddCertificate" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>录入证书</title>
    <script type="text/javascript">
        function checktxt() {
            if (document.getElementById("txt_regnum").value.replace(/\s/g, "") == "") { alert("请输入证书号！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>录入证书</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>著作权人：</td><td><span id="zzqname" runat="server"></span></td></tr>
            <tr><td><span id="nametype" runat="server">软件名称</span>：</td><td><span id="sname" runat="server"></span></td></tr>
            <tr><td>证书号：</td><td><asp:TextBox ID="txt_regnum" runat="server" Width="260"></asp:TextBox></td></tr>
            <tr><td>证书扫描件：</td><td><input type="file" name="File1" /> <img id="preview" runat="server" alt="证书扫描件" width="120" /></td></tr>
            <tr><td>样本文件：</td><td><input type="file" name="File2" /></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
