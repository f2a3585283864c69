#!/usr/bin/env bash
# Shared by test.sh and start.sh: installs the Debian packages the project needs, and starts and
# stops the local services: Xvfb, MariaDB and the game server's stand-in servers (stubs/quizhost).
# Sourced from the project's root.
STARTED_PIDS=()
STARTED_MARIADB=""
# Without a sound card, Mono's sound player spins forever; ALSA's null device takes the sounds.
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/stubs/asound.conf"

install_packages() {
  local pkgs=(mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil
    libmono-system-configuration4.0-cil libmono-system-management4.0-cil libgdiplus xvfb fonts-dejavu-core
    mariadb-server mariadb-client python3-pymysql python3-pyftpdlib)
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

start_mariadb() {
  if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || { mysqld_safe >/dev/null 2>&1 & }
    for _ in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
    STARTED_MARIADB=1
  fi
}

# The address check page on 127.0.0.1:8245 and the round-image FTP folder on 127.0.0.1:2121, as
# the program's settings file names them.
start_servers() {
  /usr/bin/python3 stubs/quizhost/checkip.py 8245 &
  STARTED_PIDS+=($!)
  /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -d stubs/quizhost/ftp -u quizhost -P quizhost >/dev/null 2>&1 &
  STARTED_PIDS+=($!)
  sleep 1
}

stop_services() {
  for pid in "${STARTED_PIDS[@]}"; do kill "$pid" 2>/dev/null; done
  [ -n "$STARTED_MARIADB" ] && { service mariadb stop >/dev/null 2>&1 || mysqladmin shutdown >/dev/null 2>&1; }
  return 0
}
