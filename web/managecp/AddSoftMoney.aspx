<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddSoftMoney" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记费用信息</title>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function checktxt() {
            if (v("txt_devaddress0") == "" || isNaN(v("txt_devaddress0"))) { alert("请输入总费用（数字）！"); return false; }
            if (v("txt_lirun") == "" || isNaN(v("txt_lirun"))) { alert("请输入利润（数字）！"); return false; }
            if (v("txt_yufujin") != "" && !/^\d+$/.test(v("txt_yufujin"))) { alert("预付款请输入整数！"); return false; }
            if (v("txt_weikuan") != "" && isNaN(v("txt_weikuan"))) { alert("尾款请输入数字！"); return false; }
            if (v("txt_devaddress3") == "") { alert("请输入打款备注！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>登记费用信息</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>代理公司：</td><td><%= dailiname %></td><td>著作权人：</td><td><%= compname %></td></tr>
            <tr><td>软件名称：</td><td><%= softname %> <%= vername %></td><td>流水号：</td><td><asp:Label ID="lab_sernum" runat="server"></asp:Label></td></tr>
            <tr><td>登记类别：</td><td><%= leibie %></td><td>工作日：</td><td><%= gongzuori %></td></tr>
            <tr><td>官费：</td><td><%= guanfei %></td><td>官费开票：</td><td><%= kaipiao %></td></tr>
            <tr><td>提交日期：</td><td><%= tijiaodata %></td><td>出证日期：</td><td><%= chuzhengdata %></td></tr>
            <tr><td>材料类型：</td><td colspan="3"><%= filename %></td></tr>
            <tr><td>总费用：</td><td><asp:TextBox ID="txt_devaddress0" runat="server"></asp:TextBox></td>
                <td>利润：</td><td><asp:TextBox ID="txt_lirun" runat="server"></asp:TextBox></td></tr>
            <tr><td>开票单位：</td><td colspan="3"><select id="typenum" runat="server"></select></td></tr>
            <tr><td>预付款：</td><td><asp:TextBox ID="txt_yufujin" runat="server"></asp:TextBox></td>
                <td>预付款账户：</td><td><select id="sel_zhanghu" runat="server"></select></td></tr>
            <tr><td>预付日期：</td><td><asp:TextBox ID="txt_yufudate" runat="server"></asp:TextBox></td>
                <td>预付手续费：</td><td><asp:TextBox ID="txt_yufushouxu" runat="server"></asp:TextBox></td></tr>
            <tr><td>预付凭证：</td><td colspan="3"><input type="file" name="yufufile" />
                <span id="img1" runat="server" visible="false"><a href="<%= yufufile %>" target="_blank"><img src="<%= yufufile %>" alt="预付凭证" height="60" /></a></span></td></tr>
            <tr><td>尾款：</td><td><asp:TextBox ID="txt_weikuan" runat="server"></asp:TextBox></td>
                <td>尾款账户：</td><td><select id="sel_zhanghu2" runat="server"></select></td></tr>
            <tr><td>尾款日期：</td><td><asp:TextBox ID="txt_weikuandate" runat="server"></asp:TextBox></td>
                <td>尾款手续费：</td><td><asp:TextBox ID="txt_weikuanfei" runat="server"></asp:TextBox></td></tr>
            <tr><td>尾款凭证：</td><td colspan="3"><input type="file" name="weikuanfile" />
                <span id="img2" runat="server" visible="false"><a href="<%= weikuanfile %>" target="_blank"><img src="<%= weikuanfile %>" alt="尾款凭证" height="60" /></a></span></td></tr>
            <tr><td>打款备注：</td><td colspan="3"><asp:TextBox ID="txt_devaddress3" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
