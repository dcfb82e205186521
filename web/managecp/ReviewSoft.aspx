<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" Inherits="managecp_ReviewSoft" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>审核登记</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function get(url, done) {
            var xhr = new XMLHttpRequest();
            xhr.open("GET", "GetRegTypeJosn.aspx?" + url, true);
            xhr.onreadystatechange = function () { if (xhr.readyState == 4 && xhr.status == 200) done(JSON.parse(xhr.responseText || "[]")); };
            xhr.send(null);
        }
        function fill(sel, rows, value, text, selected) {
            sel.options.length = 0;
            for (var i = 0; i < rows.length; i++) {
                sel.options.add(new Option(rows[i][text], rows[i][value]));
                if (rows[i][value] == selected) sel.selectedIndex = i;
            }
        }
        function loadTypes() {
            get("type=reg", function (rows) { fill($("typenum"), rows, "ES_RegTypeID", "ES_RegTypeName", $("txt_gettypenum").value); loadCont(false); });
        }
        function loadCont(changed) {
            if ($("typenum").value == "") return;
            get("type=regcon&id=" + $("typenum").value, function (rows) {
                fill($("selecttype"), rows, "ES_RegCont_ID", "ES_RegCont_Name", $("txt_getselecttype").value);
                if (changed) loadFee();
                loadSpeed(changed);
            });
        }
        function loadFee() {
            if ($("selecttype").value == "") return;
            get("type=feiyong&id=" + $("selecttype").value, function (rows) { if (rows.length > 0) $("txt_devaddress3").value = rows[0].ES_RegCont_Price; });
        }
        function loadSpeed(changed) {
            if ($("selecttype").value == "") { $("gongzuori").options.length = 0; return; }
            get("type=gongzuori&id=" + $("selecttype").value, function (rows) {
                fill($("gongzuori"), rows, "SpeedReg_ID", "SpeedReg_Name", $("txt_getgongzuori").value);
                if (changed) loadDate();
            });
        }
        function loadDate() {
            if ($("gongzuori").value == "" || $("txt_establish").value == "") return;
            get("type=getweeking&id=" + $("gongzuori").value, function (w) {
                get("type=getnewdate&weeking=" + w[0].weeking + "&starday=" + $("txt_establish").value, function (d) { $("txt_chuzheng").value = d[0].newdd; });
            });
        }
        function checktxt() {
            $("txt_typenum").value = $("typenum").value;
            $("txt_selecttype").value = $("selecttype").value;
            $("txt_gongzuori").value = $("gongzuori").value;
            if ($("txt_typenum").value == "" || $("txt_selecttype").value == "" || $("txt_gongzuori").value == "") { alert("请选择登记类型、登记类别和工作日！"); return false; }
            if ($("txt_establish").value == "" || $("txt_chuzheng").value == "") { alert("请填写提交日期！"); return false; }
            if (isNaN(parseFloat($("txt_devaddress3").value))) { alert("官费必须是数字！"); return false; }
            return true;
        }
    </script>
</head>
<body onload="loadTypes();">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>审核登记</h3>
        <input type="hidden" id="txt_gettypenum" runat="server" /><input type="hidden" id="txt_getselecttype" runat="server" /><input type="hidden" id="txt_getgongzuori" runat="server" />
        <input type="hidden" id="txt_typenum" runat="server" /><input type="hidden" id="txt_selecttype" runat="server" /><input type="hidden" id="txt_gongzuori" runat="server" />
        <asp:Label ID="lab_url" runat="server" style="display:none"></asp:Label>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>著作权人：</td><td><asp:TextBox ID="txt_devaddress0" runat="server" Width="300"></asp:TextBox></td></tr>
            <tr><td>登记类型：</td><td><select id="typenum" onchange="loadCont(true);"></select></td></tr>
            <tr><td>登记类别：</td><td><select id="selecttype" runat="server" onchange="loadFee();loadSpeed(true);"></select></td></tr>
            <tr><td>工作日：</td><td><select id="gongzuori" runat="server" onchange="loadDate();"></select></td></tr>
            <tr><td>名称：</td><td><asp:TextBox ID="txt_devaddress1" runat="server" Width="300"></asp:TextBox></td></tr>
            <tr><td>版本号（软件）：</td><td><asp:TextBox ID="txt_devaddress5" runat="server"></asp:TextBox></td></tr>
            <tr><td>作品类别（作品）：</td><td><asp:DropDownList ID="zuopin" runat="server">
                <asp:ListItem>文字作品</asp:ListItem><asp:ListItem>音乐作品</asp:ListItem><asp:ListItem>美术作品</asp:ListItem><asp:ListItem>摄影作品</asp:ListItem>
                <asp:ListItem>电影作品</asp:ListItem><asp:ListItem>图形作品</asp:ListItem><asp:ListItem>其他作品</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>商标类别（商标）：</td><td><asp:DropDownList ID="ddl_shangbiaotype" runat="server">
                <asp:ListItem>商品商标</asp:ListItem><asp:ListItem>服务商标</asp:ListItem><asp:ListItem>集体商标</asp:ListItem><asp:ListItem>证明商标</asp:ListItem></asp:DropDownList>
                商品/服务项目：<asp:TextBox ID="txt_tmcount" runat="server" Width="200"></asp:TextBox>
                <asp:Image ID="img_Tm" runat="server" Visible="false" Width="120" /></td></tr>
            <tr><td>流水号：</td><td><asp:TextBox ID="txt_devaddress2" runat="server"></asp:TextBox></td></tr>
            <tr><td>官费：</td><td><asp:TextBox ID="txt_devaddress3" runat="server"></asp:TextBox></td></tr>
            <tr><td>官费发票抬头：</td><td><asp:TextBox ID="txt_devaddress4" runat="server" Width="300"></asp:TextBox></td></tr>
            <tr><td>提交日期：</td><td><asp:TextBox ID="txt_establish" runat="server" onchange="loadDate();"></asp:TextBox></td></tr>
            <tr><td>出证日期：</td><td><asp:TextBox ID="txt_chuzheng" runat="server"></asp:TextBox>（按工作日与法定节假日计算）</td></tr>
            <tr><td>附件类别：</td><td><select id="filetype" runat="server"></select></td></tr>
            <tr><td>受理通知书：</td><td><input type="file" name="File1" /> <a href="<%: shoulifile %>" target="_blank">查看已上传</a></td></tr>
            <tr><td>官费发票：</td><td><input type="file" name="File2" /></td></tr>
            <tr><td>证书：</td><td><input type="file" name="File3" /></td></tr>
            <tr><td>商标图样：</td><td><input type="file" name="File4" /></td></tr>
            <tr><td>审核意见：</td><td><asp:TextBox ID="txt_cont" runat="server" TextMode="MultiLine" Rows="3" Width="300"></asp:TextBox><br />（填写意见时，上面修改的资料一并保存）</td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="审核通过" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
