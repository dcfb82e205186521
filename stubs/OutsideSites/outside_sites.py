#!/usr/bin/env python3
"""Stands in for the outside sites the pages fetch and parse, answering from records.json on one port:
- the copyright office's registry (www.ccopyright.com.cn): cpcc/ZRegisterAction.do (artwork search), cpcc/RRegisterAction.do
  (software search), index.php (software notice query: the listing page gives a session cookie, the query needs it);
- its applicants' site (apply.ccopyright.com.cn): user/login.do (gives a session cookie), user/loginsucc.do,
  cmswebuser/getStatus.do (a registration's status, for the logged-in account only);
- the trademark office (sbcx.saic.gov.cn:9080): tmois/wsztcx_getListByRegNum.xhtml, tmois/wsztcx_getStatesByRegInt.xhtml.
Written from the callers (getinfo/, customerinfo/findsoftjosn, managecp/stateselect, GetRegTypeJosn, AddTrademarkInfo): the
paths, fields, encodings and HTML shapes their substrings and regular expressions read.
Usage: outside_sites.py [port]   (default 8090, on 127.0.0.1)"""
import html
import json
import os
import secrets
import sys
from http.cookies import SimpleCookie
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote_to_bytes, urlsplit

DATA = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "records.json"), encoding="utf-8"))
SESSIONS = {}  # cookie value -> loginId (applicants' site) or "" (registry notice query)
HOME_TITLE = "中国版权保护中心"  # the title the callers take for "no such flow number"


def text(raw):
    """A query or form value: percent-decoded bytes, read as UTF-8 (what the site sends here) or else as GB2312."""
    b = unquote_to_bytes(raw.replace("+", " "))
    try:
        return b.decode("utf-8")
    except UnicodeDecodeError:
        return b.decode("gb18030", "replace")


def fields(qs):
    out = {}
    for part in qs.split("&"):
        if part:
            k, _, v = part.partition("=")
            out[text(k)] = text(v)
    return out


def e(v):
    return html.escape(str(v), quote=False)


def number(v, default):
    try:
        return int(v)
    except (TypeError, ValueError):
        return default


