#!/usr/bin/env bash
# Stand-in for the VEOS Simulator (a host program not rebuilt here): install step. Builds the
# stand-in program that answers the library's calls for the tests and the example, and writes the
# local configuration the library reads for loopback addresses. Safe to run again.
set -euo pipefail
here="$(cd "$(dirname "$(readlink -f "$0")")" && pwd)"
config_dir=/opt/tornetec/share/veos/config

dotnet build "$here/VeosSimulatorStandIn/VeosSimulatorStandIn.csproj" -c Release \
  -o "$here/out/VeosSimulatorStandIn" -nologo -v quiet
chmod +x "$here/veos-simulator" "$here/remote-host.sh"

mkdir -p "$config_dir"
cat >"$config_dir/25.2.config" <<XML
<?xml version="1.0" encoding="utf-8"?>
<VeosSimulatorConfiguration xmlns="http://tornetec.de/VEOS/4.5">
  <ExecutablePath>$here/veos-simulator</ExecutablePath>
  <VeosKernelServicePort>50322</VeosKernelServicePort>
</VeosSimulatorConfiguration>
XML

# Discovery sends its multicast request from 127.0.0.1, so the loopback device takes multicast.
if command -v ip >/dev/null && ! ip link show lo | grep -q MULTICAST; then
  ip link set lo multicast on || echo "Could not enable multicast on lo; discovery may not find the stand-in." >&2
fi
echo "VEOS Simulator stand-in installed; configuration: $config_dir/25.2.config"
