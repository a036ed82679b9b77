#!/bin/bash
# Machine setup: mono to run the program and tests, Xvfb for a display, the Verdana font rule the program checks for,
# xdg-utils so that files the program opens in the desktop's viewer have something to open them,
# and a printer (CUPS with a PDF queue as default; mono's printing asks libcups for it).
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
dpkg -s cups printer-driver-cups-pdf >/dev/null 2>&1 ||
  { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends cups printer-driver-cups-pdf; }
lpstat -r 2>/dev/null | grep -qx 'scheduler is running' || cupsd
if ! lpstat -d 2>/dev/null | grep -q ': PDF$'; then
  lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  lpadmin -d PDF
fi