def page_of(rows, q, default_count):
    """Paging by curPage (from 1) and count."""
    count = max(number(q.get("count"), default_count), 1)
    cur = max(number(q.get("curPage"), 1), 1)
    pages = max((len(rows) + count - 1) // count, 1)
    return rows[(cur - 1) * count:cur * count], cur, pages


def search_form(action, q, names):
    cells = "".join('<td>%s<input name="%s" value="%s"/></td>' % (label, n, e(q.get(n, ""))) for n, label in names)
    return '<form name="listForm" method="get" action="%s"><table class="search"><tr>%s</tr></table>\n' % (action, cells)


def artwork_list(q):
    # getcerinfojson reads the rows from the first </table> in the form up to the pager cell, 7 cells a row.
    rows = [r for r in DATA["artwork"] if q.get("sql_opusName", "") in r["name"] and q.get("sql_regnum", "") in r["regnum"]
            and q.get("sql_obligee", "") in r["owner"]]
    rows.sort(key=lambda r: (r["regdate"], r["regnum"]), reverse=True)  # newest first
    shown, cur, pages = page_of(rows, q, 10)
    body = search_form("ZRegisterAction.do", q, [("sql_opusName", "作品名称"), ("sql_regnum", "登记号"), ("sql_obligee", "著作权人")])
    body += "<table class=\"list\"><tr><th>登记号</th><th>登记日期</th><th>作品名称</th><th>作品类别</th><th>著作权人</th><th>创作完成日期</th><th>首次发表日期</th></tr>\n"
    for r in shown:
        body += "<tr>" + "".join("<td>%s</td>" % e(r[k]) for k in ("regnum", "regdate", "name", "type", "owner", "finished", "published")) + "</tr>\n"
    body += '<tr><td width="100%%" colspan="4" class="datacell" align="right">共%d条 第%d/%d页</td></tr></table>\n</form>' % (len(rows), cur, pages)
    return "作品登记信息查询", body


def software_list(q):
    # getsoftinfojson and findsoftjosn read the rows from the first to the last </table> in the form, 8 cells a row.
    rows = [r for r in DATA["software"] if q.get("sql_regnum", "") in r["regnum"] and q.get("sql_author", "") in r["owner"]]
    rows.sort(key=lambda r: (r["regdate"], r["regnum"]), reverse=True)
    shown, cur, pages = page_of(rows, q, 10)
    body = search_form("RRegisterAction.do", q, [("sql_regnum", "登记号"), ("sql_author", "著作权人")])
    body += "<table class=\"list\"><tr><th>登记号</th><th>分类号</th><th>软件全称</th><th>软件简称</th><th>版本号</th><th>著作权人</th><th>首次发表日期</th><th>登记日期</th></tr>\n"
    for r in shown:
        body += "<tr>" + "".join("<td>%s</td>" % e(r[k]) for k in ("regnum", "category", "name", "short", "version", "owner", "published", "regdate")) + "</tr>\n"
    body += "</table>\n<div class=\"pager\">共%d条 第%d/%d页</div>\n</form>" % (len(rows), cur, pages)
    return "软件登记信息查询", body


def doc(title, body):
    return "<html><head><title>%s</title></head><body>\n%s\n</body></html>" % (title, body)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers the callers' "Expect: 100-continue" on a POST

    def parse_request(self):
        ok = BaseHTTPRequestHandler.parse_request(self)
        self.command = self.command.upper()  # the callers send "get" and "Post"
        return ok

    def log_message(self, fmt, *args):
        sys.stderr.write("%s\n" % (fmt % args))

    def send(self, body, charset="gb2312", cookie=None):
        data = body.encode("gb18030" if charset == "gb2312" else charset)
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=" + charset)
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        if cookie:
            self.send_header("Set-Cookie", cookie + "; Path=/")
        self.end_headers()
        self.wfile.write(data)

    def session(self, name):
        c = SimpleCookie(self.headers.get("Cookie", ""))
        return SESSIONS.get(c[name].value) if name in c else None

    def do_GET(self, form=None):
        u = urlsplit(self.path)
        q = fields(u.query)
        if form:
            q.update(form)
        path = u.path
        if path == "/cpcc/ZRegisterAction.do":
            return self.send(doc(*artwork_list(q)))
        if path == "/cpcc/RRegisterAction.do":
            return self.send(doc(*software_list(q)))
        if path == "/index.php":
            return self.notice_query(q)
        if path == "/user/login.do":
            return self.login(q)
        if path == "/user/loginsucc.do":
            who = self.session("JSESSIONID")
            return self.send(doc(HOME_TITLE, "<div>%s</div>" % ("欢迎您，" + e(who) if who else "请先登录")), "utf-8")
        if path == "/cmswebuser/getStatus.do":
            return self.status(q)
        if path.startswith("/tmois/"):
            return self.trademark(path[len("/tmois/"):], q)
        self.send_error(404)

    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        # The applicants' site gets its form as GB2312 bytes, unencoded.
        form = {}
        for part in raw.decode("gb18030", "replace").split("&"):
            if part:
                k, _, v = part.partition("=")
                form[k] = text(v) if "%" in v else v
        self.do_GET(form)

    def notice_query(self, q):
        if q.get("method") == "softwareList":
            token = secrets.token_hex(8)
            SESSIONS[token] = ""
            return self.send(doc("软件登记公告查询", "<p>输入登记号与验证码查询</p>"), "utf-8", "PHPSESSID=" + token)
        if self.session("PHPSESSID") is None:
            return self.send("<p>会话已过期，请刷新查询页面</p>", "utf-8")
        if not q.get("Vcode"):
            return self.send("<p>请输入验证码</p>", "utf-8")
        num = q.get("registerNumber", "")
        rows = [r for r in DATA["software"] if num and num in r["regnum"]]
        if not rows:
            return self.send("<p>没有查到登记号为 %s 的软件</p>" % e(num), "utf-8")
        out = "<table><tr><th>登记号</th><th>软件全称</th><th>版本号</th><th>著作权人</th><th>登记日期</th></tr>"
        for r in rows:
            out += "<tr>" + "".join("<td>%s</td>" % e(r[k]) for k in ("regnum", "name", "version", "owner", "regdate")) + "</tr>"
        self.send(out + "</table>", "utf-8")

    def login(self, q):
        # The callers read the text from the first <div> to </form> (in this machine's default encoding, UTF-8) and
        # take "用户名或密码不正确，请重新登录" for a failed login.
        acct = [a for a in DATA["accounts"] if a["loginId"] == q.get("loginId") and a["password"] == q.get("password")]
        if not acct:
            return self.send(doc(HOME_TITLE, '<form name="loginForm" method="post" action="login.do"><div>\n用户名或密码不正确，请重新登录<br/>\n</form></div>'), "utf-8")
        token = secrets.token_hex(8)
        SESSIONS[token] = acct[0]["loginId"]
        body = '<form name="succForm" method="post" action="loginsucc.do"><div>登录成功<br/>\n<input type="hidden" name="ID" value="%s"/></form></div>' % e(acct[0]["loginId"])
        self.send(doc(HOME_TITLE, body), "utf-8", "JSESSIONID=" + token)

    def status(self, q):
        # Read as GB2312. A flow number this account does not own (or no login) gives the site's home page; otherwise
        # the first table's rows are the steps so far, the third cell from the end being the current one.
        who = self.session("JSESSIONID")
        flow = [f for f in DATA["flows"] if who and f["flownumber"] == q.get("flownumber") and f["loginId"] == who]
        if not flow:
            return self.send(doc(HOME_TITLE, '<div>请登录后查询</div>'))
        rows = "".join("<tr><td>%s</td><td>%s</td><td>%s</td><td>%s</td></tr>" % (e(flow[0]["flownumber"]), e(s), e(d), "")
                       for s, d in flow[0]["steps"])
        self.send(doc("登记状态查询", "<table><tr><th>流水号</th><th>办理环节</th><th>日期</th><th>备注</th></tr>%s</table>" % rows))

    def trademark(self, name, q):
        # The caller keeps what lies from the first <CENTER> to the last </CENTER> and drops the <a ...> tags.
        tm = [t for t in DATA["trademarks"] if t["regnum"] == q.get("regNum")]
        if name == "wsztcx_getListByRegNum.xhtml":
            rows = "".join('<tr><td><a href="wsztcx_getStatesByRegInt.xhtml?regNum=%s&amp;intcls=%s">%s</a></td><td>%s</td><td>%s</td><td>%s</td><td>%s</td></tr>'
                           % (e(t["regnum"]), e(t["intcls"]), e(t["regnum"]), e(t["intcls"]), e(t["name"]), e(t["owner"]), e(t["applydate"])) for t in tm)
            table = "<table><tr><th>注册号</th><th>国际分类</th><th>商标</th><th>申请人</th><th>申请日期</th></tr>%s</table>" % rows
        elif name == "wsztcx_getStatesByRegInt.xhtml":
            tm = [t for t in tm if t["intcls"] == q.get("intcls")]
            rows = "".join("<tr><td>%s</td><td>%s</td></tr>" % (e(d), e(s)) for t in tm for d, s in t["states"])
            table = "<table><tr><th>日期</th><th>商标流程</th></tr>%s</table>" % rows
        else:
            return self.send_error(404)
        found = table if tm else "没有查到注册号为 %s 的商标" % e(q.get("regNum", ""))
        self.send(doc("商标状态查询", "<CENTER><h3>商标状态查询</h3></CENTER>\n<CENTER>%s</CENTER>" % found), "utf-8")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8090
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
