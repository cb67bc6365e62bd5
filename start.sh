#!/usr/bin/env bash
# Serves the site on http://localhost:8080.
set -e
cd "$(dirname "$0")"
service mariadb start
mysql < src/App_Data/schema.sql
dotnet build Program.csproj -o src/bin
nginx -p "$PWD" -c nginx.conf &
fastcgi-mono-server4 /applications=/:src/ /socket=tcp:127.0.0.1:9000 &
wait
