#!/usr/bin/env bash
# Stand-ins for the receipt and label printers: two cups-pdf queues, Receipt and Label, whose
# printed pages land as PDF files under $PDF_OUT/receipt and $PDF_OUT/label.
# Also gives ALSA a null default device so sounds play without a sound card.
PDF_OUT="${PDF_OUT:-/tmp/dropoff-pdf}"
mkdir -p "$PDF_OUT/receipt" "$PDF_OUT/label"
chmod 777 "$PDF_OUT/receipt" "$PDF_OUT/label"
printf 'Out %s/receipt\n' "$PDF_OUT" > /etc/cups/cups-pdf-Receipt.conf
printf 'Out %s/label\n' "$PDF_OUT" > /etc/cups/cups-pdf-Label.conf
if ! lpstat -r 2>/dev/null | grep -q 'scheduler is running'; then
    /usr/sbin/cupsd
    until lpstat -r 2>/dev/null | grep -q 'scheduler is running'; do sleep 0.2; done
fi
for Q in Receipt Label; do
    lpstat -p "$Q" >/dev/null 2>&1 || lpadmin -p "$Q" -E -v "cups-pdf:/$Q" -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
done
[ -f "$HOME/.asoundrc" ] || echo 'pcm.!default { type null }' > "$HOME/.asoundrc"
