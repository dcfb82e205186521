// Draws the statistics of GetRegTypeJosn.aspx (getperform, getcompnum, getcompbyid) as plain tables.
// The endpoint leaves an empty slot for a month without data ([5,,3]), so the answer is read with eval.
function statLoad(url, done) {
    var xhr = new XMLHttpRequest();
    xhr.open('GET', url, true);
    xhr.onreadystatechange = function () { if (xhr.readyState == 4 && xhr.status == 200) done(eval('(' + (xhr.responseText || '{}') + ')')); };
    xhr.send(null);
}
function statCell(v) { return '<td>' + (v === undefined || v === null || v === '' ? '0' : String(v).replace(/&/g, '&amp;').replace(/</g, '&lt;')) + '</td>'; }
// rows: [[label, [values...]], ...]; heads: column titles after the first
function statTable(target, first, heads, rows) {
    var out = ['<table border="1" cellspacing="0" cellpadding="3"><tr><th>' + first + '</th>'];
    for (var i = 0; i < heads.length; i++) out.push('<th>' + heads[i] + '</th>');
    out.push('</tr>');
    for (var r = 0; r < rows.length; r++) {
        out.push('<tr><td>' + rows[r][0] + '</td>');
        for (var c = 0; c < heads.length; c++) out.push(statCell((rows[r][1] || [])[c]));
        out.push('</tr>');
    }
    if (rows.length == 0) out.push('<tr><td colspan="' + (heads.length + 1) + '">没有统计数据</td></tr>');
    document.getElementById(target).innerHTML = out.join('') + '</table>';
}
var statMonths = ['1月', '2月', '3月', '4月', '5月', '6月', '7月', '8月', '9月', '10月', '11月', '12月'];
