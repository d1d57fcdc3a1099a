#!/usr/bin/env bash
# Starts TUNER CONTROL against the tuner stand-in (stubs/tuner.py): builds tune.exe and the
# modem-line shim, starts the stand-in on run/tuner.pty, puts that path on the first line of
# run/tune.cfg (the program's own way to pick its port) and runs tune.exe under Mono, with the
# shim and the font file, from run/, the start folder that keeps tune.cfg and tunervalues.num.
# Closing the window saves both files and stops the stand-in too.
set -e
cd "$(dirname "$0")/.."
dotnet build src -c Release -o build -v q -nologo
gcc -shared -fPIC -o build/modemlines.so stubs/modemlines.c -ldl
mkdir -p run
python3 stubs/tuner.py run/tuner.pty &
trap "kill $!" EXIT
while [ ! -e run/tuner.pty ]; do sleep 0.1; done
if [ -f run/tune.cfg ]; then sed -i "1s|.*|$PWD/run/tuner.pty|" run/tune.cfg; else echo "$PWD/run/tuner.pty" > run/tune.cfg; fi
cd run
LD_PRELOAD=$PWD/../build/modemlines.so FONTCONFIG_FILE=$PWD/../stubs/fonts.conf mono ../build/tune.exe
