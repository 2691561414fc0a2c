#!/usr/bin/env bash
# Starts the program with its stand-ins (see README.md).
source "$(dirname "$0")/stubs/standins.sh"
mono "$ROOT/src/bin/Debug/net48/jdk.exe"
