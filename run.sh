#!/bin/bash
# Starts the program as a user would: builds, lays out run/, starts the cloud stand-in on
# 127.0.0.1:18080 and ValteFen under Mono (in Xvfb when there is no display). The program itself starts the
# database server run/mysql/bin/mysqld.exe (MariaDB, the stand-in for the bundled MySQL).
cd "$(dirname "$0")"
export LANG=zh_CN.UTF-8 MONO_IOMAP=all
dotnet build PelroRen.sln -nologo -v q -clp:ErrorsOnly || exit 1
scripts/layout.sh run || exit 1
pgrep -fx 'mono stubs/CloudServer/bin/Debug/CloudServer.exe' >/dev/null || (mono stubs/CloudServer/bin/Debug/CloudServer.exe >run/cloud.log 2>&1 &)
cd run/ValteFen
export MYSQL_HOME=$PWD/../mysql FONTCONFIG_FILE=$PWD/../../scripts/fonts.conf
if [ -z "$DISPLAY" ]; then
  xvfb-run -a -s "-screen 0 1280x800x24" mono ValteFen.exe "$@"
else
  mono ValteFen.exe "$@"
fi
rc=$?
# the database server the program started stays running after it under Mono: stop it with the program
mariadb-admin --no-defaults --socket="$MYSQL_HOME/mysqld.sock" -uroot shutdown >/dev/null 2>&1
exit $rc
