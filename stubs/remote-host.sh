#!/usr/bin/env bash
# Stand-in for the VEOS Simulator (a host program not rebuilt here): a "remote" host for the
# remote calls. The library treats every loopback address as local, so this runs the stand-in that
# answers the library's calls inside the network namespace veosremote, reached over a veth pair:
# host side 198.18.0.1/24, namespace side 198.18.0.2/24 (the address tests use). It does not answer
# discovery: the library also multicasts from 198.18.0.1, and a scan is to find the local one only.
#   remote-host.sh up     create the namespace and start the stand-in in it (remote access on)
#   remote-host.sh down   stop it and delete the namespace and the veth pair
# Safe to run again.
set -u
here="$(cd "$(dirname "$(readlink -f "$0")")" && pwd)"
ns=veosremote
host_if=veosr0
ns_if=veosr1
host_ip=198.18.0.1
ns_ip=198.18.0.2
export VEOS_STANDIN_STATE=/tmp/veos-standin-remote

if ! command -v ip >/dev/null; then
  apt-get update -qq && apt-get install -y -qq iproute2 >/dev/null || exit 1
fi

case "${1:-}" in
  up)
    set -e
    ip netns list | grep -qw "^$ns" || ip netns add "$ns"
    if ! ip link show "$host_if" >/dev/null 2>&1; then
      ip link add "$host_if" type veth peer name "$ns_if"
      ip link set "$ns_if" netns "$ns"
    fi
    ip addr replace "$host_ip/24" dev "$host_if"
    ip link set "$host_if" up
    ip netns exec "$ns" ip addr replace "$ns_ip/24" dev "$ns_if"
    ip netns exec "$ns" ip link set "$ns_if" up
    ip netns exec "$ns" ip link set lo up
    set +e
    # The launcher waits until the kernel port answers; the service port opens before it.
    ip netns exec "$ns" "$here/veos-simulator" up --address "$ns_ip" --remote-access true --discovery false \
      --root "$VEOS_STANDIN_STATE/root"
    ;;
  down)
    "$here/veos-simulator" down
    ip link del "$host_if" 2>/dev/null
    ip netns del "$ns" 2>/dev/null
    exit 0
    ;;
  *)
    echo "Usage: $0 up | down" >&2
    exit 2
    ;;
esac
