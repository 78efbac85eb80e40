#!/bin/bash
# Lays out the run folder the program expects, shared by ./run.sh and the tests:
#   RUN/mysql/bin/mysqld.exe   a copy of MariaDB's server (the stand-in for the bundled MySQL), configured by
#                              RUN/mysql/my.cnf (read through MYSQL_HOME), data in RUN/mysql/data with light_store
#   RUN/canyinBackup/          downloads; TrialData.zip made from PelroRen/TrialData/*.xml
#   RUN/ValteFen/              the built program with its settings files, MyUpdate.exe and UnZip.exe
# Usage: scripts/layout.sh RUN [PORT]
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$(mkdir -p "$1" && cd "$1" && pwd); P=${2:-3306}
M=$RUN/mysql
mkdir -p "$M/bin" "$RUN/canyinBackup" "$RUN/ValteFen"
cp "$(command -v mariadbd)" "$M/bin/mysqld.exe"
cat >"$M/my.cnf" <<CNF
[mysqld]
datadir=$M/data
socket=$M/mysqld.sock
pid-file=$M/mysqld.pid
port=$P
bind-address=127.0.0.1
user=root
sql_mode=NO_ENGINE_SUBSTITUTION
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
version=$(mariadbd --version | grep -oE "[0-9]+\.[0-9]+\.[0-9]+" | head -1)-MySQL
CNF
if [ ! -d "$M/data/mysql" ]; then
  mariadb-install-db --no-defaults --user=root --datadir="$M/data" --skip-test-db --auth-root-authentication-method=normal >"$M/install.log" 2>&1
  MYSQL_HOME=$M "$M/bin/mysqld.exe" --skip-networking >"$M/first-start.log" 2>&1 &
  for i in $(seq 1 60); do mariadb-admin --no-defaults --socket="$M/mysqld.sock" -uroot ping >/dev/null 2>&1 && break; sleep 0.5; done
  mariadb --no-defaults --socket="$M/mysqld.sock" -uroot -e "CREATE DATABASE light_store DEFAULT CHARACTER SET utf8mb4;"
  mariadb --no-defaults --socket="$M/mysqld.sock" -uroot light_store <"$ROOT/database/light_store.sql"
  mariadb-admin --no-defaults --socket="$M/mysqld.sock" -uroot shutdown
fi
if [ -d "$ROOT/PelroRen/TrialData" ]; then
  rm -f "$RUN/canyinBackup/TrialData.zip"
  (cd "$ROOT/PelroRen/TrialData" && python3 -c "import zipfile,glob,sys; z=zipfile.ZipFile(sys.argv[1],'w',zipfile.ZIP_DEFLATED); [z.write(f) for f in sorted(glob.glob('*.xml'))]" "$RUN/canyinBackup/TrialData.zip")
fi
# the installer's registry key that the updater records each version in (Mono keeps it under /etc/mono/registry):
# the shipped version 5.0.3, sequence 55, when no install made it
csharp -e 'var p = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\{PELTERIX-STORE-44A2-9D07-2DD617F2B1BA}";
  if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(p) == null) { var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(p);
  k.SetValue("DisplayVersion", "5.0.3"); k.SetValue("VersionNum", "55"); k.Close(); }'
for d in PelroRen/bin/Debug MyUpdate/bin/Debug stubs/UnZip/bin/Debug; do
  [ -d "$ROOT/$d" ] && cp -r "$ROOT/$d/." "$RUN/ValteFen/"
done
exit 0
