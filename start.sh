#!/usr/bin/env bash
# Starts the program: the stand-in server on a free loopback port, then tavl.exe under Mono.
set -eo pipefail
cd "$(dirname "$0")"
exe=001_tavl/bin/Debug/net48/tavl.exe
if [ ! -f "$exe" ]; then
  echo "tavl.exe is not yet built: part 001 does not compile yet (see README, 'Left out of the build')." >&2
  exit 1
fi
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono "$exe" "$@"; else xvfb-run -a mono "$exe" "$@"; fi
