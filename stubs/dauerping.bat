#!/bin/sh
# Stand-in fuer das, was cmd.exe unter Windows mit AddOns\cmd\dauerping.bat tut (die Datei, die
# Info.erstelle_dauerpingBat schreibt: "ping.exe -t %1"): pingt die Adresse im ersten Argument
# fortlaufend, bis man abbricht, mit Debians ping (Paket iputils-ping). Nach AddOns/cmd/ neben
# SUEL.exe legen und ausfuehrbar machen; das Programm schreibt seine eigene .bat nur, wenn keine
# da ist.
exec ping "$1"
