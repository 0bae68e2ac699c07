# 启动与停止的公共部分（由 scripts/start 与 scripts/test 引用）
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=/tmp/dravidex
PG="Host=127.0.0.1;Username=dravidex;Password=dravidex;Database=dravidex"
export PGPASSWORD=dravidex
mkdir -p "$RUN"

install_missing() {
    local need=()
    command -v mono >/dev/null && command -v mcs >/dev/null || need+=(mono-devel)
    command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
    command -v nginx >/dev/null || need+=(nginx-light)
    [ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
    [ -x /usr/lib/postgresql/15/bin/postgres ] || need+=(postgresql-15)
    if [ ${#need[@]} -gt 0 ]; then
        apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
    fi
}

build() {
    dotnet build "$ROOT/src/DRAVIDEX.csproj" -nologo -v q
    dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -nologo -v q -o "$RUN/sqlserver"
}

wait_port() {
    for _ in $(seq 1 120); do
        (echo >"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.5
    done
    echo "port $1 did not open" >&2; return 1
}

# $1 = fresh：删掉旧库重新建
start_all() {
    pg_lsclusters -h | grep -q '^15 *main' || pg_createcluster 15 main
    pg_ctlcluster 15 main start 2>/dev/null || true
    wait_port 5432
    su postgres -c "psql -qtAc \"select 1 from pg_roles where rolname='dravidex'\"" | grep -q 1 \
        || su postgres -c "psql -qc \"create role dravidex login superuser password 'dravidex'\""
    [ "${1:-}" = fresh ] && su postgres -c "dropdb --if-exists dravidex"
    local created=
    su postgres -c "psql -qtAc \"select 1 from pg_database where datname='dravidex'\"" | grep -q 1 \
        || { su postgres -c "createdb -O dravidex dravidex"; created=1; }
    dotnet "$RUN/sqlserver/SqlServer.dll" 1433 "$PG" >"$RUN/sqlserver.log" 2>&1 &
    echo $! >"$RUN/sqlserver.pid"
    wait_port 1433
    [ -n "$created" ] && psql -q -h 127.0.0.1 -U dravidex -d dravidex -v ON_ERROR_STOP=1 -f "$ROOT/db/schema.sql" -f "$ROOT/db/seed.sql"
    (cd "$ROOT/src" && exec fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 >"$RUN/mono.log" 2>&1) &
    echo $! >"$RUN/mono.pid"
    mkdir -p "$RUN/nginx-body" "$RUN/nginx-fastcgi"
    nginx -p "$ROOT/" -c conf/nginx.conf
    wait_port 8080
    wait_port 9000
}

stop_all() {
    local pid
    for p in nginx mono sqlserver; do
        pid=$(cat "$RUN/$p.pid" 2>/dev/null) || continue
        pkill -P "$pid" 2>/dev/null || true
        kill "$pid" 2>/dev/null || true
        rm -f "$RUN/$p.pid"
    done
    pkill -f "fastcgi-mono-server4.exe /applications=/:$ROOT/src" 2>/dev/null || true
}
