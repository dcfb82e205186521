<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddShangBiaoRegnum" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>商标注册号与收文</title>
    <script type="text/javascript">
        function checktxt() {
            if (document.getElementById("txt_tmnum").value.replace(/\s/g, "") == "") { alert("请输入商标注册号！"); return false; }
            return true;
        }
        function deltmimg(id) {
            if (!confirm("确定删除这张收文吗？")) return;
            var xhr = new XMLHttpRequest();
            xhr.open("GET", "GetRegTypeJosn.aspx?type=deltmimg&imgid=" + id, true);
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                if (xhr.responseText == "1") { var img = document.getElementById(id); img.parentNode.parentNode.style.display = "none"; }
                else alert("删除失败！");
            };
            xhr.send(null);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>商标注册号与收文</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>申请人：</td><td colspan="2"><span id="zzqname" runat="server"></span></td></tr>
            <tr><td>商标名称：</td><td colspan="2"><span id="TmName" runat="server"></span></td></tr>
            <tr><td>商标类别：</td><td colspan="2"><span id="TmType" runat="server"></span></td></tr>
            <tr><td>登记类别：</td><td colspan="2"><span id="TmFlag" runat="server"></span></td></tr>
            <tr><td>流水号：</td><td colspan="2"><span id="liushuihao" runat="server"></span></td></tr>
            <tr><td>商品/服务项目：</td><td colspan="2"><%= TmCount %></td></tr>
            <tr><td>商标图样：</td><td colspan="2"><asp:Image ID="img_Tm" runat="server" Visible="false" Width="120" /></td></tr>
            <tr><td>注册号：</td><td colspan="2"><span id="zhucehao" runat="server"></span> <input type="text" id="txt_tmnum" runat="server" /></td></tr>
            <tr><td>状态：</td><td colspan="2"><asp:DropDownList ID="zhuangtai" runat="server">
                <asp:ListItem Value="0">已提交申请</asp:ListItem><asp:ListItem Value="1">受理通知</asp:ListItem><asp:ListItem Value="3">初审公告</asp:ListItem>
                <asp:ListItem Value="4">驳回</asp:ListItem><asp:ListItem Value="5">注册公告</asp:ListItem><asp:ListItem Value="6">下发证书</asp:ListItem>
                <asp:ListItem Value="7">已领证书</asp:ListItem><asp:ListItem Value="2">已撤回</asp:ListItem></asp:DropDownList></td></tr>
            <%= shagnbiaofile %>
            <tr><td>上传收文：</td><td colspan="2"><input type="file" name="File1" /><br /><input type="file" name="File2" /><br /><input type="file" name="File3" /></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="取消" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
