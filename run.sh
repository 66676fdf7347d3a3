#!/bin/bash
# Starts EASY: makes sure the stand-in printer (CUPS with the cups-pdf queue "PDF", pages land in
# ~/PDF) and the stand-in EET server (stubs/EETServer) run, then runs the program under Mono.
# Needs a display: the real one, or e.g. `xvfb-run -a ./run.sh`.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
export EASY_EET_URL="${EASY_EET_URL:-http://127.0.0.1:8765/eet/}"

if ! [ "$(LC_ALL=C lpstat -r 2>/dev/null)" = "scheduler is running" ]; then
    (cupsd || /usr/sbin/cupsd) >/dev/null 2>&1
    sleep 1
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
    lpadmin -d PDF
fi

dotnet build src/EASY.csproj -v q -nologo >/dev/null
dotnet build stubs/EETServer/EETServer.csproj -v q -nologo >/dev/null
if ! curl -s -o /dev/null "$EASY_EET_URL"; then
    nohup mono stubs/EETServer/bin/Debug/net48/EETServer.exe "$EASY_EET_URL" >/tmp/eetserver.log 2>&1 &
    sleep 1
fi

exec mono src/bin/Debug/net48/EASY.exe "$@"
