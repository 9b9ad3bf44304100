#!/bin/sh
# Builds the stand-ins for the kkosserver programs (dhcpsrv.exe, web.exe) as native executables
# with mcs + Debian's mkbundle, so that they show under their own process names.
# Usage: stubs/build.sh OUTDIR   -> OUTDIR/kkosserver/{dhcpsrv.exe,web.exe,wwwroot/}
# Stop running copies first: cp then fails with "Text file busy" (a replaced binary would show
# as "web.exe (deleted)" and Process.GetProcessesByName("web") would no longer find it).
set -e
[ -n "$1" ] || { echo "usage: $0 OUTDIR" >&2; exit 2; }
here=$(cd "$(dirname "$0")" && pwd)
out="$1/kkosserver"
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
mkdir -p "$out/wwwroot"
for name in dhcpsrv web; do
    mcs -nologo -out:"$tmp/$name.il.exe" "$here/$name/$name.cs"
    (cd "$tmp" && mkbundle --simple --no-machine-config --no-config --deps \
        -o "$tmp/$name.exe" "$tmp/$name.il.exe" >/dev/null)
    cp "$tmp/$name.exe" "$out/$name.exe"
    chmod +x "$out/$name.exe"
done
