#!/usr/bin/env bash
# Pays as user 7 and as a visitor.
cd "$(dirname "$0")"
setsid ./start.sh > start.log 2>&1 &
trap 'service mariadb stop; kill -- -$!' EXIT
until curl -sf localhost:8080/SignIn.aspx; do kill -0 $! || exit; sleep 1; done
pass=0 fail=0
check() { if "$@" > /dev/null; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $*"; fi; }
count() { mysql -N Program -e "SELECT COUNT(*) FROM Orders $1"; }
curl -s -c jar.log 'localhost:8080/SignIn.aspx?user=7'
form=$(curl -s -b jar.log 'localhost:8080/Pay.aspx?orderAmount=12.345')
check grep 'orderAmount" value="1234"' <<< "$form"
check grep -x 1 <<< "$(count "WHERE UserID = 7 AND OrderNo = '$(grep -oP 'orderNo" value="\K\d+' <<< "$form")'")"
check grep "signMessage：$(grep -oP 'signMsg" value="\K\w+' <<< "$form")$" src/App_Data/error.log
n=$(count)
check [ "$(curl -s localhost:8080/Pay.aspx)$(count)" = "请登录！$n" ]
echo "$pass passed, $fail failed"
[ $fail = 0 ]
