#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:${PORT:-8080}/ : builds site/bin/App.dll if needed, creates
# the database from schema.sql and sample.sql if it is missing, runs fastcgi-mono-server4 behind
# nginx, and stops both on exit.
set -eu
top=$(cd "$(dirname "$0")" && pwd)
site="$top/site"
port=${PORT:-8080}
fcgi=${FCGI_PORT:-$((port + 1000))}
if [ ! -f "$site/bin/App.dll" ] || [ -n "$(find "$top/src" "$top/stubs" "$top/App.csproj" -newer "$site/bin/App.dll" | head -1)" ]; then
  flock /tmp/app-build.lock dotnet build "$top/App.csproj" -nologo -v q >&2
fi
db="$site/App_Data/printcontrol.db"
if [ ! -f "$db" ]; then
  sqlite3 "$db" < "$site/App_Data/schema.sql"
  sqlite3 "$db" < "$site/App_Data/sample.sql"
fi
run=$(mktemp -d /tmp/site-run.XXXXXX)
sed -e "s#@RUN@#$run#g; s#@PORT@#$port#g; s#@FCGI@#$fcgi#g; s#@SITE@#$site#g; s#@USER@#$(id -un)#g" "$top/nginx.conf" > "$run/nginx.conf"
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi /loglevels=Standard > "$run/fastcgi.log" 2>&1 &
mono_pid=$!
nginx -c "$run/nginx.conf" -g 'daemon off;' &
nginx_pid=$!
trap 'kill $mono_pid $nginx_pid 2>/dev/null; wait 2>/dev/null; rm -rf "$run"' EXIT INT TERM
echo "Site: http://127.0.0.1:$port/"
wait
