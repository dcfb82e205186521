<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记审核简表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript" src="../js/reginfo.js"></script>
</head>
<body>
    <h3>登记审核简表</h3>
    <p>著作权人：<input type="text" id="title" />
        流水号：<input type="text" id="liushui" />
        业务员编号：<input type="text" id="yname" value="0" size="4" />
        审核：<select id="rewinfo"><option value="3">全部</option><option value="0">未审核</option><option value="1">已审核</option></select>
        费减：<select id="feeflg"><option value="2">全部</option><option value="0">无费减</option><option value="1">有费减</option></select>
        状态：<select id="stateflag"><option value="10">全部</option><option value="0">未受理</option><option value="1">受理登记</option><option value="2">撤回</option><option value="3">受理通知</option><option value="4">审查</option><option value="5">领导审批</option><option value="6">制证发证</option><option value="7">已领证</option></select>
        <input type="button" value="查询" onclick="find();" /></p>
    <div id="list"></div>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value; }
        function filters() {
            return { title: v('title'), liushui: v('liushui'), rewinfo: v('rewinfo'), feeflg: v('feeflg'), stateflag: v('stateflag'), yname: v('yname') || '0' };
        }
        var columns = [
            { title: '流水号', field: 'ES_Reginfo_SerialNum' }, { title: '著作权人', field: 'ES_Reginfo_CompName' }, { title: '名称', field: 'ES_Reginfo_SoftName' },
            { title: '业务员', field: 'ManageUser_ChinaName' }, { title: '提交日期', field: 'SubDate' },
            { title: '审核', render: function (r) { return r.ES_Reginfo_Review == '1' ? '已审核' : '<span style="color:red">未审核</span>'; } },
            { title: '状态', render: function (r) { return stateName(r.ES_Reginfo_TestifyFlag); } },
            { title: '操作', render: function (r) {
                return '<a href="ReviewSoft.aspx?id=' + r.ES_Reginfo_ID + '">审核</a> <a href="ShowSoftInfo.aspx?id=' + r.ES_Reginfo_ID + '" target="_blank">详情</a>';
            } }];
        function find() {
            var f = filters(), q = [];
            for (var k in f) q.push('u' + k + '=' + encodeURIComponent(f[k]));
            listTable({ url: 'SelReviewSoftInfoListJosn.aspx?type=find&' + q.join('&'), target: 'list', perPage: 10, fields: filters, columns: columns });
        }
        listTable({ url: 'SelReviewSoftInfoListJosn.aspx?type=all', target: 'list', perPage: 10, columns: columns });
    </script>
</body>
</html>
