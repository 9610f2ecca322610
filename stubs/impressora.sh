#!/usr/bin/env bash
# Stand-in for the collector's printer: starts CUPS with the cups-pdf virtual printer "PDF" as the
# default, so that each printed document lands as a PDF file (for root, in $HOME/PDF).
set -e
lpstat -r | grep -q "scheduler is running" || cupsd
for i in $(seq 30); do lpstat -r | grep -q "scheduler is running" && break; sleep 1; done
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
