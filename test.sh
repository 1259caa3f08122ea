#!/usr/bin/env bash
# Starts the site through run.sh and checks /Handle.ashx
cd "$(dirname "$0")"
setsid ./run.sh >/tmp/filedown.log 2>&1 & pid=$!
trap 'kill -- -$pid' EXIT
pdf="src/Resources/CLR via CSharp 3rd edition.pdf" url=http://127.0.0.1:8080/Handle.ashx
pass=0 fail=0
check() { if "$@"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $*"; fi; }
curl -s --retry 60 --retry-all-errors --retry-delay 2 "$url" -o /tmp/filedown.out
check cmp /tmp/filedown.out "$pdf"
mv "$pdf" /tmp/filedown.pdf
check [ "$(curl -s "$url" | head -c 6)" = Error: ]
mv /tmp/filedown.pdf "$pdf"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
