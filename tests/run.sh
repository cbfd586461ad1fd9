#!/bin/bash
# The test command: installs what is missing, starts Xvfb and runs the tests, which start the stand-in service.
set -e
cd "$(dirname "$0")/.."
pkgs="mono-complete libgdiplus xvfb xauth xdotool tesseract-ocr tesseract-ocr-eng apertium apertium-eng-spa"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $pkgs
fi
dotnet build tests/ScreenOCR.Tests -v q -nologo
if [ -z "$DISPLAY" ]; then
  n=91; while [ -e /tmp/.X11-unix/X$n ]; do n=$((n+1)); done
  Xvfb :$n -screen 0 1280x1024x24 >/dev/null 2>&1 & xvfb=$!
  export DISPLAY=:$n
fi
trap "kill $xvfb 2>/dev/null" EXIT
# The tests keep settings, licence and trial files in a fresh home of their own.
export NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" DOTNET_CLI_HOME="$HOME"
export HOME=$(mktemp -d) MONO_IOMAP=all
export XDG_CONFIG_HOME=$HOME/.config
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
sleep 1
dotnet test tests/ScreenOCR.Tests --no-build -nologo "$@"
