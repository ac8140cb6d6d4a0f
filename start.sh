#!/usr/bin/env bash
# Starts the tool on this machine: builds it, runs the upload stand-in server on 127.0.0.1:$PORT
# (8080 unless set), points the registry's address override at it, and puts the Explorer stand-in
# on PATH. Uploads land in $RUN_DIR/uploads/<email>/.
set -e
cd "$(dirname "$0")"
dotnet build src/FSSupportTool -v q -nologo
PORT=${PORT:-8080}
RUN_DIR=${RUN_DIR:-$(mktemp -d)}
mkdir -p "$RUN_DIR/registry/LocalMachine/software/nordavo/urloverrides"
echo "<values><value name=\"FSSupportTool\" type=\"string\">http://127.0.0.1:$PORT</value></values>" \
    > "$RUN_DIR/registry/LocalMachine/software/nordavo/urloverrides/values.xml"
python3 stubs/upload_server.py "$PORT" "$RUN_DIR/uploads" &
trap 'kill $!' EXIT
echo "uploads go to $RUN_DIR/uploads"
MONO_REGISTRY_PATH="$RUN_DIR/registry" PATH="$PWD/stubs:$PATH" \
    xvfb-run -a mono src/FSSupportTool/bin/Debug/net48/FSSupportTool.exe
