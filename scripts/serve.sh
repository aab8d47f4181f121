#!/usr/bin/env bash
# Serves a built site folder with fastcgi-mono-server4 behind nginx until stopped.
# Usage: scripts/serve.sh [SITE_DIR] ; PORT (default 8080) sets the port, FCGI_PORT (PORT + 1)
# the loopback port between nginx and Mono.
set -euo pipefail
site=$(cd "${1:-$(dirname "$0")/../001_SyleTo/src/SyleTo/Menu/Installation}" && pwd)
port=${PORT:-8080}
fcgi=${FCGI_PORT:-$((port + 1))}
run=$(mktemp -d /tmp/dorrotia-serve.XXXXXX)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT INT TERM
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
daemon off;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$port;
    root $site;
    index Default.aspx;
    location / {
      fastcgi_index Default.aspx;
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
# The control and Main take the bin folder from the assembly's code base less "file:/", a path
# relative to /; MONO_IOMAP lets the code's backslash paths stand.
(cd / && MONO_IOMAP=all exec fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi /loglevels=Standard) &
nginx -c "$run/nginx.conf" &
echo "Serving $site on http://127.0.0.1:$port/"
wait -n
