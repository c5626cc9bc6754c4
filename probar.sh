#!/usr/bin/env bash
# Builds everything and runs every test. The program's tests run from /NORSARIA901, an install
# folder at the root of the file system as the program requires (a link to their build folder).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SYRETIX.slnx -c Debug -v q -nologo
export PATH="$PWD/stubs/visor:$PWD/stubs/Impresora:$PATH"
export NORSARIA_INSTALACION=${NORSARIA_INSTALACION:-/NORSARIA901}
ln -sfn "$PWD/tests/SYRETIX.Tests/bin/Debug/net48" "$NORSARIA_INSTALACION"
pruebas=(tests/SYRETIX.Tests/bin/Debug/net48/SYRETIX.Tests.exe)
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
    pruebas+=("$dll")
done
xvfb-run -a dotnet test "${pruebas[@]}" "$@"
