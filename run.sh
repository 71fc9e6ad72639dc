#!/usr/bin/env bash
# The README's start command: builds, starts the web stand-in, and runs the program under a display.
set -u
cd "$(dirname "$0")"
dotnet build Smideo.slnx -nologo -v q -clp:ErrorsOnly || exit 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
fi
export MONO_IOMAP=all http_proxy=http://127.0.0.1:8431/ no_proxy=127.0.0.1,localhost
python3 stubs/web/webstandin.py >/dev/null 2>&1 &
web=$!
trap 'kill $web' EXIT
sleep 2
mono out/Smideo.exe "$@"
