#!/usr/bin/env bash
# Shared by test.sh and start.sh: installs the Debian packages the project needs and starts or
# stops the local services.
STARTED_PIDS=()

install_packages() {
  local pkgs=(mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil
    libmono-system-configuration4.0-cil libmono-system-management4.0-cil libgdiplus xvfb)
  local missing=()
  for p in "${pkgs[@]}"; do dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p"); done
  if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null || return 1
  fi
}

start_xvfb() {
  if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    STARTED_PIDS+=($!)
    export DISPLAY=:99
    sleep 1
  fi
}

stop_services() {
  for pid in "${STARTED_PIDS[@]}"; do kill "$pid" 2>/dev/null; done
}
