#!/usr/bin/env bash
# Builds the program, its check library and the tests, then runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q 002_Lottery/tests/Lottery.Tests.csproj
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
  002_Lottery/tests/bin/Debug/Lottery.Tests.dll -parallel none -noshadow
