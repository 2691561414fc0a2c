# Sourced by start.sh and test.sh: installs what is missing, builds, and starts the stand-ins
# for this shell and its children only; everything started stops when the shell exits.
set -eu
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
PORT=8765

need=()
for p in mono-complete xvfb libgdiplus openssl ca-certificates-mono fonts-droid-fallback; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

dotnet build "$ROOT/jdk.sln" -nologo -v q

STATE=$(mktemp -d)
PIDS=()
cleanup() {
  for pid in "${PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done
  rm -rf "$STATE"
}
trap cleanup EXIT

if [ -z "${DISPLAY:-}" ]; then
  Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>"$STATE/display" >/dev/null 2>&1 &
  PIDS+=($!)
  for _ in $(seq 100); do [ -s "$STATE/display" ] && break; sleep 0.1; done
  export DISPLAY=":$(cat "$STATE/display")"
fi

python3 "$ROOT/stubs/server/server.py" "$PORT" "$STATE" > "$STATE/server.log" 2>&1 &
PIDS+=($!)
for _ in $(seq 100); do grep -qx ready "$STATE/server.log" 2>/dev/null && break; sleep 0.1; done
grep -qx ready "$STATE/server.log" || { cat "$STATE/server.log"; exit 1; }

# Mono trusts the stand-in's CA for this run only, in a user store of its own.
export XDG_CONFIG_HOME="$STATE/config"
cert-sync --quiet --user "$STATE/ca.pem" >/dev/null
export http_proxy="http://localhost:$PORT"
export PATH="$ROOT/stubs/bin:$PATH"
# Encoding.Default (the task files) follows the locale: one that holds Chinese.
[ "$(locale charmap 2>/dev/null)" = UTF-8 ] || export LC_ALL=C.UTF-8
export FONTCONFIG_FILE="$ROOT/stubs/fonts/fonts.conf"
