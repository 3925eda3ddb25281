#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono on a virtual display.
set -u
cd "$(dirname "$0")" || exit 2
dotnet build Tests.csproj -nologo -v q || exit 1
runner=$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
xvfb-run -a mono "$runner" bin/Debug/net48/Tests.dll -noappdomain -parallel none
