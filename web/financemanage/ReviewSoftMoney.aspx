<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_ReviewSoftMoney" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>审核款项</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function v(id) { return $(id).value.replace(/^\s+|\s+$/g, ""); }
        function get(url) { var x = new XMLHttpRequest(); x.open("GET", url, false); x.send(null); return x.responseText; }
        function pick(i) {
            window.open("FinanceSelectBinkInfo.aspx?row=" + i + "&binkdate=" + encodeURIComponent(v("txt_binkdate" + i)) + "&acctype=" + ($("sel_type" + i).value || "0"), "_blank", "width=760,height=500,scrollbars=yes");
        }
        function setBink(i, id, left) { $("txt_key" + i).value = id; $("txt_Sprice" + i).value = left; $("left" + i).value = left; }
        function checktxt() {
            if (v("txt_devaddress0") == "" || isNaN(v("txt_devaddress0"))) { alert("请输入总费用（数字）！"); return false; }
            if (v("txt_lirun") == "" || isNaN(v("txt_lirun"))) { alert("请输入利润（数字）！"); return false; }
            if (v("txt_devaddress3") == "") { alert("请输入打款备注！"); return false; }
            var used = [];
            for (var i = 1; i <= 9; i++) {
                if (v("txt_Sprice" + i) != "" && !/^\d+$/.test(v("txt_Sprice" + i))) { alert("第" + i + "行分配金额请输入整数！"); return false; }
                if (v("txt_key" + i) != "" && v("txt_Sprice" + i) != "" && v("txt_Sprice" + i) == v("left" + i)) used.push(v("txt_key" + i));
            }
            if (used.length > 0) get("GetAllInfoJosn.aspx?type=upend&endid=" + used.join(","));
            return true;
        }
        window.onload = function () {
            var now = new Date();
            $("sel_year").value = now.getFullYear();
            $("lirunyue").value = now.getMonth() + 1;
            var rows = eval("(" + get("GetAllInfoJosn.aspx?type=getmoney&compid=" + (/[?&]id=(\d+)/.exec(location.search) || [0, 0])[1]) + ")"), out = [];
            for (var i = 0; i < rows.length; i++)
                out.push("<tr><td>" + rows[i].ES_PlayMoney_Bank_RegInfo_BinkID + "</td><td>" + rows[i].ES_PlayMoney_BankDate + "</td><td>" + rows[i].Account_ShowName
                    + "</td><td>" + rows[i].ES_PlayMoney_BankNum + "</td><td>" + rows[i].ES_PlayMoney_Bank_RegInfo_UseValue + "</td></tr>");
            $("allot").innerHTML = out.length == 0 ? "无" : "<table border='1' cellspacing='0' cellpadding='3'><tr><th>进账单号</th><th>到账日期</th><th>账户</th><th>到账金额</th><th>分配金额</th></tr>" + out.join("") + "</table>";
        };
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>审核款项</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>代理公司：</td><td><%= dailiname %></td><td>著作权人：</td><td><%= compname %></td></tr>
            <tr><td>软件名称：</td><td><%= softname %> <%= vername %></td><td>流水号：</td><td><asp:Label ID="lab_sernum" runat="server"></asp:Label></td></tr>
            <tr><td>登记类别：</td><td><%= leibie %></td><td>工作日：</td><td><%= gongzuori %>（加急费 <%= feiyonger %>）</td></tr>
            <tr><td>官费：</td><td><%= guanfei %></td><td>官费开票：</td><td><%= kaipiao %></td></tr>
            <tr><td>材料类型：</td><td><%= filename %>（<%= fileprice %>）</td><td>业务员：</td><td><%= username %></td></tr>
            <tr><td>提交日期：</td><td><%= tijiaodata %></td><td>出证日期：</td><td><%= chuzhengdata %></td></tr>
            <tr><td>总费用：</td><td><asp:TextBox ID="txt_devaddress0" runat="server"></asp:TextBox></td>
                <td>利润：</td><td><asp:TextBox ID="txt_lirun" runat="server"></asp:TextBox> <span id="sysmoney" runat="server"></span></td></tr>
            <tr><td>开票单位：</td><td colspan="3"><select id="typenum" runat="server"></select></td></tr>
            <tr><td>预付款：</td><td><asp:TextBox ID="txt_yufujin" runat="server"></asp:TextBox> <span id="name" runat="server"></span></td>
                <td>预付款账户：</td><td><select id="sel_zhanghu" runat="server"></select> <span id="vname" runat="server"></span></td></tr>
            <tr><td>预付日期：</td><td><asp:TextBox ID="txt_yufudate" runat="server"></asp:TextBox></td>
                <td>预付手续费：</td><td><asp:TextBox ID="txt_yufushouxu" runat="server"></asp:TextBox></td></tr>
            <tr><td>预付凭证：</td><td colspan="3"><input type="file" id="File1" runat="server" />
                <span id="img1" runat="server" visible="false"><a href="<%= yufufile %>" target="_blank"><img src="<%= yufufile %>" alt="预付凭证" height="60" /></a></span></td></tr>
            <tr><td>尾款：</td><td><asp:TextBox ID="txt_weikuan" runat="server"></asp:TextBox> <span id="weikuanjin" runat="server"></span></td>
                <td>尾款账户：</td><td><select id="sel_zhanghu2" runat="server"></select> <span id="weikuanhu" runat="server"></span></td></tr>
            <tr><td>尾款日期：</td><td><asp:TextBox ID="txt_weikuandate" runat="server"></asp:TextBox></td>
                <td>尾款手续费：</td><td><asp:TextBox ID="txt_weikuanfei" runat="server"></asp:TextBox></td></tr>
            <tr><td>尾款凭证：</td><td colspan="3"><input type="file" id="File2" runat="server" />
                <span id="img2" runat="server" visible="false"><a href="<%= weikuanfile %>" target="_blank"><img src="<%= weikuanfile %>" alt="尾款凭证" height="60" /></a></span></td></tr>
            <tr><td>打款备注：</td><td colspan="3"><asp:TextBox ID="txt_devaddress3" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox></td></tr>
            <tr><td>审核意见：</td><td colspan="3"><asp:TextBox ID="txt_review" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox></td></tr>
            <tr><td>利润计入：</td><td colspan="3"><select id="sel_year" runat="server"><option value="2015">2015</option><option value="2016">2016</option><option value="2017">2017</option><option value="2018">2018</option><option value="2019">2019</option><option value="2020">2020</option><option value="2021">2021</option><option value="2022">2022</option><option value="2023">2023</option><option value="2024">2024</option><option value="2025">2025</option><option value="2026">2026</option><option value="2027">2027</option><option value="2028">2028</option><option value="2029">2029</option><option value="2030">2030</option></select>年 <select id="lirunyue" runat="server"><option value="1">1月</option><option value="2">2月</option><option value="3">3月</option><option value="4">4月</option><option value="5">5月</option><option value="6">6月</option><option value="7">7月</option><option value="8">8月</option><option value="9">9月</option><option value="10">10月</option><option value="11">11月</option><option value="12">12月</option></select></td></tr>
        </table>
        <h4>已分配的银行进账</h4>
        <div id="allot"></div>
        <h4>分配银行进账</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>行</th><th>到账日期</th><th>收款账户</th><th></th><th>进账单号</th><th>分配金额</th></tr>
            <tr><td>1</td><td><asp:TextBox ID="txt_binkdate1" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type1" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(1)" /></td><td><asp:TextBox ID="txt_key1" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice1" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left1" /></td></tr>
            <tr><td>2</td><td><asp:TextBox ID="txt_binkdate2" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type2" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(2)" /></td><td><asp:TextBox ID="txt_key2" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice2" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left2" /></td></tr>
            <tr><td>3</td><td><asp:TextBox ID="txt_binkdate3" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type3" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(3)" /></td><td><asp:TextBox ID="txt_key3" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice3" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left3" /></td></tr>
            <tr><td>4</td><td><asp:TextBox ID="txt_binkdate4" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type4" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(4)" /></td><td><asp:TextBox ID="txt_key4" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice4" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left4" /></td></tr>
            <tr><td>5</td><td><asp:TextBox ID="txt_binkdate5" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type5" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(5)" /></td><td><asp:TextBox ID="txt_key5" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice5" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left5" /></td></tr>
            <tr><td>6</td><td><asp:TextBox ID="txt_binkdate6" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type6" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(6)" /></td><td><asp:TextBox ID="txt_key6" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice6" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left6" /></td></tr>
            <tr><td>7</td><td><asp:TextBox ID="txt_binkdate7" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type7" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(7)" /></td><td><asp:TextBox ID="txt_key7" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice7" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left7" /></td></tr>
            <tr><td>8</td><td><asp:TextBox ID="txt_binkdate8" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type8" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(8)" /></td><td><asp:TextBox ID="txt_key8" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice8" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left8" /></td></tr>
            <tr><td>9</td><td><asp:TextBox ID="txt_binkdate9" runat="server" Width="90"></asp:TextBox></td><td><select id="sel_type9" runat="server"></select></td><td><input type="button" value="选择" onclick="pick(9)" /></td><td><asp:TextBox ID="txt_key9" runat="server" Width="60"></asp:TextBox></td><td><asp:TextBox ID="txt_Sprice9" runat="server" Width="80"></asp:TextBox><input type="hidden" id="left9" /></td></tr>
        </table>
        <asp:Label ID="lab_url" runat="server" Visible="False"></asp:Label>
        <p><asp:Button ID="Button1" runat="server" Text="审核" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
