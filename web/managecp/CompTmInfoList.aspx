<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>商标列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript" src="../js/reginfo.js"></script>
</head>
<body>
    <h3>商标列表</h3>
    <div id="list"></div>
    <script type="text/javascript">
        listTable({ url: 'CompTmInfoListJosn.aspx', target: 'list', perPage: 10, columns: [
            { title: '流水号', field: 'ES_Reginfo_SerialNum' }, { title: '申请人', field: 'ES_Reginfo_CompName' }, { title: '商标名称', field: 'ES_Reginfo_SoftName' },
            { title: '商标类别', field: 'ES_Reginfo_Version' }, { title: '申请号', field: 'ES_Reginfo_ShangBiaoRegNum' }, { title: '提交日期', field: 'Subdate' },
            { title: '审核', render: function (r) { return r.ES_Reginfo_Review == '1' ? '已审核' : '未审核'; } },
            { title: '操作', render: function (r) {
                return '<a href="ShowshangbiaoInfo.aspx?id=' + r.ES_Reginfo_ID + '" target="_blank">详情</a> <a href="AddShangBiaoRegnum.aspx?id=' + r.ES_Reginfo_ID + '">注册号与收文</a>';
            } }] });
    </script>
</body>
</html>
