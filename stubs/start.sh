#!/bin/sh
# Starts the built program (or, given Updater.exe, the updater) with its stand-ins, as root, in the
# private network namespace "dps": Battle.net and the game host live on its lo, nothing leaves the
# machine. The web stand-in (port 8080) serves run/site and run/mapsite; the program works in bin/
# with config.txt naming device lo and the map folder run/maps.
set -e
cd "$(dirname "$0")/.."
root=$PWD
mkdir -p run/maps run/mapsite run/site
if ! ip netns list | grep -qw dps; then
	ip netns add dps
	ip netns exec dps ip link set lo up
	for address in 192.168.1.2 198.51.100.1 198.51.100.2; do
		ip netns exec dps ip addr add $address/32 dev lo
	done
fi
[ -f bin/config.txt ] || printf 'device=lo\nmapfolder=%s\n' "$root/run/maps" > bin/config.txt
ip netns exec dps mono stubs/Web/bin/Web.exe 8080 run/site run/mapsite &
trap "kill $!" EXIT
sleep 1
cd bin
x=; [ -n "$DISPLAY" ] || x="xvfb-run -a"
# The stand-ins stay until the program ends, and after the updater until the client it started ends.
ip netns exec dps env PATH="$root/stubs/browser:$PATH" http_proxy=http://127.0.0.1:8080 MONO_IOMAP=all $x \
	sh -c 'mono "$0"; while pgrep -f "mono-sgen DotaPubStats[.]exe" > /dev/null; do sleep 1; done' "${1:-DotaPubStats.exe}"
