#!/bin/sh
cd "$(dirname "$0")"
python3 stubs/sqlserver.py "${1:-src/App_Data/Grievance.db}" src/App_Data/Grievance.sql &
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
exec nginx -c "$PWD/nginx.conf"
