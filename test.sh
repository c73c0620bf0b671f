#!/bin/bash
# 测试：新建 exam.db，后台启动网站（start.sh 会编译），等它应答，运行 dotnet test，再停止网站
cd "$(dirname "$0")" || exit 1
rm -f src/App_Data/exam.db
set -m
./start.sh &
pid=$!
for i in $(seq 300); do
    curl -sf -o /dev/null -m 60 http://127.0.0.1:8080/User/Questions/ExamGuide.aspx && break
    sleep 1
done
dotnet test tests
rc=$?
kill -- -$pid
exit $rc
