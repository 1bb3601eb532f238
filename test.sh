#!/usr/bin/env bash
# Builds everything, installs the stand-in simulator (stubs/), starts the remote stand-in host,
# runs all tests and stops what it started. Needs root (configuration under /opt, network namespace).
set -euo pipefail
cd "$(dirname "$0")"

dotnet build VeosSimulationAccess.sln -c Release
bash stubs/install.sh

cleanup() {
    stubs/veos-simulator down >/dev/null 2>&1 || true
    bash stubs/remote-host.sh down >/dev/null 2>&1 || true
}
trap cleanup EXIT
bash stubs/remote-host.sh up

VEOS_REMOTE_HOST=198.18.0.2 dotnet test tests/VeosSimulationAccess.Tests -c Release --no-build
