#!/usr/bin/env bash
# Stand-in for the receipt printer: a CUPS queue named "slips", the default destination, that
# writes each job to one file as PostScript (replaced by each new job). Needs Debian's cups.
# Run it again at any time; the file is $SLIP_FILE, /tmp/winprinting/slip.ps by default.
set -e
slip="${SLIP_FILE:-/tmp/winprinting/slip.ps}"
mkdir -p "$(dirname "$slip")"
chmod 777 "$(dirname "$slip")"
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
running() { lpstat -r 2>/dev/null | grep -q '^scheduler is running'; }
running || /usr/sbin/cupsd </dev/null >/dev/null 2>&1
until running; do sleep 0.2; done
lpadmin -p slips -E -v "file://$slip" -m drv:///sample.drv/generic.ppd
lpadmin -d slips
echo "printer stand-in: queue slips writes each slip to $slip"
