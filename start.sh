#!/usr/bin/env bash
# Starts the stand-ins (update server on 127.0.0.1:8765, rigs on 127.0.0.2 and 127.0.0.3) and the
# program on $DISPLAY from bin/. On the first start it configures three rigs (127.0.0.4 is not running)
# and the DHCP values, so the program starts dhcpsrv.exe and web.exe itself.
#   bash start.sh        FormIndex
#   bash start.sh main   FormMain
set -euo pipefail
cd "$(dirname "$0")"
[ -f bin/QuariNex.exe ] || dotnet build src/QuariNex.csproj -nologo -v q
[ -f bin/kkosserver/web.exe ] || bash stubs/build.sh bin
[ -d stubs/rig/node_modules ] || (cd stubs/rig && npm ci --silent --no-audit --no-fund)
sed -i 's#key="updateServer" value="[^"]*"#key="updateServer" value="http://127.0.0.1:8765/"#' bin/QuariNex.exe.config
state=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$state"' EXIT
python3 -m http.server 8765 --bind 127.0.0.1 --directory stubs/updates >/dev/null 2>&1 &
for ip in 127.0.0.2 127.0.0.3; do
    cp "stubs/rig/$ip.json" "$state/"
    node stubs/rig/rig.js "$state/$ip.json" >/dev/null &
done
echo "rig states and the SSH commands they received: $state"
if [ ! -f bin/ZRigs.json ]; then
    echo '[{"Name":"A"}]' > bin/Groups.json
    echo '[{"IP":"127.0.0.2","GroupName":"A","Stats":"离线"},{"IP":"127.0.0.3","GroupName":"A","Stats":"离线"},{"IP":"127.0.0.4","GroupName":"","Stats":"离线"}]' > bin/ZRigs.json
    echo '[{"IP":"127.0.0.2","ID":"2","PassWord":"p2","FileName":"rig2","GroupName":"A"},{"IP":"127.0.0.4","ID":"4","PassWord":"p4","FileName":"rig4","GroupName":""}]' > bin/Rigs.json
    printf '[SETTINGS]\nIPPOOL_1=127.0.0.2,3,4\n[GENERAL]\nSUBNETMASK=255.0.0.0\nROUTER_0=127.0.0.1\nDNS_0=127.0.0.1\nDNS_1=127.0.0.1\nNEXTSERVER=127.0.0.1\n' > bin/kkosserver/dhcpsrv.ini
fi
cd bin && MONO_IOMAP=all mono QuariNex.exe "$@"
