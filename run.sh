#!/usr/bin/env bash
# ./run.sh start : install what is missing, build, start MariaDB (fresh database), the site and the stand-ins; leave them running
# ./run.sh test  : the same, then run the tests and stop what was started
# ./run.sh stop  : stop what a start left running
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
RUN=$ROOT/.run
DBPORT=3307
FCGIPORT=9000
STUBPORT=8090
export MONO_IOMAP=all

install() {
  local need=()
  command -v mono >/dev/null || need+=(mono-devel)
  command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
  [ -e /usr/lib/mono/4.5/I18N.CJK.dll ] || need+=(libmono-i18n4.0-all)
  [ -e /usr/lib/libgdiplus.so ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
  command -v nginx >/dev/null || need+=(nginx-light)
  command -v mariadbd >/dev/null || need+=(mariadb-server)
  /usr/bin/python3 -c "import aiosmtpd" 2>/dev/null || need+=(python3-aiosmtpd)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
  fi
}

build() {
  dotnet build oa_manage.csproj -nologo -v q -clp:ErrorsOnly
}

start_db() {
  rm -rf db/data
  mkdir -p db/data "$RUN"
  mariadb-install-db --no-defaults --datadir="$ROOT/db/data" --user=root --auth-root-authentication-method=normal >"$RUN/db-install.log" 2>&1
  mariadbd --no-defaults --datadir="$ROOT/db/data" --user=root --port=$DBPORT --bind-address=127.0.0.1 \
    --socket="$RUN/mysql.sock" --pid-file="$RUN/mysql.pid" --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --skip-log-bin >"$RUN/db.log" 2>&1 &
  for _ in $(seq 60); do mariadb --no-defaults -S "$RUN/mysql.sock" -uroot -e "select 1" >/dev/null 2>&1 && break; sleep 1; done
  mariadb --no-defaults -S "$RUN/mysql.sock" -uroot <<SQL
CREATE DATABASE oa_manage CHARACTER SET utf8mb4;
CREATE USER 'oa_manage'@'127.0.0.1' IDENTIFIED BY 'oa_manage';
GRANT ALL ON oa_manage.* TO 'oa_manage'@'127.0.0.1';
SQL
  mariadb --no-defaults -S "$RUN/mysql.sock" -uroot oa_manage < db/schema.sql
}

# SMTP: each message the site sends is kept as a file in .run/mail/new (a Maildir)
start_smtp() {
  rm -rf "$RUN/mail"
  mkdir -p "$RUN"
  /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$RUN/mail" >"$RUN/smtp.log" 2>&1 &
  echo $! >"$RUN/smtp.pid"
  for _ in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null && return 0; sleep 1; done
  echo "the SMTP server did not start; see $RUN/smtp.log" >&2
  return 1
}

start_stubs() {
  mkdir -p "$RUN"
  /usr/bin/python3 stubs/OutsideSites/outside_sites.py $STUBPORT >"$RUN/outside-sites.log" 2>&1 &
  echo $! >"$RUN/outside-sites.pid"
}

start_site() {
  mkdir -p "$RUN" web/upload/{ManageFile,Certificate,Compact,MailTemp,ProfitFile,OriginaFile,Acceptance,ShangBiaoAcceptance,BinkFile,ExpressFile}
  fastcgi-mono-server4 /applications=/:"$ROOT/web/" /socket=tcp:127.0.0.1:$FCGIPORT /printlog=false >"$RUN/fcgi.log" 2>&1 &
  echo $! >"$RUN/fcgi.pid"
  cat >"$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  include /etc/nginx/mime.types;
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fastcgi;
  proxy_temp_path $RUN/nginx-proxy;
  server {
    listen 127.0.0.1:8080;
    root $ROOT/web;
    index login.aspx;
    location ~* \.(aspx|asmx|ashx|axd)(/|\$) {
      fastcgi_pass 127.0.0.1:$FCGIPORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
    location ~* /(bin|obj)/ { deny all; }
    location ~* \.config\$ { deny all; }
  }
}
CONF
  nginx -c "$RUN/nginx.conf"
  for _ in $(seq 120); do
    code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/login.aspx || true)
    [ "$code" = 200 ] && return 0
    sleep 1
  done
  echo "the site did not start; see $RUN/fcgi.log" >&2
  return 1
}

stop() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  [ -f "$RUN/fcgi.pid" ] && kill "$(cat "$RUN/fcgi.pid")" 2>/dev/null || true
  [ -f "$RUN/mysql.pid" ] && kill "$(cat "$RUN/mysql.pid")" 2>/dev/null || true
  [ -f "$RUN/smtp.pid" ] && kill "$(cat "$RUN/smtp.pid")" 2>/dev/null || true
  [ -f "$RUN/outside-sites.pid" ] && kill "$(cat "$RUN/outside-sites.pid")" 2>/dev/null || true
  pkill -f "fastcgi-mono-server4.exe /applications=/:$ROOT/web/" 2>/dev/null || true
  sleep 2
  rm -f "$RUN"/*.pid
}

start() {
  install
  stop
  build
  start_db
  start_smtp
  start_stubs
  start_site
}

run_tests() {
  dotnet build tests/tests.csproj -nologo -v q -clp:ErrorsOnly
  # Mono gives a test AppDomain no config file: run in the runner's domain, with the tests' config as the runner's.
  cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/{xunit.console.exe,xunit.runner.reporters.net452.dll,xunit.runner.utility.net452.dll} tests/bin/
  cp tests/bin/tests.dll.config tests/bin/xunit.console.exe.config
  mono tests/bin/xunit.console.exe tests/bin/tests.dll -noshadow -noappdomain | tee "$RUN/tests.log"
  local total errors failed skipped
  read -r total errors failed skipped <<<"$(grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$RUN/tests.log" | tail -1 | grep -oE "[0-9]+" | tr '\n' ' ')"
  echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
  [ "$failed" = 0 ] && [ "$errors" = 0 ] && [ "$total" -gt 0 ]
}

case "${1:-}" in
  start) start; echo "The site runs at http://127.0.0.1:8080/login.aspx" ;;
  test) start; trap stop EXIT; run_tests ;;
  stop) stop ;;
  *) echo "usage: $0 start|test|stop" >&2; exit 2 ;;
esac
