<%@ Page Language="C#" AutoEventWireup="true" Inherits="express_experesslist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>快递单列表</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        var options = {
            url: "experesslistjson.aspx?type=all", target: "list", perPage: 10, fields: function () { return {}; },
            columns: [
                { title: "编号", field: "Express_ID" },
                { title: "快递类型", render: function (row) { return row.Express_Type == "1" ? "横版快递单" : "竖版快递单"; } },
                { title: "快递单号", field: "Express_Number" },
                { title: "业务人员", field: "ManageUser_ChinaName" },
                { title: "添加日期", field: "AddDate" },
                { title: "使用日期", field: "useDate" },
                { title: "扫描件", render: function (row) {
                    return row.Express_FileImg ? '<a href="<%= System.Configuration.ConfigurationManager.AppSettings["ExpressFile"] %>' + encodeURI(row.Express_FileImg) + '" target="_blank">查看</a>' : "";
                } },
                { title: "操作", render: function (row) { return '<a href="addexpresslist.aspx?id=' + parseInt(row.Express_ID, 10) + '">修改</a>'; } }
            ]
        };
        var list;
        function value(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function search() {
            var type = value("exptype"), num = value("expnum"), user = value("ddl_name");
            options.url = "experesslistjson.aspx?type=find&uexptype=" + type + "&uexpnum=" + encodeURIComponent(num) + "&uuserid=" + user;
            options.fields = function () { return { exptype: type, expnum: encodeURIComponent(num), userid: user }; };
            list.reload();
        }
        window.onload = function () { list = listTable(options); };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>快递单列表</h3>
        <p>业务人员：<asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            快递类型：<select id="exptype"><option value="0">全部</option><option value="1">横版快递单</option><option value="2">竖版快递单</option></select>
            快递单号：<input type="text" id="expnum" />
            <input type="button" value="查询" onclick="search()" />
            <a href="addexpresslist.aspx">添加快递单号</a></p>
        <div id="list"></div>
    </form>
</body>
</html>
