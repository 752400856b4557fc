#!/bin/bash
# Starts one program: ./run.sh charge|manage|middleware|dbconfig
# Builds when needed, puts Config.ini and the SQLite database beside the executables, runs it under Mono.
cd "$(dirname "$0")"
case "$1" in
  charge) exe=Park_charge.exe ;;
  manage) exe=Park_manage.exe ;;
  middleware) exe=Park_middleWare.exe ;;
  dbconfig) exe=数据库管理.exe ;;
  *) echo "usage: ./run.sh charge|manage|middleware|dbconfig"; exit 2 ;;
esac
[ -f "bin/$exe" ] && [ -f bin/SqlServer.exe ] || ./build.sh || exit 1
[ -f bin/Config.ini ] || cp setup/Config.ini bin/Config.ini
[ -f bin/SQLite_Park_DB.db ] || python3 -c "import sqlite3,sys; c=sqlite3.connect(sys.argv[1]); c.executescript(open(sys.argv[2],encoding='utf-8').read()); c.commit()" bin/SQLite_Park_DB.db setup/SQLite_Park_DB.sql || exit 1
export MONO_IOMAP=all MONO_PATH="$PWD/bin"  # a program started by another one (数据库管理.exe) finds the libraries beside it
# [Database] selects SQL Server on this machine (SQLType 1, DBHost 127.0.0.1[,port]): its stand-in (stubs/SqlServer) serves
# the SQLite database, started in the background when nothing listens on that port yet
db() { sed -n '/^\[Database\]/,/^\[/s/^'"$1"'=//p' bin/Config.ini | tr -d '\r ' | head -1; }
host=$(db DBHost); port=1433; [ "${host#*,}" != "$host" ] && port=${host#*,}
if [ "$(db SQLType)" != 2 ] && [[ "${host%%,*}" =~ ^(127\.0\.0\.1|localhost)$ ]] && ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  nohup mono bin/SqlServer.exe >>bin/SqlServer.log 2>&1 &
  for i in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
fi
if [ -z "$DISPLAY" ]; then exec xvfb-run -a mono "bin/$exe"; else exec mono "bin/$exe"; fi
