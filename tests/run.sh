#!/usr/bin/env bash
# Builds the site and the tests, then runs them under Mono with nunit3-console.
# Extra arguments go to nunit3-console (e.g. --where "class =~ CutPjlHeadTests").
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null || ! command -v sqlite3 >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx-light sqlite3 >/dev/null
fi
flock /tmp/app-build.lock dotnet build App.csproj -nologo -v q
flock /tmp/app-build.lock dotnet build tests/Tests.csproj -nologo -v q
console=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
export MONO_IOMAP=all
cd tests/bin
out=$(mktemp)
set +e
mono "$console" Tests.dll --noresult "$@" | tee "$out"
rc=${PIPESTATUS[0]}
# the plain closing line: "N passed, N failed"
sed -nE 's/.*Test Count: [0-9]+, Passed: ([0-9]+), Failed: ([0-9]+).*/\1 passed, \2 failed/p' "$out"
rm -f "$out"
exit $rc
