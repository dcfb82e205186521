// Names of the registration codes shown by the registration lists (managecp/*SoftInfoList*.aspx, CompTmInfoList.aspx).
function html(value) {
    return String(value == null ? '' : value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/"/g, '&quot;').replace(/'/g, '&#39;');
}
function regTypeName(t) {
    return { '1': '软件著作权', '2': '作品著作权', '3': '商标', '4': '专利', '5': '软件产品检测', '6': '软件产品认证', '7': '软件企业认证' }[t] || t;
}
function moneyName(f) {
    return { '0': '未付款', '1': '已付预付款', '2': '已结款', '3': '已审核', '4': '已审核' }[f] || f;
}
function stateName(f) {
    return { '0': '未受理', '1': '受理登记', '2': '撤回', '3': '受理通知', '4': '审查', '5': '领导审批', '6': '制证发证', '7': '已领证', '8': '密码错误', '9': '流水号错误' }[f] || f;
}
