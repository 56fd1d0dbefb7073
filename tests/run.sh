# Starts the site as the README does and drives it with curl.
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & mono=$!
nginx -p "$PWD" -c nginx.conf & web=$!
u=http://127.0.0.1:8080/
pass=0 fail=0
t() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
has() { for f; do echo "$b" | grep -q "$f" || return 1; done; }
b=$(curl -sI --retry 60 --retry-delay 2 --retry-connrefused ${u}TimeSheet.aspx)
t 'visitor is sent to sign in' 'has "Location: /ExecutiveLogin.aspx"'
b=$(curl -s -d hdftxtDate=2026-12-01 -d hdfWorkItemID=42 ${u}TimeSheet.aspx)
t 'posted fields are kept' 'has hdftxtDate.*2026-12-01 hdfWorkItemID.*42'
b=$(curl -s -d hdftxtDate=2026-12-01 -d hdfWorkItemID= ${u}TimeSheet.aspx)
t 'empty field stays empty' 'has "hdfWorkItemID\" />"'
kill $mono $web
echo "$pass passed, $fail failed"
[ $fail = 0 ]
