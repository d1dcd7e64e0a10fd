#!/usr/bin/env bash
# Loads tests/data.sql into a fresh database, runs start.sh, checks pages.
cd "$(dirname "$0")/.."
service mariadb start
mysql < db/schema.sql && mysql pos < tests/data.sql || exit 1
install -D /dev/null src/Resources/Shop/MenuImage/1.png
setsid bash start.sh &
trap "kill -- -$!" EXIT
url=http://127.0.0.1:8080/listMenuItem.aspx
curl -s --retry 90 --retry-delay 2 --retry-connrefused $url >/dev/null
pass=0 fail=0

# check NAME QUERY TEXT...: the page, cells split by | and status after #, holds each TEXT, none after !
check() {
    local page=$(curl -s -w "#%{http_code}" "$url$2" | sed 's|</t[dh]><t[dh]>|\||g') text ok=1
    for text in "${@:3}"; do
        [[ $text == !* && $page == *"${text:1}"* || $text != !* && $page != *"$text"* ]] && ok=0
    done
    ((ok)) && pass=$((pass + 1)) || { fail=$((fail + 1)); echo "FAILED: $1"; }
}

check "plain page" "" ">Menu Items<" "Image|Code|Name|Department|Group|Product Level|Price" "C1|Item 1|Mains|Food|Regular|10.00<"
check "page 1" "" '"?page=2">Next' "!Previous" 'src="Resources/Shop/MenuImage/1.png"' "!2.png"
check "deptId and productLevelId" "?deptId=2&productLevelId=2" "Item 30|Coffee|Drinks|Large|<" "!|Item 2|" "!|Item 27|"
check "no item" "?deptId=9" ">No menu item found.<" "!Next"
check "groupId" "?groupId=2" "|Item 26|" "!|Item 25|"
check "page 2" "?deptId=1&page=2" "|Item 21|" "!|Item 20|" '"?deptId=1&page=1">Previous' "!Next"
check "page=x" "?page=x" FormatException "#500"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
