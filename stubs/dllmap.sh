#!/bin/bash
# dllmap.sh SRC_DIR OUT_CONFIG: writes the Mono config that routes the C#'s imports from Windows
# DLLs (MSVCR100.dll, KERNEL32.dll, the OpenCV world DLLs) to Linux libraries. It scans every
# *.cs under SRC_DIR for [DllImport("X.dll" ...)] followed by "static extern ... NAME(" (an
# EntryPoint = "..." replaces NAME). OpenGL names (gl + capital) go to libGL.so.1, glu + capital
# to libGLU.so.1, everything else that the stub library beside OUT_CONFIG (stubs/build.sh) exports
# to libhkstub.so, where the C++ keywords new/delete are exported as hk_new/hk_delete.
set -euo pipefail
src=${1:?usage: dllmap.sh SRC_DIR OUT_CONFIG}
out=${2:?usage: dllmap.sh SRC_DIR OUT_CONFIG}
[ -d "$src" ] || { echo "dllmap.sh: no directory $src" >&2; exit 1; }
find "$src" -name '*.cs' -print0 | xargs -0 -r awk '
    FNR == 1 { dll = "" }
    /^[ \t]*\/\// { next }
    match($0, /\[DllImport\("[^"]+"/) { dll = substr($0, RSTART + 12, RLENGTH - 13); ep = "" }
    dll != "" && match($0, /EntryPoint *= *"[^"]+"/) { ep = substr($0, RSTART, RLENGTH); sub(/^[^"]*"/, "", ep); sub(/"$/, "", ep) }
    dll != "" && /static extern/ {
        line = $0; sub(/\(.*/, "", line); n = split(line, w, /[ \t*@]+/); name = (ep != "") ? ep : w[n]
        if (tolower(dll) ~ /\.dll$/) print dll "\t" name
        dll = ""
    }' | sort -u | awk -F'\t' -v nm="nm -D --defined-only $(dirname "$out")/libhkstub.so" '
    BEGIN { while ((nm | getline line) > 0) { n = split(line, f, " "); exported[f[n]] = 1 }; print "<configuration>" }
    {
        lib = "libhkstub.so"; target = $2
        if ($2 ~ /^glu[A-Z]/) lib = "libGLU.so.1"
        else if ($2 ~ /^gl[A-Z]/) lib = "libGL.so.1"
        else if ($2 ~ /^(new|delete)$/) target = "hk_" $2
        if (lib == "libhkstub.so" && !(target in exported)) next
        if ($1 != last) { if (last != "") print "  </dllmap>"; printf "  <dllmap dll=\"%s\">\n", $1; last = $1 }
        printf "    <dllentry dll=\"%s\" name=\"%s\" target=\"%s\"/>\n", lib, $2, target
    }
    END { if (last != "") print "  </dllmap>"; print "</configuration>" }' > "$out.tmp"
mv -f "$out.tmp" "$out"
