#!/usr/bin/env bash
# Builds and runs the tests with the stand-ins (see README.md).
source "$(dirname "$0")/stubs/standins.sh"
dotnet test "$ROOT/tests/jdk.Tests" --no-build -nologo
