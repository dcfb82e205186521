<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceReviewFileType" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>材料类型审核</title>
    <script type="text/javascript" src="../js/list.js"></script>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function esc(s) { return encodeURIComponent(s == null ? "" : s); }
        function loadList() {
            var f = { softname: v("softname"), sernum: v("sernum"), dltype: v("dltype"), dlshenhe: v("dlshenhe"), ddlname: v("ddl_name"), statedate: v("statedate"), enddate: v("enddate") };
            var all = f.softname == "" && f.sernum == "" && f.dltype == "0" && f.dlshenhe == "0" && f.ddlname == "" && f.statedate == "" && f.enddate == "";
            listTable({
                url: all ? "FinanceReviewFileTypeJosn.aspx" : "FinanceReviewFileTypeJosn.aspx?type=find&usoftname=" + esc(f.softname) + "&usernum=" + esc(f.sernum) + "&udltype=" + f.dltype
                    + "&udlshenhe=" + f.dlshenhe + "&uddlname=" + esc(f.ddlname) + "&ustatedate=" + esc(f.statedate) + "&uenddate=" + esc(f.enddate),
                target: "list", perPage: 10,
                fields: function () { return { softname: f.softname, sernum: f.sernum, dltype: f.dltype, dlshenhe: f.dlshenhe, ddlname: f.ddlname, statedate: f.statedate, enddate: f.enddate }; },
                columns: [
                    { title: "选择", render: function (r) { return r.ES_Reginfo_FileTypeRewFlag == "1" ? "" : '<input type="checkbox" name="sel" value="' + String(r.ES_Reginfo_SerialNum).replace(/"/g, "") + '" />'; } },
                    { title: "流水号", field: "ES_Reginfo_SerialNum" },
                    { title: "著作权人", field: "ES_Reginfo_CompName" },
                    { title: "软件名称", field: "ES_Reginfo_SoftName" },
                    { title: "提交日期", field: "subdate" },
                    { title: "材料类型", field: "ES_Reginfo_FileType" },
                    { title: "审核", render: function (r) { return r.ES_Reginfo_FileTypeRewFlag == "1" ? "已审核" : "未审核"; } },
                    { title: "业务员", field: "ManageUser_ChinaName" }
                ]
            });
        }
        function approve() {
            var boxes = document.getElementsByName("sel"), list = [];
            for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) list.push(boxes[i].value);
            if (list.length == 0) { alert("请选择要审核的登记！"); return; }
            var x = new XMLHttpRequest();
            x.open("GET", "FinanceReviewFileTypeJosn.aspx?type=upstate&sernum=" + encodeURIComponent(list.join(",")), false);
            x.send(null);
            alert(eval("(" + x.responseText + ")")[0].stateflag);
            loadList();
        }
        window.onload = loadList;
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>材料类型审核</h3>
        <p>软件名称：<input type="text" id="softname" /> 流水号：<input type="text" id="sernum" />
            材料类型：<select id="dltype"><option value="0">全部</option><option value="2">类型2</option><option value="3">类型3</option><option value="4">类型4</option></select>
            审核：<select id="dlshenhe"><option value="0">全部</option><option value="1">已审核</option></select>
            <select id="ddl_name" runat="server"></select>
            提交日期：<input type="text" id="statedate" size="10" /> 至 <input type="text" id="enddate" size="10" />
            <input type="button" value="查询" onclick="loadList()" /></p>
        <div id="list"></div>
        <p><input type="button" value="审核选中的登记" onclick="approve()" /></p>
    </form>
</body>
</html>
