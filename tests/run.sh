#!/usr/bin/env bash
# Builds SortMyFolder, runs the real exe under Mono on a temp folder from the repo root, checks where files went.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -c Release -v q || exit 1
d=$(mktemp -d); trap 'rm -rf "$d"' EXIT
cp src/bin/Release/net48/SortMyFolder.exe "$d"
printf '%s\n' '' '# Skipped:/.bin' 'Pictures:/.jpg/.png' 'Archives:/.zip' 'Docs:/.txt' 'Notes:/.txt/.exe' > "$d/!fileConfig.txt"
mkdir "$d/Docs"; touch "$d/Docs/c.txt" "$d"/{a.jpg,B.PNG,e.zip,c.txt,d.txt,f.bin,g.dat}
out=$(mono "$d/SortMyFolder.exe"); rc=$?
cd "$d"; p=0; f=0
ok() { if eval "$2"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
ok "job: two extensions moved into created folders" '[ -f Pictures/a.jpg -a -f Archives/e.zip ] && grep -qx a.jpg <<< "$out"'
ok "runs past an empty line" '[ $rc = 0 ]'
ok "# line skipped" "[ -f f.bin -a ! -e '# Skipped' ]"
ok "extension matched whatever its case" '[ -f Pictures/B.PNG ]'
ok "first matching rule wins" '[ -f Docs/d.txt -a ! -e Notes/d.txt ]'
ok "name taken in folder: next rule" '[ -f Notes/c.txt ]'
ok "unlisted file stays" '[ -f g.dat ]'
ok "config and exe stay" "[ -f '!fileConfig.txt' -a -f SortMyFolder.exe ]"
echo "$p passed, $f failed"
[ $f = 0 ]
