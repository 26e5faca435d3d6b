#!/usr/bin/env bash
# Starts the counter/kiosk program the way README describes: the printer stand-ins (cups-pdf
# queues Receipt and Label), the backend stand-in with its seed, both programs pointed at it, the
# local database and Config.ini seeded when missing, then DropOff_EDI_Connect.exe from its output
# folder under Xvfb (or on $DISPLAY when one is set).
#   PORT=18080            port of the backend stand-in
#   SEED=<file>           its seed data (default stubs/Backend seed.json)
#   FRESH=1               start as a new install: no Config.ini, empty database
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-18080}
OUT=$ROOT/001_DropOffEDIConnect/bin/Debug/net48
UPD=$ROOT/002_DropoffAutoUpdate/bin/Debug/net48
BACKEND=$ROOT/stubs/Backend/bin/Debug/net48
for p in curl mono-devel xvfb xauth cups cups-client printer-driver-cups-pdf libmono-sqlite4.0-cil sqlite3 fonts-thai-tlwg fonts-crosextra-carlito fonts-noto-ui-core; do
    dpkg -s "$p" >/dev/null 2>&1 || MISSING="$MISSING $p"
done
[ -z "$MISSING" ] || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $MISSING; }
[ -f "$OUT/DropOff_EDI_Connect.exe" ] && [ -f "$UPD/DropoffAutoUpdateNew.exe" ] && [ -f "$BACKEND/Backend.exe" ] || dotnet build "$ROOT/DropOff.sln" -nologo -v q
bash "$ROOT/scripts/printers.sh"

# The backend stand-in, unless one already answers on the port.
if ! curl -s "http://127.0.0.1:$PORT/state" >/dev/null; then
    (cd "$BACKEND" && exec mono Backend.exe "$PORT" "${SEED:-seed.json}" >>/tmp/dropoff-backend.log 2>&1 &)
    until curl -s "http://127.0.0.1:$PORT/state" >/dev/null; do sleep 0.2; done
fi

# The updater runs from the program's folder; both read the stand-in's addresses from their .exe.config.
cp -u "$UPD"/DropoffAutoUpdateNew.exe* "$OUT/"
# A new install starts from the shipped .exe.config, before the settings screen writes its connection string.
[ -z "$FRESH" ] || cp "$ROOT/001_DropOffEDIConnect/obj/Debug/net48/DropOff_EDI_Connect.exe.config" "$OUT/"
python3 - "$PORT" "$OUT/DropOff_EDI_Connect.exe.config" "$OUT/DropoffAutoUpdateNew.exe.config" <<'PY'
import re, sys
url = "http://127.0.0.1:%s" % sys.argv[1]
keys = {"DropOffAPI": "/dropoffwebapi/api", "ServerlessAPI": "/posserverless/api", "POSWebAPI": "/poswebapi",
        "FirstmilePosAPI": "/firstmile-pos-api/api", "LoyaltyAPI": "/LoyaltyAPI/v2/LoyaltyService.svc",
        "DRABENEXFrinedsAPI": "/friend-business-api/api", "KPartnerAPI": "/partner", "OTPAPI": "/OTP-Api/api",
        "getLinkDropoff": "/poswebapi/pos/getLinkDropoff"}
for path in sys.argv[2:]:
    text = open(path, encoding="utf-8").read()
    for key in keys:
        text = re.sub(r'\s*<add key="%s" value="[^"]*"\s*/>' % key, "", text)
    adds = "".join('\n    <add key="%s" value="%s" />' % (k, url + v) for k, v in keys.items())
    if "</appSettings>" in text:
        text = text.replace("</appSettings>", adds + "\n  </appSettings>", 1)
    elif "<appSettings />" in text:
        text = text.replace("<appSettings />", "<appSettings>" + adds + "\n  </appSettings>", 1)
    else:
        text = text.replace("</configuration>", "  <appSettings>" + adds + "\n  </appSettings>\n</configuration>", 1)
    open(path, "w", encoding="utf-8").write(text)
PY

cd "$OUT"
if [ -n "$FRESH" ]; then
    rm -f Config.ini WinPos.db
elif [ ! -f Config.ini ]; then
    printf '[PRINTER]\r\nReceipt=Receipt\r\nBarcode=Label\r\n[BRANCH]\r\nBranchId=BKK01\r\n[BTS3HR]\r\nUser=U001\r\n[SYSTEM]\r\nLANGUAGE=TH\r\n[UseFORM]\r\nuReprint=True\r\nuFastlane=True\r\nuEasyShip=True\r\nuDropoff=True\r\n[UseAds]\r\nuAdsTimer=5\r\n' > Config.ini
fi
[ -n "$FRESH" ] || [ -f WinPos.db ] || cat Database/*.sql seed.sql | sqlite3 WinPos.db
export MONO_IOMAP=all
# Thai text falls back to a compact font, so captions fit their controls (see the file).
export FONTCONFIG_FILE=$ROOT/scripts/fonts.conf
if [ -n "$DISPLAY" ]; then
    exec mono DropOff_EDI_Connect.exe
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono DropOff_EDI_Connect.exe
fi
