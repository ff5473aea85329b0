#!/bin/bash
# build.sh OUTDIR: builds OUTDIR/libhkstub.so, the stand-in for the Windows DLLs the C# imports
# (MSVCR100.dll and the obfuscated OpenCV world DLLs), from every stubs/*.cpp.
# Needs g++, pkg-config and libopencv-dev (OpenCV 4).
set -euo pipefail
out=${1:?usage: build.sh OUTDIR}
here=$(cd "$(dirname "$0")" && pwd)
pkg-config --exists opencv4 || { echo "build.sh: pkg-config finds no opencv4 (apt-get install libopencv-dev)" >&2; exit 1; }
mkdir -p "$out"
g++ -std=c++17 -O2 -fPIC -shared -pthread -Wall -o "$out/libhkstub.so.tmp" "$here"/*.cpp \
    $(pkg-config --cflags opencv4) -Wl,-z,defs -Wl,--no-as-needed \
    $(pkg-config --libs-only-L opencv4) -lopencv_core -lopencv_imgproc -lopencv_imgcodecs -lopencv_videoio
mv -f "$out/libhkstub.so.tmp" "$out/libhkstub.so"
