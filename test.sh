#!/bin/bash
# Builds the solution and runs every test project under Mono, against a throwaway MariaDB.
# Prints the closing line "N passed, N failed, N skipped".
cd "$(dirname "$0")"
export LANG=zh_CN.UTF-8 MONO_IOMAP=all DOTNET_CLI_UI_LANGUAGE=en VSLANG=1033 FONTCONFIG_FILE=$PWD/scripts/fonts.conf
dotnet build PelroRen.sln -nologo -v q -clp:ErrorsOnly || exit 1
D=$(mktemp -d /tmp/pelroren-test.XXXX); P=${TEST_DB_PORT:-3317}
scripts/mariadb.sh start "$D" "$P" || { cat "$D"/*.log; exit 1; }
export TEST_DB_CONN="Server=127.0.0.1;Port=$P;Database=light_store;Uid=root;Pwd=;CharSet=utf8mb4;SslMode=None"
[ -x scripts/cups.sh ] && scripts/cups.sh
# the cloud stand-in, for the jobs that talk to the chain's cloud
CP=${TEST_CLOUD_PORT:-18090}
mono stubs/CloudServer/bin/Debug/CloudServer.exe --port "$CP" >"$D/cloud.log" 2>&1 &
CLOUD_PID=$!
export TEST_CLOUD_URL="http://127.0.0.1:$CP/"
# one project at a time; a test host that crashes or hangs (Mono under X, now and then) gets one
# more run, a failed test does not
rc=0; : >"$D/test.log"
for p in tests/*/*.Tests.csproj; do
  for try in 1 2; do
    timeout 900 xvfb-run -a dotnet test "$p" --no-build -nologo 2>&1 | tee "$D/one.log"
    r=${PIPESTATUS[0]}
    { [ $r = 124 ] || grep -q "Test Run Aborted" "$D/one.log"; } && [ $try = 1 ] || break
    echo "test host crashed or hung: $p runs again"
  done
  cat "$D/one.log" >>"$D/test.log"; [ $r = 0 ] || rc=$r
done
scripts/mariadb.sh stop "$D"
kill $CLOUD_PID 2>/dev/null
sed -n -E 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 \1 \3/p' "$D/test.log" |
  awk '{p+=$1; f+=$2; s+=$3} END {printf "%d passed, %d failed, %d skipped\n", p, f, s}'
exit $rc
