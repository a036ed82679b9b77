#!/bin/bash
# Machine setup: mono to run the program and tests, Xvfb for a display, the Verdana font rule the program checks for,
# xdg-utils so that files the program opens in the desktop's viewer have something to open them.
set -e
need=""
for p in mono-complete xvfb xauth xdg-utils fontconfig fonts-dejavu-core; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
if ! cmp -s "$(dirname "$0")/90-verdana.conf" /etc/fonts/conf.d/90-verdana.conf; then
  cp "$(dirname "$0")/90-verdana.conf" /etc/fonts/conf.d/90-verdana.conf
  fc-cache -f
fi
