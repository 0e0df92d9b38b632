#!/usr/bin/env bash
# Printer stand-in: a real CUPS printer named PDF (Debian's cups-pdf) that writes each printout as
# a PDF file into ~/PDF/. Its PPD gets two input slots, so the program sees an automatic and a
# manual paper source. Run once before starting the program; safe to run again.
set -euo pipefail
need=""
for pkg in cups cups-bsd printer-driver-cups-pdf; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
done
if [ -n "$need" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
ppd=/tmp/labelprint-pdf.ppd
cp /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd "$ppd"
cat >> "$ppd" <<'PPD'
*OpenUI *InputSlot/Media Source: PickOne
*OrderDependency: 20 AnySetup *InputSlot
*DefaultInputSlot: Auto
*InputSlot Auto/Automatic: ""
*InputSlot Manual/Manual Feed: ""
*CloseUI: *InputSlot
PPD
lpadmin -p PDF -v cups-pdf:/ -E -P "$ppd"
lpadmin -d PDF
lpstat -p PDF
