# Starts the site as the README does and drives it with curl.
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & mono=$!
nginx -p "$PWD" -c nginx.conf & web=$!
u=http://127.0.0.1:8080/
pass=0 fail=0
t() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
has() { for f; do echo "$b" | grep -q "$f" || return 1; done; }
c() { curl -s -c jar -b jar "$@"; }
b=$(curl -sI --retry 60 --retry-delay 2 --retry-connrefused ${u}TimeSheet.aspx)
t 'visitor is sent to sign in' 'has "Location: /ExecutiveLogin.aspx"'
b=$(curl -s -d hdftxtDate=2026-12-01 -d hdfWorkItemID=42 ${u}TimeSheet.aspx)
t 'posted fields are kept' 'has hdftxtDate.*2026-12-01 hdfWorkItemID.*42'
form=$(c ${u}ExecutiveLogin.aspx | grep -o '__[A-Z]*" value="[^"]*' | sed 's/" value="/=/;s/^/--data-urlencode /')
login() { b=$(c -i $form -d txtUserName=jsmith -d txtPassword=$1 -d btnLogin=x ${u}ExecutiveLogin.aspx); }
login wrong
t 'wrong password is refused' 'has "Wrong user name" && ! has AUTH='
login timesheet
t 'right password signs in' 'has "Location: /TimeSheet.aspx" && has "Set-Cookie: .*AUTH="'
b=$(c -d hdftxtDate=2026-12-01 -d hdfWorkItemID= ${u}TimeSheet.aspx)
t 'signed-in page has the executive' 'has hdfUserName.*jsmith hdfExecutive_id.*7 TokenRights.*RW hdfAppMode.*Live hdftxtDate.*2026-12-01'
t 'empty field stays empty' 'has "hdfWorkItemID\" />"'
kill $mono $web; rm jar
echo "$pass passed, $fail failed"
[ $fail = 0 ]
