#!/bin/bash
# Stops what ./start.sh started.
RUN=${CMIS_RUN:-/tmp/cmis-run}
[ -f "$RUN/nginx.pid" ] && /usr/sbin/nginx -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf" -s stop
for p in fastcgi connect; do
  [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null
  rm -f "$RUN/$p.pid"
done
true
