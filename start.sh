#!/usr/bin/env bash
# Starts the card stand-in on 127.0.0.1:5000 (the address in the shipped Parameter.xml) and
# SmcTool against it; under xvfb-run when there is no display.
set -e
cd "$(dirname "$0")"
dotnet build SmcTool.sln -v q -nologo
mono stubs/SmcCardStub/bin/Debug/net48/SmcCardStub.exe 5000 &
STUB=$!
trap 'kill $STUB' EXIT
cd SmcTool/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono SmcTool.exe; else xvfb-run -a mono SmcTool.exe; fi
