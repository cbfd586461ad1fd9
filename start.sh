#!/bin/bash
# Starts ScreenOCR on $DISPLAY: builds when needed, gives Mono the Run registry key, starts the
# stand-in service of stubs/ and runs the program under Mono.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo >/dev/null
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
python3 stubs/ocr_service.py src/App.config 2>/tmp/screenocr-service.log & service=$!
trap "kill $service" EXIT
export MONO_IOMAP=all
mono src/bin/Debug/net48/ScreenOCR.exe
