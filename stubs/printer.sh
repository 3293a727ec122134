#!/bin/bash
# Stands in for a printer: Debian's CUPS with its PDF printer (cups-pdf) as the default queue "PDF".
# Whatever the program prints (PrintDocument under Mono goes to the default CUPS queue through
# libcups) lands as a PDF file in $PDF_DIR (default /tmp/pdf-printer). Run as root; running it
# again is harmless.
set -euo pipefail
PDF_DIR=${PDF_DIR:-/tmp/pdf-printer}
if [ ! -x /usr/sbin/cupsd ] || [ ! -x /usr/lib/cups/backend/cups-pdf ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null
fi
mkdir -p "$PDF_DIR" /run/cups
chmod 1777 "$PDF_DIR"
sed -i "s|^#\?Out .*|Out $PDF_DIR|" /etc/cups/cups-pdf.conf
up() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
up || /usr/sbin/cupsd
for i in $(seq 20); do up && break; sleep 0.5; done
# Mono draws a landscape page as landscape PostScript and also sends "landscape" to CUPS, whose
# pstops then turns every page after the first: the queue takes PostScript as it comes.
sed '/^\*LandscapeOrientation/i *cupsFilter: "application/postscript 0 -"\n*cupsFilter: "application/vnd.cups-postscript 0 -"' \
  /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd > /tmp/pdf-printer.ppd
lpadmin -p PDF -E -v cups-pdf:/ -P /tmp/pdf-printer.ppd 2>/dev/null
lpadmin -d PDF
lpstat -d
echo "PDFs go to $PDF_DIR"
