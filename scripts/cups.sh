#!/bin/sh
# Starts the CUPS scheduler (if it is not running) and creates cups-pdf queues for driver printers.
# Installs nothing. Needs (Debian): cups cups-client cups-bsd printer-driver-cups-pdf (and poppler-utils
# for pdftotext in the tests). Run as root.
# Usage: scripts/cups.sh [QUEUE...]   (default queue: POS80)
# Each queue's PDFs land in /var/spool/cups-pdf/<QUEUE>/ (per-queue cups-pdf config, job id in the name).
set -e
[ $# -gt 0 ] || set -- POS80
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    i=0
    until lpstat -r 2>/dev/null | grep -q "is running"; do
        i=$((i+1)); [ $i -lt 50 ] || { echo "cupsd did not start" >&2; exit 1; }
        sleep 0.2
    done
fi
for q in "$@"; do
    out=/var/spool/cups-pdf/$q
    mkdir -p "$out"
    printf 'Out %s\nLabel 1\n' "$out" > "/etc/cups/cups-pdf-$q.conf"
    lpadmin -p "$q" -v "cups-pdf:/$q" -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd -E 2>/dev/null
    cupsenable "$q"; cupsaccept "$q"
done
lpstat -p "$@"
