#!/bin/bash
# Starts the Connect stand-in, the web application (fastcgi-mono-server4) and nginx on 127.0.0.1, then prints the URLs.
# Ports: CONNECT_PORT (8090, as web/web.config's ConnectUrl), FCGI_PORT (9091), HTTP_PORT (8080). Stop with ./stop.sh.
set -e
cd "$(dirname "$0")"
ROOT=$PWD RUN=${CMIS_RUN:-/tmp/cmis-run}
CONNECT_PORT=${CONNECT_PORT:-8090} FCGI_PORT=${FCGI_PORT:-9091} HTTP_PORT=${HTTP_PORT:-8080}
SUDO=""; [ "$(id -u)" = 0 ] || SUDO="sudo"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
command -v nginx >/dev/null || [ -x /usr/sbin/nginx ] || need="$need nginx"
if [ -n "$need" ]; then
  $SUDO apt-get update -qq && DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq $need >/dev/null
fi
dotnet build -v q -nologo stubs/Connect/ConnectStandIn.csproj >/dev/null
mkdir -p "$RUN"
nohup mono stubs/Connect/bin/ConnectStandIn.exe "$CONNECT_PORT" >"$RUN/connect.log" 2>&1 & echo $! >"$RUN/connect.pid"
for i in $(seq 1 30); do grep -q listening "$RUN/connect.log" && break; sleep 1; done
MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:"$ROOT/web" --socket=tcp:127.0.0.1:"$FCGI_PORT" >"$RUN/fastcgi.log" 2>&1 & echo $! >"$RUN/fastcgi.pid"
cat >"$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 1024; }
http {
  access_log off;
  client_max_body_size 100m;
  client_body_temp_path $RUN/client_body;
  fastcgi_temp_path $RUN/fastcgi_temp;
  proxy_temp_path $RUN/proxy_temp;
  uwsgi_temp_path $RUN/uwsgi_temp;
  scgi_temp_path $RUN/scgi_temp;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $ROOT/web;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
/usr/sbin/nginx -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf"
for i in $(seq 1 60); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$HTTP_PORT/Cmis.svc?wsdl" -u x:x || true)
  [ "$code" = 200 ] && break
  sleep 1
done
echo "SOAP service: http://127.0.0.1:$HTTP_PORT/Cmis.svc"
echo "REST service: http://127.0.0.1:$HTTP_PORT/Rest.svc/"
