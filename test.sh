#!/usr/bin/env bash
# The README's test command: builds everything, then runs every test under Xvfb with the web
# stand-in as the http proxy. The last line is "N passed, N failed"; the exit code is 0 only when
# nothing failed.
set -u
cd "$(dirname "$0")"
dotnet build Smideo.slnx -nologo -v q -clp:ErrorsOnly || exit 1
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')nunit.consolerunner/3.16.3/tools/nunit3-console.exe
export MONO_IOMAP=all HOME=$(mktemp -d) http_proxy=http://127.0.0.1:8431/ no_proxy=127.0.0.1,localhost
mkfifo "$HOME/ready"
python3 stubs/web/webstandin.py > "$HOME/ready" 2>/dev/null &
web=$!
head -n1 "$HOME/ready" >/dev/null
timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" out/Tests.dll --noresult --work="$HOME" > "$HOME/log" 2>&1
kill $web 2>/dev/null
cat "$HOME/log"
summary=$(grep -m1 "Test Count:" "$HOME/log")
passed=$(echo "$summary" | sed -n 's/.*Passed: \([0-9]*\).*/\1/p')
failed=$(echo "$summary" | sed -n 's/.*Failed: \([0-9]*\).*/\1/p')
echo "${passed:-0} passed, ${failed:-1} failed"
[ "${failed:-1}" = 0 ] && [ -n "$summary" ]
