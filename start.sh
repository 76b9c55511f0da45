#!/usr/bin/env bash
# Starts the SQL Server stand-in on the database script, the FastCGI server and nginx; Ctrl-C stops all three.
cd "$(dirname "$0")"
DB=${DB:-Site/App_Data/Haber.db}
dotnet build -v q stubs/SqlServer -o stubs/SqlServer/bin/out > /dev/null || exit 1
trap exit INT TERM
trap 'kill $(jobs -p) 2> /dev/null' EXIT
dotnet stubs/SqlServer/bin/out/SqlServer.dll 14330 "$DB" Site/App_Data/Haber.sql &
fastcgi-mono-server4 /applications=/:"$PWD/Site" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf &
echo "http://127.0.0.1:8080/Default.aspx"
wait
