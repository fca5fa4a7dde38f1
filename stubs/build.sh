#!/bin/sh
# Builds the C stand-ins beside this script: libmodemlines.so (LD_PRELOAD) and libinpout32.so.
cd "$(dirname "$0")" &&
gcc -shared -fPIC -O2 -o libmodemlines.so modemlines.c -ldl &&
gcc -shared -fPIC -O2 -o libinpout32.so inpout32.c
