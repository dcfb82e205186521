<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_CompSoftInfoList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>我的登记</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript" src="../js/reginfo.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>我的登记</h3>
        <p>著作权人：<input type="text" id="title" />
            名称：<input type="text" id="softname" />
            流水号：<input type="text" id="liushui" /></p>
        <p>下证日期：<asp:TextBox ID="txt_statedate" runat="server" Width="90"></asp:TextBox>
            领证日期：<asp:TextBox ID="txt_getcerdate" runat="server" Width="90"></asp:TextBox>
            审核：<select id="rewinfo"><option value="3">全部</option><option value="0">未审核</option><option value="1">已审核</option></select>
            款项：<select id="payinfo"><option value="4">全部</option><option value="0">未付款</option><option value="1">已付预付款</option><option value="2">已结款</option><option value="3">已审核</option></select>
            状态：<select id="certype"><option value="10">全部</option><option value="0">未受理</option><option value="1">受理登记</option><option value="2">撤回</option><option value="3">受理通知</option><option value="4">审查</option><option value="5">领导审批</option><option value="6">制证发证</option><option value="7">已领证</option></select>
            <input type="button" value="查询" onclick="find();" /></p>
        <div id="list"></div>
    </form>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value; }
        function filters() {
            return { title: v('title'), softname: v('softname'), liushui: v('liushui'), cerdate: v('txt_statedate'), getcerdate: v('txt_getcerdate'),
                rewinfo: v('rewinfo'), payinfo: v('payinfo'), certype: v('certype') };
        }
        function invoice(sernum) {
            var xhr = new XMLHttpRequest();
            xhr.open('POST', 'CompSoftInfoListJosn.aspx?type=findpyflag&sernum=' + encodeURIComponent(sernum), true);
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                if (JSON.parse(xhr.responseText)[0].stateflag == '0') alert('还没有录入开票单位的打款信息，不能申请发票！');
                else location.href = 'AddReceiptInfo.aspx?regsernum=' + encodeURIComponent(sernum);
            };
            xhr.send('');
        }
        function upstate(sernum) {
            var xhr = new XMLHttpRequest();
            xhr.open('GET', 'GetRegTypeJosn.aspx?type=upstate&sernum=' + encodeURIComponent(sernum), true);
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                alert(JSON.parse(xhr.responseText)[0].stateflag);
                list.reload();
            };
            xhr.send(null);
        }
        var columns = [
            { title: '流水号', field: 'ES_Reginfo_SerialNum' }, { title: '著作权人', field: 'ES_Reginfo_CompName' }, { title: '名称', field: 'ES_Reginfo_SoftName' },
            { title: '类型', render: function (r) { return regTypeName(r.ES_Reginfo_Type); } },
            { title: '提交日期', field: 'Subdate' }, { title: '下证日期', field: 'Cerdate' }, { title: '领证日期', field: 'GetCerdate' },
            { title: '证书号/注册号', field: 'ES_Reginfo_CertificateNo' },
            { title: '审核', render: function (r) { return r.ES_Reginfo_Review == '1' ? '已审核' : '未审核'; } },
            { title: '款项', render: function (r) { return moneyName(r.ES_Reginfo_MoneyFlag); } },
            { title: '状态', render: function (r) { return stateName(r.ES_Reginfo_TestifyFlag); } },
            { title: '操作', render: function (r) {
                var id = r.ES_Reginfo_ID, sn = html(r.ES_Reginfo_SerialNum);
                var a = r.ES_Reginfo_Type == '3'
                    ? '<a href="ShowshangbiaoInfo.aspx?id=' + id + '" target="_blank">详情</a> <a href="AddShangBiaoRegnum.aspx?id=' + id + '">商标号</a>'
                    : '<a href="ShowSoftInfo.aspx?id=' + id + '" target="_blank">详情</a> <a href="AddCertificate.aspx?id=' + id + '">证书</a>';
                return a + ' <a href="AddSoftMoney.aspx?id=' + id + '">缴费</a> <a href="NewEditComp.aspx?id=' + id + '" target="_blank">修改申请</a>'
                    + ' <a href="javascript:void(0)" onclick="invoice(\'' + sn + '\')">申请发票</a> <a href="stateselect.aspx?sernum=' + encodeURIComponent(r.ES_Reginfo_SerialNum) + '" target="_blank">查询状态</a>'
                    + ' <a href="javascript:void(0)" onclick="upstate(\'' + sn + '\')">更新状态</a>';
            } }];
        function find() {
            var f = filters(), q = [];
            for (var k in f) q.push('u' + k + '=' + encodeURIComponent(f[k]));
            list = listTable({ url: 'CompSoftInfoListJosn.aspx?type=find&' + q.join('&'), target: 'list', perPage: 10, fields: filters, columns: columns });
        }
        var list = listTable({ url: 'CompSoftInfoListJosn.aspx', target: 'list', perPage: 10, columns: columns });
    </script>
</body>
</html>
