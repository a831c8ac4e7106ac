#!/usr/bin/env bash
# ./run.sh test        installs and starts what is missing, loads the schema, builds, runs the tests
# ./run.sh start NAME  the same set-up, then loads the cache for the employee NAME and prints the orders
set -euo pipefail
cd "$(dirname "$0")"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

if ! command -v mono >/dev/null || [ ! -x /usr/sbin/mariadbd ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mariadb-server
fi
if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    setsid mysqld_safe </dev/null >/dev/null 2>&1 &
    for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql < db/schema.sql

case "${1:-}" in
    test)
        dotnet build tests/Tests.csproj -c Release
        mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
            tests/bin/Release/net48/Tests.dll -parallel none
        ;;
    start)
        # The SERVER setting, in Mono's file registry: the database host of both connections.
        reg="$HOME/.mono/registry/CurrentUser/software/raldevik/raldevik/1.0.0"
        if ! grep -qs 'name="SERVER"' "$reg/values.xml"; then
            mkdir -p "$reg"
            [ -f "$reg/values.xml" ] || echo '<values></values>' > "$reg/values.xml"
            sed -i 's|</values>|<value name="SERVER" type="string">127.0.0.1</value></values>|' "$reg/values.xml"
        fi
        out=$(dotnet build RaldeVik.csproj -c Release) || { echo "$out"; exit 1; }
        mono bin/Release/net48/RaldeVik.exe "${2:-}"
        ;;
    *)
        echo "usage: ./run.sh test | ./run.sh start NAME" >&2
        exit 2
        ;;
esac
