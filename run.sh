#!/usr/bin/env bash
# Builds FileDown and serves it at http://127.0.0.1:8080/Handle.ashx
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 --applications=/:src --socket=tcp:127.0.0.1:9000 &
exec nginx -c "$PWD/nginx.conf"
