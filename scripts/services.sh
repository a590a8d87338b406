# Stand-in for the machine's services: starts a private MariaDB and the SQL Server stand-in (stubs/SqlServer).
# Meant to be sourced: `. scripts/services.sh`. Every function is idempotent.

ERP_ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
ERP_SETTINGS="${ERP_SETTINGS:-$ERP_ROOT/settings.ini}"
ERP_TMP="${ERP_TMP:-/tmp/erp}"

# setting NAME: the value of NAME in the settings file (last one wins), empty when absent.
setting() {
  awk -v k="$1" '
    /^[ \t]*#/ || index($0, "=") == 0 { next }
    { n = substr($0, 1, index($0, "=") - 1); gsub(/^[ \t]+|[ \t]+$/, "", n)
      if (n == k) { v = substr($0, index($0, "=") + 1); gsub(/^[ \t]+|[ \t\r]+$/, "", v); r = v } }
    END { print r }' "$ERP_SETTINGS"
}

# port_open PORT: true when something accepts TCP connections on 127.0.0.1:PORT.
port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# wait_port PORT SECONDS
wait_port() {
  local i
  for ((i = 0; i < $2 * 5; i++)); do port_open "$1" && return 0; sleep 0.2; done
  echo "nothing answers on port $1" >&2; return 1
}

install_packages() {
  local missing=() p
  command -v mariadbd >/dev/null || missing+=(mariadb-server)
  command -v mcs >/dev/null || missing+=(mono-devel)
  command -v Xvfb >/dev/null || missing+=(xvfb)
  command -v xauth >/dev/null || missing+=(xauth)
  command -v xdg-open >/dev/null || missing+=(xdg-utils)
  for p in mariadb-client fonts-droid-fallback fonts-nanum; do dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p"); done
  [ ${#missing[@]} -eq 0 ] && return 0
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}"
}

mariadb_client() {
  mariadb --no-defaults --protocol=tcp -h 127.0.0.1 -P "$(setting MariaDb.Port)" -u root \
    --default-character-set=utf8mb4 "$@"
}

mariadb_ping() {
  mariadb-admin --no-defaults --protocol=tcp -h 127.0.0.1 -P "$(setting MariaDb.Port)" -u root ping >/dev/null 2>&1
}

start_mariadb() {
  local dir="$ERP_TMP-mariadb" port i
  port="$(setting MariaDb.Port)"
  mariadb_ping && return 0
  mkdir -p "$dir"
  if [ ! -d "$dir/data/mysql" ]; then
    mariadb-install-db --no-defaults --user=root --datadir="$dir/data" --auth-root-authentication-method=normal \
      --skip-test-db >"$dir/install.log" 2>&1 || { cat "$dir/install.log" >&2; return 1; }
  fi
  (setsid mariadbd --no-defaults --user=root --datadir="$dir/data" --socket="$dir/mariadb.sock" \
    --pid-file="$dir/mariadb.pid" --port="$port" --bind-address=127.0.0.1 --skip-name-resolve \
    --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --log-error="$dir/error.log" </dev/null >/dev/null 2>&1 &)
  for ((i = 0; i < 300; i++)); do mariadb_ping && return 0; sleep 0.2; done
  echo "MariaDB did not start, see $dir/error.log" >&2; return 1
}

load_db() { bash "$ERP_ROOT/db/load.sh" "$ERP_SETTINGS"; }

# start_stub NAME OUT [ARGS...]: builds stubs/NAME into OUT when its sources are newer, starts it in the background
# with the settings file and ARGS, and waits until port NAME.Port answers; reuses one that already runs.
start_stub() {
  local name="$1" out="$2" port proj="$ERP_ROOT/stubs/$1" log="$ERP_TMP/${1,,}"
  shift 2
  port="$(setting "$name.Port")"
  port_open "$port" && return 0
  mkdir -p "$ERP_TMP"
  if [ ! -f "$out/$name.dll" ] || [ -n "$(find "$proj" "$ERP_ROOT/stubs/SettingsFile.cs" -name '*.cs' -newer "$out/$name.dll" -o -name '*.csproj' -newer "$out/$name.dll")" ]; then
    dotnet build -c Release -o "$out" "$proj/$name.csproj" >"$log-build.log" 2>&1 || { tail -20 "$log-build.log" >&2; return 1; }
  fi
  (setsid dotnet "$out/$name.dll" "$ERP_SETTINGS" "$@" </dev/null >"$log.log" 2>&1 &)
  wait_port "$port" 30 || { cat "$log.log" >&2; return 1; }
}

start_sqlserver() { start_stub SqlServer "$ERP_TMP/sqlserver"; }

# start_filearchive: the file archive stand-in (stubs/FileArchive) on 127.0.0.1, port FileArchive.Port, files in $ERP_TMP/filearchive.
start_filearchive() { start_stub FileArchive "$ERP_ROOT/bin/FileArchive" "$ERP_TMP/filearchive"; }

# start_posapi3: the PosAPI 3.0 e-receipt stand-in (stubs/PosApi3) on 127.0.0.1, port PosApi3.Port; receipts are kept in memory.
start_posapi3() { start_stub PosApi3 "$ERP_ROOT/bin/PosApi3"; }

# start_epos: the card terminal's local ePOS service stand-in (stubs/EPos) on 127.0.0.1, port EPos.Port.
start_epos() { start_stub EPos "$ERP_ROOT/bin/EPos"; }

# start_taxauthority: the tax authority's stand-in (stubs/TaxAuthority: ITC sign-in and merchant API, data-station login) on 127.0.0.1, port TaxAuthority.Port.
start_taxauthority() { start_stub TaxAuthority "$ERP_ROOT/bin/TaxAuthority"; }

# start_dravonix: the Dravonix web API stand-in (stubs/Dravonix) on 127.0.0.1, port Dravonix.Port; database copies in $ERP_TMP/dravonix.
start_dravonix() { start_stub Dravonix "$ERP_ROOT/bin/Dravonix" "$ERP_TMP/dravonix"; }

# start_emd: the EMD e-prescription stand-in (stubs/Emd) on 127.0.0.1, port Emd.Port; prescriptions and drug list from stubs/Emd/data.json.
start_emd() { start_stub Emd "$ERP_ROOT/bin/Emd" "$ERP_ROOT/stubs/Emd/data.json"; }
