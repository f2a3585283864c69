#!/usr/bin/env bash
# Builds every part and runs every test under Mono and Xvfb: bash test.sh
set -u
cd "$(dirname "$0")"
. ./services.sh
install_packages || exit 1
trap stop_services EXIT
dotnet build Games.sln -c Release || exit 1
start_xvfb
start_mariadb
start_servers
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Release/net48/Tests.exe -parallel none -appdomains denied
