#!/usr/bin/env bash
# Builds the program, lays out the install folder /NORSARIA001 (NORSARIA + register number at the
# root of the file system, as the program requires), starts the server stand-in on
# 127.0.0.1:8887 (with the e-invoicing stand-in on https://127.0.0.1:8888) and runs SYRETIX.exe under Mono from that folder, through xvfb-run when there is
# no display. The stand-ins in stubs/visor (PDF viewer) and stubs/Impresora (ticket printer)
# come first on the PATH.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SYRETIX.slnx -c Debug -v q -nologo
CARPETA=${CARPETA:-/NORSARIA001}
mkdir -p "$CARPETA"
cp -r 002_SYRETIX/bin/Debug/net48/. "$CARPETA/"
# The PDFs use the Windows fonts arial.ttf and lucon.ttf from the working folder: here, DejaVu's.
[ -e "$CARPETA/arial.ttf" ] || cp /usr/share/fonts/truetype/dejavu/DejaVuSans.ttf "$CARPETA/arial.ttf"
[ -e "$CARPETA/lucon.ttf" ] || cp /usr/share/fonts/truetype/dejavu/DejaVuSansMono.ttf "$CARPETA/lucon.ttf"
export PATH="$PWD/stubs/visor:$PWD/stubs/Impresora:$PATH"
if ! (exec 3<>/dev/tcp/127.0.0.1/8887) 2>/dev/null; then
    SERVIDOR="$PWD/stubs/Servidor/bin/Debug/net48/Servidor.exe"
    (cd "$CARPETA" && NORSARIA_FE=127.0.0.1:8888 exec mono "$SERVIDOR" 127.0.0.1:8887 "$CARPETA/servidor.norsaria") &
    sleep 2
fi
cd "$CARPETA"
if [ -n "${DISPLAY:-}" ]; then
    exec mono SYRETIX.exe
else
    exec xvfb-run -a -s "-screen 0 1280x800x24" mono SYRETIX.exe
fi
