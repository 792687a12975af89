#!/usr/bin/env bash
# Stand-in printer: not a real printer, but a CUPS queue (Debian's cupsd) whose device is
# /dev/null, made the default, so that print previews and print jobs have a printer to use.
# Safe to run again: it only starts or sets up what is missing.
set -eu
queue=SpeedStatNull
conf=/etc/cups/cups-files.conf
if ! grep -q '^FileDevice Yes' "$conf"; then
  echo 'FileDevice Yes' >> "$conf"
  pkill -x cupsd || true
  sleep 1
fi
pgrep -x cupsd > /dev/null || cupsd
for i in $(seq 1 50); do
  lpstat -r 2>/dev/null | grep -q 'is running' && break
  sleep 0.2
done
lpstat -p "$queue" > /dev/null 2>&1 || lpadmin -p "$queue" -E -v file:///dev/null
lpadmin -d "$queue"
