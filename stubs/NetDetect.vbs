#!/bin/sh
# Stand-in fuer NetDetect.vbs (ein Windows-Script-Host-Skript, das nicht zum Projekt gehoert):
# schreibt Netzinfo.txt in seinen Ordner, im Aufbau, den Teste_Netzwerk.NetzOK liest (Zeile 4
# Adresse, 6 DNS2, 8 Gateway, 9 DNS1, jeweils ab Spalte 22), mit der eigenen Adresse, dem
# Gateway und den Namenservern dieses Rechners. Neben SUEL.exe legen und ausfuehrbar machen.
cd "$(dirname "$0")" || exit 1
Adresse=$(ip -4 -o addr show | awk '$2 != "lo" { split($4, a, "/"); print a[1]; exit }')
Gateway=$(ip -4 route show default | awk '{ print $3; exit }')
DNS1=$(awk '/^nameserver/ { print $2; exit }' /etc/resolv.conf)
DNS2=$(awk '/^nameserver/ { n++; if (n == 2) { print $2; exit } }' /etc/resolv.conf)
{
    echo "Netzinfo"
    echo "========"
    echo ""
    printf '%-20s: %s\n' "Rechnername" "$(hostname)"
    printf '%-20s: %s\n' "IP-Adresse" "${Adresse:-127.0.0.1}"
    printf '%-20s: %s\n' "Subnetzmaske" ""
    printf '%-20s: %s\n' "DNS-Server 2" "$DNS2"
    printf '%-20s: %s\n' "DHCP" ""
    printf '%-20s: %s\n' "Standardgateway" "$Gateway"
    printf '%-20s: %s\n' "DNS-Server 1" "$DNS1"
} > Netzinfo.txt
