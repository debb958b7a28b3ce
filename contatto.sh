#!/usr/bin/env bash
# ./contatto.sh test   builds the solution and runs the tests under Mono and Xvfb
# ./contatto.sh start  builds and starts the program under Mono (under Xvfb when there is no DISPLAY)
set -e
cd "$(dirname "$0")"
dotnet build contatto.slnx -v q -nologo
for p in stubs/wpf/*/*.csproj; do dotnet build "$p" -v q -nologo; done
# The data files go where the program reads them: CommonApplicationData is /usr/share under Mono.
# A saved settings file is kept.
(cd contatto/data && find . -type f | while read -r f; do
    mkdir -p "/usr/share/$(dirname "$f")"
    if [ "$(basename "$f")" = settings.xml ]; then cp -n "$f" "/usr/share/$f"; else cp "$f" "/usr/share/$f"; fi
done)
export MONO_IOMAP=all MONO_PATH="$PWD/stubs/wpf/bin"
case "$1" in
    test) xvfb-run -a -s "-screen 0 1280x800x24" dotnet test contatto.slnx --no-build ;;
    start) if [ -n "$DISPLAY" ]; then mono contatto/bin/Debug/net48/contatto.exe
           else xvfb-run -a -s "-screen 0 1280x800x24" mono contatto/bin/Debug/net48/contatto.exe; fi ;;
    *) echo "usage: $0 test|start"; exit 2 ;;
esac
