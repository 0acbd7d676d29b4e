#!/usr/bin/env bash
# The exiter's job: run under Mono, it closes every process named node or firefox and no other.
# It runs inside a PID namespace of its own, so that only the stand-ins started here are touched.
exe="$(cd "$(dirname "$0")/.." && pwd)/src/bin/Debug/net48/exiter.exe"
exec unshare --pid --fork --mount-proc bash -s "$exe" <<'TEST'
dir=$(mktemp -d)
for name in node firefox other; do cp /bin/sleep "$dir/$name"; done
"$dir/node" 30 & node_one=$!
"$dir/node" 30 & node_two=$!
"$dir/firefox" 30 & firefox=$!
"$dir/other" 30 & other=$!
mono "$1"
passed=0 failed=0
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
check "the other process still runs" "grep -q ') [^Z]' /proc/$other/stat"
kill $other
for pid in $node_one $node_two $firefox; do
    wait $pid
    check "process $pid is closed by SIGTERM" "[ $? -eq 143 ]"
done
rm -r "$dir"
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
TEST
