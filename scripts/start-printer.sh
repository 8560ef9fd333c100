#!/usr/bin/env bash
# Mono prints through CUPS. Starts cupsd (when it is not running) with a default printer "PDF" that writes
# PDF files (cups-pdf), so that ClaimMaster's screen output, print preview and printing have a printer.
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  cupsd || true
  for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null && lpadmin -d PDF
fi
lpstat -p PDF >/dev/null 2>&1
