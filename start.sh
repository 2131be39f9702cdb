#!/usr/bin/env bash
# Starts the program with what it needs: PostgreSQL with the database "wartung" (made from the
# schema and Produktdaten.sql when missing), the Keymark site stand-in on 127.0.0.1:8089 serving
# stubs/KeymarkSite/Daten, and the program under Mono (MONO_IOMAP=all, working directory src/), its
# config pointing at both.
# Needs a display (DISPLAY), e.g. Xvfb.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
cd "$root"
dotnet build Wartung.slnx -v q -nologo
bash scripts/create-db.sh wartung --keep src/QuareTix/GeoTSol/Database/Produktdaten.sql

mkdir -p run/Keymark run/Regressionstests/verified-results run/Regressionstests/results
mono stubs/KeymarkSite/bin/Debug/net48/KeymarkSite.exe 8089 "$root/stubs/KeymarkSite/Daten" &
site=$!
trap 'kill $site 2>/dev/null || true' EXIT

config=src/bin/Debug/net48/QuareTix.GeoTSol.Wartung.exe.config
python3 - "$config" "$root" <<'PY'
import re, sys
path, root = sys.argv[1], sys.argv[2]
values = {'KeymarkBaseUrl': 'http://127.0.0.1:8089', 'KeymarkBaseFolder': root + '/run/Keymark',
          'RegressionstestsFolder': root + '/run/Regressionstests'}
text = open(path, encoding='utf-8').read()
for name, value in values.items():
    text = re.sub(r'(<setting name="%s"[^>]*>\s*<value>)[^<]*' % name, lambda m: m.group(1) + value, text)
open(path, 'w', encoding='utf-8').write(text)
PY

cd src
MONO_IOMAP=all mono bin/Debug/net48/QuareTix.GeoTSol.Wartung.exe
