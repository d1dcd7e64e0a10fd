#!/usr/bin/env bash
# Serves http://127.0.0.1:8080/listMenuItem.aspx
cd "$(dirname "$0")"
service mariadb start
mysql -e "USE pos" 2>/dev/null || mysql < db/schema.sql
dotnet build src -o src/bin || exit 1
(cd src && MONO_IOMAP=all exec fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000) &
exec nginx -c "$PWD/nginx.conf"
