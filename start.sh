#!/usr/bin/env bash
# Starts the program: the stand-in tracking server (stubs/TavlServer) with its data file on a free
# loopback port, then tavl.exe under Mono pointed at that server; the server stops when tavl.exe
# exits. Arguments go to tavl.exe (e.g. /user:demo@demo /password:demo /lang:en).
set -eo pipefail
cd "$(dirname "$0")"
root=$(pwd)

# The output folder of a project (see Directory.Build.props).
out() {
  if [ -n "$TAVL_BUILD_DIR" ]; then echo "$TAVL_BUILD_DIR/bin/$2/Debug/net48"; else echo "$root/$1/bin/Debug/net48"; fi
}
exe=$(out 001_tavl tavl)/tavl.exe
server=$(out stubs/TavlServer TavlServer)/TavlServer.exe

if [ ! -f "$server" ]; then dotnet build stubs/TavlServer/TavlServer.csproj -nologo -v:q; fi
if [ ! -f "$exe" ]; then
  build_log=$(mktemp "${TMPDIR:-/tmp}/tavl-build.XXXXXX.log")
  echo "Building tavl.exe (log: $build_log)..."
  dotnet build 001_tavl/tavl.csproj -nologo -v:q > "$build_log" 2>&1 || true
fi
if [ ! -f "$exe" ]; then
  echo "tavl.exe is not yet built: part 001 does not compile yet (see README, 'Left out of the build')." >&2
  exit 1
fi

# The server picks a free port and prints "Serving <file> on <service address>" first.
log=$(mktemp "${TMPDIR:-/tmp}/tavl-server.XXXXXX.log")
mono "$server" 0 "$root/stubs/TavlServer/data.xml" > "$log" 2>&1 &
server_pid=$!
trap 'kill $server_pid 2>/dev/null || true' EXIT
url=
for _ in $(seq 100); do
  url=$(sed -n 's/^Serving .* on \(http:[^ ]*\)$/\1/p' "$log")
  if [ -n "$url" ] || ! kill -0 $server_pid 2>/dev/null; then break; fi
  sleep 0.1
done
if [ -z "$url" ]; then cat "$log" >&2; echo "The stand-in server did not start." >&2; exit 1; fi
entry=${url%%/webservices/*}/tavlentry/tavlentry.asmx
echo "Stand-in server: $url (its log: $log)"
# The program's own HTTP requests (geocoder, directions) go through the server's HTTP proxy (ServiceGeo).
proxy=$(sed -n 's/^.* through the HTTP proxy \(http:[^ ]*\)$/\1/p' "$log")

# Point the program's settings at the server: tavl.exe.config, and the user.config of this
# tavl.exe, where Mono reads user-scoped settings from (it leaves those of tavl.exe.config unread).
exe_path=$(readlink -f "$exe")
user_dir="${XDG_DATA_HOME:-$HOME/.local/share}/tavl/tavl.exe_Url_$(printf 'file://%s' "$exe_path" | sha1sum | cut -c1-40)"
# A first start with tavl.exe.imported.config beside tavl.exe leaves user.config to the program,
# which copies that file there: the server settings are pointed at the server in that file instead.
imported=
if [ -f "$exe_path.imported.config" ] && [ ! -f "$user_dir/user.config" ]; then imported=$exe_path.imported.config; fi
# The server settings and the client code of the data file, which the login dialog hides once the server is set.
settings="<tavl.Properties.Settings>
      <setting name=\"tavl_WebRef_Service\" serializeAs=\"String\"><value>$url</value></setting>
      <setting name=\"tavl_Tavlentry_Tavlentry\" serializeAs=\"String\"><value>$entry</value></setting>
      <setting name=\"ClientId\" serializeAs=\"String\"><value>demo</value></setting>
    </tavl.Properties.Settings>"
# A user.config from an earlier start is kept, so the settings the user changed stay. Mono's save at
# exit leaves the section of the server settings without them: that section is written anew then.
kept=
if [ -f "$user_dir/user.config" ]; then
  kept=$user_dir/user.config
  settings=$settings perl -0pi -e '/"tavl_WebRef_Service"/ or s{<tavl\.Properties\.Settings>.*?</tavl\.Properties\.Settings>}{$ENV{settings}}s
    or s{<userSettings>}{<userSettings>$ENV{settings}}' "$kept"
fi
sed -i -e "/<setting name=\"tavl_WebRef_Service\"/{/<value>/!n;s|<value>.*</value>|<value>$url</value>|}" \
       -e "/<setting name=\"tavl_Tavlentry_Tavlentry\"/{/<value>/!n;s|<value>.*</value>|<value>$entry</value>|}" "$exe.config" ${imported:+"$imported"} ${kept:+"$kept"}
mkdir -p "$user_dir"
[ -n "$imported$kept" ] || cat > "$user_dir/user.config" <<EOF
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <userSettings>
    $settings
  </userSettings>
</configuration>
EOF

export MONO_IOMAP=all
export http_proxy=${http_proxy:-$proxy}
export no_proxy="127.0.0.1,localhost${no_proxy:+,$no_proxy}"
status=0
# The program finds its map plug-ins and report files in the current folder.
cd "$(dirname "$exe")"
if [ -n "$DISPLAY" ]; then mono "$exe" "$@" || status=$?; else xvfb-run -a mono "$exe" "$@" || status=$?; fi
exit $status
