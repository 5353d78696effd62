#!/usr/bin/env bash
# Starts the stand-in hospital server, then the consent program with a call-parameter file (default: the sample).
# Build first (bash run-tests.sh, or dotnet build CLIP.sln). Without a display the program runs under xvfb-run.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/001_CLIP/fonts.conf"
params=$(realpath "${1:-001_CLIP/sample-call.json}")
mono stubs/HospitalServer/bin/Debug/net48/HospitalServer.exe &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/18480) 2>/dev/null && break; sleep 0.2; done
cd 001_CLIP/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  mono CLIP.eForm.Consent.Norravia.UI.exe "$params"
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono CLIP.eForm.Consent.Norravia.UI.exe "$params"
fi
