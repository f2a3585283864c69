#!/usr/bin/env bash
# Starts the program: builds it, starts MariaDB with the sample game when it has no game database,
# the stand-in servers, and Xvfb when there is no display: bash start.sh
set -u
cd "$(dirname "$0")"
. ./services.sh
install_packages
dotnet build Games.sln -c Release -v quiet || exit 1
start_mariadb
mysql -e "USE quizhost_db" 2>/dev/null || /usr/bin/python3 stubs/quizhost/quizhost.py setup
start_servers
start_xvfb
trap stop_services EXIT
mono 004_ALVEZO/bin/Release/net48/ALVEZO.exe
