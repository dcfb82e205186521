<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>客户的登记</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript" src="../js/reginfo.js"></script>
</head>
<body>
    <h3>客户的登记</h3>
    <p>著作权人：<input type="text" id="title" />
        名称：<input type="text" id="softname" />
        流水号：<input type="text" id="liushui" />
        审核：<select id="rewinfo"><option value="3">全部</option><option value="0">未审核</option><option value="1">已审核</option></select>
        款项：<select id="payinfo"><option value="4">全部</option><option value="0">未付款</option><option value="1">已付预付款</option><option value="2">已结款</option><option value="3">已审核</option></select>
        <input type="button" value="查询" onclick="find();" /></p>
    <div id="list"></div>
    <script type="text/javascript">
        var compid = (/[?&]compid=(\d+)/.exec(location.search) || [0, 0])[1];
        function v(id) { return document.getElementById(id).value; }
        function filters() {
            return { title: v('title'), softname: v('softname'), liushui: v('liushui'), cerdate: '', getcerdate: '', rewinfo: v('rewinfo'), payinfo: v('payinfo'), certype: '10' };
        }
        var columns = [
            { title: '流水号', field: 'ES_Reginfo_SerialNum' }, { title: '客户', field: 'Company_Name' }, { title: '著作权人', field: 'ES_Reginfo_CompName' },
            { title: '名称', field: 'ES_Reginfo_SoftName' }, { title: '类型', render: function (r) { return regTypeName(r.ES_Reginfo_Type); } },
            { title: '提交日期', field: 'SubDate' }, { title: '下证日期', field: 'CerDate' },
            { title: '审核', render: function (r) { return r.ES_Reginfo_Review == '1' ? '已审核' : '未审核'; } },
            { title: '款项', render: function (r) { return moneyName(r.ES_Reginfo_MoneyFlag); } },
            { title: '状态', render: function (r) { return stateName(r.ES_Reginfo_TestifyFlag); } },
            { title: '操作', render: function (r) {
                return r.ES_Reginfo_Type == '3' ? '<a href="ShowshangbiaoInfo.aspx?id=' + r.ES_Reginfo_ID + '" target="_blank">详情</a>'
                    : '<a href="ShowSoftInfo.aspx?id=' + r.ES_Reginfo_ID + '" target="_blank">详情</a>';
            } }];
        function find() {
            var f = filters(), q = [];
            for (var k in f) q.push('u' + k + '=' + encodeURIComponent(f[k]));
            listTable({ url: 'CompSoftInfoListByIDJosn.aspx?type=find&id=' + compid + '&' + q.join('&'), target: 'list', perPage: 10, fields: filters, columns: columns });
        }
        listTable({ url: 'CompSoftInfoListByIDJosn.aspx?type=all&id=' + compid, target: 'list', perPage: 10, columns: columns });
    </script>
</body>
</html>
