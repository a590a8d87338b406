#!/usr/bin/env bash
# One command for the whole project.
#   ./run.sh test                                  install what is missing, start the services, build, run the tests
#   ./run.sh start <folder> <class> [field=value]  start the services, build, and open one plug-in class with the Host
#   ./run.sh start 006_part                        the same for a folder that is a program of its own
set -euo pipefail
cd "$(dirname "$0")"
. scripts/services.sh

# services fresh|keep: start what the plug-ins need; the test run loads the database afresh, the start keeps its data.
services() {
  install_packages
  start_mariadb
  if [ "$1" = fresh ] || ! mariadb_client -e "USE \`$(setting SqlServer.Database)\`" 2>/dev/null; then load_db; fi
  start_sqlserver
  if declare -F start_filearchive >/dev/null; then start_filearchive; fi
  if declare -F start_posapi3 >/dev/null; then start_posapi3; fi
  if declare -F start_epos >/dev/null; then start_epos; fi
  start_taxauthority
  if declare -F start_emd >/dev/null; then start_emd; fi
  if declare -F start_dravonix >/dev/null; then start_dravonix; fi
  if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:77
    pgrep -f "Xvfb :77" >/dev/null || { (setsid Xvfb :77 -screen 0 1280x1024x24 </dev/null >/dev/null 2>&1 &); sleep 1; }
  fi
  export MONO_IOMAP=all
}

case "${1:-}" in
  test)
    services fresh
    # Mono's file dialog reopens the last folder it remembers; one that is gone stops it with a message box, so the
    # tests that pick files start without that memory.
    rm -f "$HOME/.mono/mwf_config"
    dotnet build Enterprise.slnx -c Release
    dotnet test tests/Tests.csproj -c Release --no-build
    ;;
  start)
    shift
    services keep
    dotnet build Enterprise.slnx -c Release >/dev/null
    # A folder with a program of its own (006_part) starts directly; a plug-in class starts in the Host.
    if [ $# -eq 1 ] && [ -f "bin/Release/$1.exe" ]; then exec mono "bin/Release/$1.exe"; fi
    exec mono bin/Release/Host.exe "$@"
    ;;
  *)
    echo "usage: ./run.sh test | ./run.sh start <folder> <class> [field=value ...]" >&2
    exit 2
    ;;
esac
