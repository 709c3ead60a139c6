#!/usr/bin/env bash
# Starts the program on this machine: installs what is missing, builds, creates and fills the
# database abordagem, starts the ERP and chat relay stand-ins, fastcgi-mono-server4 and nginx.
# `bash start.sh stop` ends what it started, by the process ids it recorded in run/.
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd); run=$top/run
stop() {
  for f in "$run"/*.pid; do
    if [ -f "$f" ]; then kill "$(cat "$f")" 2>/dev/null || true; rm -f "$f"; fi
  done
}
if [ "${1:-}" = stop ]; then stop; echo stopped; exit 0; fi
stop
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
command -v nginx >/dev/null || need+=(nginx-light)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
command -v python3 >/dev/null || need+=(python3)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
dotnet build AbordagemWeb.csproj -c Release -o "$run/www/bin" >/dev/null
cp Web.config "$run/www/"
bash db/create.sh abordagem db/schema.sql db/sample.sql
bg() { local name=$1; shift; nohup "$@" >"$run/$name.out" 2>&1 & echo $! >"$run/$name.pid"; }
bg erp python3 stubs/standins.py erp 8091 "$run/erp.jsonl" vendedor segredo /rest/
bg relay python3 stubs/standins.py relay 8092 "$run/relay.jsonl"
bg fastcgi fastcgi-mono-server4 /applications=/:"$run/www" /socket=tcp:127.0.0.1:9000
cat >"$run/nginx.conf" <<NGINX
daemon off; pid $run/nginx.pid.run; error_log $run/nginx-error.log; events {}
http { access_log off; client_body_temp_path $run/tmp; fastcgi_temp_path $run/tmp; proxy_temp_path $run/tmp;
  server { listen 127.0.0.1:8080; root $run/www;
    location / { fastcgi_pass 127.0.0.1:9000; include /etc/nginx/fastcgi_params;
                 fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; } } }
NGINX
mkdir -p "$run/tmp"
bg nginx nginx -c "$run/nginx.conf"
for i in $(seq 1 60); do curl -sf -o /dev/null http://127.0.0.1:8080/signin.aspx && break; sleep 1; done
echo "Sign in at http://127.0.0.1:8080/signin.aspx (user id vendedor, password segredo, company/branch 01), then open:"
echo "http://127.0.0.1:8080/abordagemweb.aspx?000123"
