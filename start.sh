#!/bin/bash
# Builds and serves the application on http://127.0.0.1:8080: fastcgi-mono-server4 behind nginx.
set -e
cd "$(dirname "$0")"
dotnet build src
[ -f src/App_Data/SimplePm.db ] || sqlite3 src/App_Data/SimplePm.db < src/App_Data/SimplePm.sql
mkdir -p /tmp/simple_pm
fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p /tmp/simple_pm/ -c $PWD/nginx.conf
