#!/usr/bin/env bash
# Builds the solution, runs every xunit test project under a private Xvfb with mono, prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build CLIP.sln -c Debug -nologo -v:minimal || { echo "0 passed, 1 failed"; exit 1; }
XC=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
dlls=$(ls tests/*/bin/Debug/net48/*.Tests.dll)
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/001_CLIP/fonts.conf"
timeout 3000 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$XC" $dlls -parallel none -noshadow 2>&1 | tee xunit.log
rc=${PIPESTATUS[0]}
passed=0; failed=0
while read -r line; do
  num() { sed -E "s/.*$1: +([0-9]+).*/\1/" <<<"$line"; }
  passed=$((passed + $(num Total) - $(num Failed) - $(num Skipped))); failed=$((failed + $(num Failed) + $(num Errors)))
done < <(grep -E '  Total: +[0-9]+, Errors: +[0-9]+, Failed: +[0-9]+, Skipped: +[0-9]+' xunit.log | grep -v 'GRAND TOTAL')
[ "$passed$failed" = "00" ] && failed=1
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && exit $rc || exit 1
