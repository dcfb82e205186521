<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddCompactFile" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>上传合同扫描件</title>
    <script type="text/javascript">
        function checktxt() {
            var files = document.getElementsByTagName("input");
            for (var i = 0; i < files.length; i++) if (files[i].type == "file" && files[i].value != "") return true;
            alert("请选择要上传的扫描件（每个不大于500K）！");
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>上传合同扫描件</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>合同编号：</td><td><%= sernum %></td><td>签订日期：</td><td><%= retdate %></td></tr>
            <tr><td>客户名称：</td><td><%= compname %></td><td>合同金额：</td><td><%= signum %></td></tr>
            <tr><td>代理公司：</td><td><%= dailicompname %></td><td>备注：</td><td><%= remark %></td></tr>
            <tr><td>扫描件：</td><td colspan="3"><input type="file" name="file1" /><br /><input type="file" name="file2" /><br /><input type="file" name="file3" /></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="刷新" OnClick="Button2_Click" />
            <a href="CompactList.aspx">返回合同列表</a></p>
    </form>
</body>
</html>
