#!/bin/sh
# Stand-in for the browser, for the map site's download page. Debian's Mono 6.8 hands no address to
# xdg-open: Process.Start(url) only runs a program named like the address from the PATH, so this
# file stands at stubs/browser/http:/www.getdota.com and prints the address it was asked to open.
echo "browser stand-in opens: ${0#*/browser/}"
