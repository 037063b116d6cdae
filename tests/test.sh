#!/usr/bin/env bash
# Uses the page over HTTP as a browser does, against the site that "bash run.sh test" starts; seeds and checks its own rows.
B=http://127.0.0.1:8080
P=$B/src/AccountingApplicationList.aspx
J=$(mktemp -d)
pass=0; fail=0
q() { PGPASSWORD=program psql -h 127.0.0.1 -U program program -qtAc "$1"; }
ok() { if "${@:2}"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
is() { [ "$(q "$1")" = "$2" ]; }
row() { tr -d '\n' < $J/page | sed 's/<tr/\n/g' | grep "<td>$1</td>"; }
has() { row $1 | grep -q "$2"; }
lacks() { ! has "$@"; }
field() { grep -o "id=\"$1\" value=\"[^\"]*\"" $J/page | sed 's/.*value="//; s/"$//'; }
post() { curl -s -b $J/jar -c $J/jar -o $J/page "$1" --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" "${@:2}"; }
event() { post $P --data-urlencode "__EVENTTARGET=$1" -d "__EVENTARGUMENT=$2" "${@:3}"; }
refuse() { event "$(row $1 | grep -o "__doPostBack(&#39;[^&]*lbtnRefuse" | sed 's/.*;//')" ''; }
signin() { rm -f $J/jar; curl -s -c $J/jar -o $J/page $B/stubs/Login.aspx; post $B/stubs/Login.aspx -d txtLoginName=$1 -d btnLogin=1; curl -s -b $J/jar -o $J/page $P; }
app() { q "INSERT INTO UserTransaction (UserID, TransactionCategory, TransactionStatus, Amount) VALUES ($U, '$1', '$2', 1) RETURNING TransactionID"; }
for i in {1..90}; do curl -sf -o /dev/null $B/stubs/Login.aspx && break; sleep 1; done

U=$((100000 + RANDOM)); A=admin$U
AID=$(q "INSERT INTO Administrator (LoginName) VALUES ('$A') RETURNING ID")
P1=$(app Payment Pending); P2=$(app Payment Pending); R1=$(app Payment Refused); X=$(app Return Pending)
signin $A
ok "withdraw tab: a Pending payment has its pay link and refuse button" has $P1 "href=\"PayForWithDrawApplication.aspx?TransactionID=$P1\".*__doPostBack"
ok "withdraw tab: other statuses are left out" lacks $R1 .
ok "withdraw tab: returns are left out" lacks $X .
event ddlTransactionStatus '' -d ddlTransactionStatus=Refused
ok "status filter: the Refused payment is listed, both links disabled" has $R1 'aspNetDisabled">支付.*aspNetDisabled">拒绝'
ok "status filter: Pending rows leave" lacks $P1 .

event ddlTransactionStatus '' -d ddlTransactionStatus=Pending
refuse $P1
ok "refuse withdraw: status becomes Refused" is "SELECT TransactionStatus FROM UserTransaction WHERE TransactionID=$P1" Refused
ok "refuse withdraw: the row leaves the Pending list" lacks $P1 .
ok "refuse withdraw: operation logged" is "SELECT count(*) FROM OperationalTransaction WHERE LoginName='$A' AND CreatedBy='$A' AND OperationType='Create' AND OperationResult='拒绝'" 1
ok "refuse withdraw: applicant told" is "SELECT FromID, ToID, MsgCategory, Status FROM Message WHERE Content LIKE '%提款申请 $P1 %'" "$AID|$U|Notify|Unread"

event menuTabs 1
ok "return tab: the Pending return is listed with its pay link" has $X "href=\"PayForPersonalRetunApplication.aspx?TransactionID=$X\".*__doPostBack"
refuse $X
ok "refuse return: status becomes Refused" is "SELECT TransactionStatus FROM UserTransaction WHERE TransactionID=$X" Refused
ok "refuse return: operation logged" is "SELECT count(*) FROM OperationalTransaction WHERE LoginName='$A'" 2
ok "refuse return: applicant told" is "SELECT FromID, ToID, MsgCategory, Status FROM Message WHERE Content LIKE '%退回申请 $X %'" "$AID|$U|Notify|Unread"
event ddlUserPersonalTransactionStatus '' -d ddlUserPersonalTransactionStatus=Refused
ok "return status filter: the refused return is listed, both links disabled" has $X 'aspNetDisabled">支付.*aspNetDisabled">拒绝'

signin nobody$U
n=$(cat App_Data/error.log 2>/dev/null | wc -l)
refuse $P2
ok "refused by no administrator: the page alerts" grep -q "alert('批准提款申请出错" $J/page
ok "refused by no administrator: nothing changes" is "SELECT TransactionStatus, (SELECT count(*) FROM OperationalTransaction WHERE LoginName='nobody$U'), (SELECT count(*) FROM Message WHERE Content LIKE '% $P2 %') FROM UserTransaction WHERE TransactionID=$P2" "Pending|0|0"
ok "refused by no administrator: the error is logged" [ "$(cat App_Data/error.log | wc -l)" -gt "$n" ]

echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
