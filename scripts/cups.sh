#!/bin/sh
# Starts the CUPS scheduler (if it is not running) and creates cups-pdf queues for driver printers.
# Installs nothing. Needs (Debian): cups cups-client cups-bsd printer-driver-cups-pdf (and poppler-utils
# for pdftotext in the tests). Run as root.
# Usage: scripts/cups.sh [QUEUE...]   (default queue: POS80)
# Each queue's PDFs land in /var/spool/cups-pdf/<QUEUE>/ (per-queue cups-pdf config, job id in the name).
set -e
[ $# -gt 0 ] || set -- POS80
if ! LC_ALL=C lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    i=0
    until LC_ALL=C lpstat -r 2>/dev/null | grep -q "is running"; do
        i=$((i+1)); [ $i -lt 50 ] || { echo "cupsd did not start" >&2; exit 1; }
        sleep 0.2
    done
fi
# cairo's PostScript (Mono printing) can give two font subsets the same /FontName; ghostscript then
# turns the second one into Type 3 glyphs that carry no text. Number the names before converting.
cat > /etc/cups/cups-pdf-gs.sh <<'GS'
#!/bin/sh
# $1 ghostscript, $2 PDF version, $3 output file, $4 PostScript input
perl -0pi -e 's{/FontName /(\S+) def}{"/FontName /$1-" . $n++ . " def"}ge' "$4"
exec "$1" -q -dCompatibilityLevel="$2" -dNOPAUSE -dBATCH -dSAFER -sDEVICE=pdfwrite -sOutputFile="$3" \
    -dAutoRotatePages=/PageByPage -dAutoFilterColorImages=false -dColorImageFilter=/FlateEncode -dPDFSETTINGS=/prepress -c -f "$4"
GS
chmod 755 /etc/cups/cups-pdf-gs.sh
for q in "$@"; do
    out=/var/spool/cups-pdf/$q
    mkdir -p "$out"
    printf 'Out %s\nLabel 1\nGSCall /etc/cups/cups-pdf-gs.sh %%s %%s %%s %%s\n' "$out" > "/etc/cups/cups-pdf-$q.conf"
    lpadmin -p "$q" -v "cups-pdf:/$q" -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd -E 2>/dev/null
    cupsenable "$q"; cupsaccept "$q"
done
lpstat -p "$@"
