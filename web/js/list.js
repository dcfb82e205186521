// Draws a list whose rows come from a JSON endpoint (the site's "Josn" pages):
// POST current=0 (with the filter fields) answers the row count; POST current=N&perPage=M answers the rows.
// listTable({ url: 'XJosn.aspx?type=all', target: 'list', perPage: 10, fields: function () { return { name: '…' }; },
//             columns: [{ title: '名称', field: 'Company_Name' }, { title: '操作', render: function (row) { return '<a …>'; } }] })
function listTable(options) {
    var perPage = options.perPage || 10;
    var state = { page: 1, count: 0 };

    function encode(data) {
        var parts = [];
        for (var k in data) { if (data.hasOwnProperty(k)) parts.push(encodeURIComponent(k) + '=' + encodeURIComponent(data[k])); }
        return parts.join('&');
    }
    function post(data, done) {
        var fields = options.fields ? options.fields() : {};
        for (var k in data) { if (data.hasOwnProperty(k)) fields[k] = data[k]; }
        var xhr = new XMLHttpRequest();
        xhr.open('POST', options.url, true);
        xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
        xhr.onreadystatechange = function () { if (xhr.readyState == 4) done(xhr.responseText); };
        xhr.send(encode(fields));
    }
    function parse(text) {
        text = text.replace(/^\s+|\s+$/g, '');
        if (text == '') return [];
        try { return JSON.parse(text); } catch (e) { return eval('(' + text + ')'); }
    }
    function html(value) {
        return String(value == null ? '' : value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;');
    }
    function draw(rows) {
        var pages = Math.max(1, Math.ceil(state.count / perPage));
        var out = ['<table border="1" cellspacing="0" cellpadding="3" class="list"><tr>'];
        for (var c = 0; c < options.columns.length; c++) out.push('<th>' + options.columns[c].title + '</th>');
        out.push('</tr>');
        for (var r = 0; r < rows.length; r++) {
            out.push('<tr>');
            for (var c2 = 0; c2 < options.columns.length; c2++) {
                var col = options.columns[c2];
                out.push('<td>' + (col.render ? col.render(rows[r], r) : html(rows[r][col.field])) + '</td>');
            }
            out.push('</tr>');
        }
        out.push('</table><p class="pager">共 ' + state.count + ' 条 第 ' + state.page + '/' + pages + ' 页 ');
        if (state.page > 1) out.push('<a href="javascript:void(0)" data-page="1">首页</a> <a href="javascript:void(0)" data-page="' + (state.page - 1) + '">上一页</a> ');
        if (state.page < pages) out.push('<a href="javascript:void(0)" data-page="' + (state.page + 1) + '">下一页</a> <a href="javascript:void(0)" data-page="' + pages + '">尾页</a>');
        out.push('</p>');
        var target = document.getElementById(options.target);
        target.innerHTML = out.join('');
        var links = target.getElementsByTagName('a');
        for (var i = 0; i < links.length; i++) {
            if (links[i].getAttribute('data-page')) links[i].onclick = function () { show(parseInt(this.getAttribute('data-page'), 10)); };
        }
    }
    function show(page) {
        state.page = page;
        post({ current: page, perPage: perPage }, function (text) { draw(parse(text)); });
    }
    function reload() {
        post({ current: 0 }, function (text) {
            state.count = parseInt(text, 10) || 0;
            if (state.count == 0) draw([]); else show(1);
        });
    }
    reload();
    return { reload: reload, show: show };
}
