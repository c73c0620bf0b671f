#!/bin/sh
# 编译类库，没有数据库时从 exam.sql 建库，然后在 http://127.0.0.1:8080/ 提供网站（前台运行）
cd "$(dirname "$0")" || exit 1
dotnet build EvreTix -v q -nologo || exit 1
[ -f src/App_Data/exam.db ] || sqlite3 src/App_Data/exam.db < src/App_Data/exam.sql || exit 1
fastcgi-mono-server4 /applications=/:"$PWD/src/" /socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT INT TERM
nginx -p "$PWD" -c nginx.conf
