/*
 * Drives Teste_Netzwerk through Prog.Start and checks what it leaves behind: values written back
 * to the settings (read with Prog.Lesen and indexed by key), lines in the network error log, and
 * mails caught by a local SMTP server. The constructor sets six monitored addresses to distinct
 * loopback addresses and the mail server setting to that server. Single tests then swap one
 * address for an unresolvable name to provoke a failure. Ping overloads, address conversion,
 * Wake-on-LAN and the NetDetect helper script are also tested on their own.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace ServerUeberwachungLight.Tests
{
    /// <summary>Laeuft im Netzwerk-Namensraum von tests/run: alle Adressen liegen auf diesem Rechner.</summary>
    public class NetzwerkTests : IDisposable
    {
        /// <summary>
        /// Collects the mails sent during one test; each test instance gets its own server,
        /// released in Dispose.
        /// </summary>
        readonly SmtpServer Smtp = new SmtpServer();
        readonly string Heute = DateTime.Now.ToString("dd.MM.yyyy");

        public NetzwerkTests()
        {
            Prog.Neu();
            Prog.Einstellungen(103, "127.0.0.1", 106, "127.0.0.3", 109, "127.0.0.4", 112, "127.0.0.5", 115, "127.0.0.6", 118, "127.0.0.7",
                142, "1", 145, "1", 148, "0", 3103, "abs@example.invalid", 3106, "127.0.0.1", 3166, "it@example.invalid", 3022, "N");
        }

        public void Dispose()
        {
            // Releasing the server after each test frees it for the next instance.
            Smtp.Dispose();
        }

        [Fact]
        public void ALL_alle_Adressen_OK_Verlauf_eine_Generation_weiter_und_keine_Mail()
        {
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/ALL");
            string[] w = Prog.Lesen();
            // After a full run each of the six address checks records "OK".
            Assert.Equal(new[] { "OK", "OK", "OK", "OK", "OK", "OK" }, new[] { w[196], w[199], w[226], w[229], w[169], w[172] });
            Assert.Equal("OK", w[2602]);
            // With no earlier run, index 2800 gets "J" and 2830 "?".
            Assert.Equal(new[] { "J", "?" }, new[] { w[2800], w[2830] });
            string Zeit = w[193];
            Assert.StartsWith(Heute + "/", Zeit);

            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/ALL");
            w = Prog.Lesen();
            // The second run shifts one generation: the "J" from 2800 moves to 2830, 2800 becomes
            // "OK", and the first run's timestamp from index 193 appears at 2818. Nothing is
            // mailed when everything is reachable.
            Assert.Equal(new[] { "OK", "J", "OK", Zeit }, new[] { w[2800], w[2830], w[2815], w[2818] });
            Assert.Empty(Smtp.Mails);
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void Mailgrenze_der_Muster_INI_und_Netzwerktest_teilen_keine_Eintraege()
        {
            Prog.Einstellungen(52, "cmd@example.invalid", 55, "127.0.0.1", 64, "default@example.invalid");
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Eins", "---");
            // Sending a command mail stores "1000" at index 139.
            Assert.Equal("1000", Prog.Lesen()[139]);
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/ALL");
            string[] w = Prog.Lesen();
            // The network test writes its own values at 163 and 166; the second command mail still
            // goes out, so both subjects arrive in order.
            Assert.Equal(new[] { "20", "100", "OK" }, new[] { w[163], w[166], w[196] });
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Zwei", "---");
            Assert.Equal(new[] { "Eins", "Zwei" }, Smtp.Mails.Select(x => x.Subject));
        }

        [Fact]
        public void Unaufloesbare_Adresse_zaehlt_als_Netzwerkfehler()
        {
            Prog.Einstellungen(103, "nohost.invalid");
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/ALL");
            string[] w = Prog.Lesen();
            // One unresolvable address yields "0/1" for that check, "0" at 175 and
            // "Netzwerkfehler" overall, while the next address still reports OK.
            Assert.Equal(new[] { "0/1", "0", "Netzwerkfehler", "OK" }, new[] { w[196], w[175], w[2602], w[199] });
            Assert.Contains("Adresse nohost.invalid nicht erreichbar", File.ReadAllText(Prog.Pfad("LogProt/NetzwerkFehlerProt.txt")));
        }

        [Fact]
        public void Modus_I_schickt_Statusmail_mit_Netzwerkfehlerprotokoll()
        {
            // Mode "I" with 3019 at "J" mails on this run; failing the address under key 112 gives
            // the gateway-error subject, and the body still lists the reachable server.
            Prog.Einstellungen(3016, "I", 3019, "J", 112, "nohost.invalid");
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/N");
            var m = Assert.Single(Smtp.Mails);
            Assert.Equal("Netzwerk-Status: Gateway-Fehler!", m.Subject);
            Assert.Equal("it@example.invalid", m.To.Single().Address);
            Assert.Contains("Server (127.0.0.1): OK", m.Body);
            // The network error log is the only attachment.
            Assert.Equal("NetzwerkFehlerProt.txt", m.Attachments.Single().Name);
        }

        [Fact]
        public void Modus_F_Mail_nur_bei_Fehler_und_hoechstens_1513_am_Tag()
        {
            // Daily maximum 1 with counter and date cleared; a run without failures sends nothing
            // in mode "F".
            Prog.Einstellungen(3016, "F", 1513, "1", 1510, "0", 1507, "");
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/N");
            Assert.Empty(Smtp.Mails);
            Prog.Einstellungen(118, "nohost.invalid");
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/N");
            // Two failing runs send one mail, since the maximum is reached after the first;
            // afterwards the counter holds 1 and the date today.
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/N");
            var m = Assert.Single(Smtp.Mails);
            Assert.Contains("Das ist das 1. von 1 heute maximal zu versendenden Warnmails.", m.Body);
            string[] w = Prog.Lesen();
            Assert.Equal(new[] { "1", Heute }, new[] { w[1510], w[1507] });
        }

        [Fact]
        public void Neustart_Warnung_einmal_nach_kurzem_Betrieb()
        {
            Prog.Einstellungen(3022, "J", 2719, "Normal");
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/ALL");
            Prog.Start("Teste_Netzwerk.testeNetzwerk", "/ALL");
            // Environment.TickCount is in milliseconds, so dividing by 1000 gives uptime in
            // seconds, compared with 86400, one day. Below that, two runs give exactly one mail
            // because 3022 is back at "N" after the first; otherwise none.
            bool kurz = Environment.TickCount / 1000 < 86400;
            Assert.Equal(kurz ? 1 : 0, Smtp.Mails.Length);
            if (kurz)
            {
                Assert.StartsWith("SystemNeustart um", Smtp.Mails[0].Subject);
                Assert.Contains(Environment.MachineName, Smtp.Mails[0].Body);
                Assert.Equal("N", Prog.Lesen()[3022]);
            }
        }

        [Fact]
        public void Pingpruefungen()
        {
            Teste_Netzwerk t = new Teste_Netzwerk();
            int Fehler = 0;
            string Text = "";
            // The plain overload; the others add a timeout or a ref failure counter.
            Assert.True(t.testeIP("127.0.0.1"));
            Assert.False(t.testeIP("nohost.invalid"));
            Assert.True(t.testeIP("127.0.0.1", 1000));
            Assert.True(t.testeIP("127.0.0.1", ref Fehler));
            Assert.True(t.testeIP("127.0.0.1", ref Fehler, 1));
            Assert.True(t.testeIP_SOS("127.0.0.1", ref Fehler, 1));
            Assert.True(t.teste_maskedIP("127.000.000.001"));
            Assert.True(t.testeIP("127.0.0.1", ref Fehler, 1, 0, 1));
            // Successful pings leave the counter at 0.
            Assert.Equal(0, Fehler);
            // A failure raises the counter to 1 and fills the message text.
            Assert.False(t.testeIP("nohost.invalid", ref Fehler, 1, 0, 1, ref Text));
            Assert.Equal(1, Fehler);
            Assert.NotEqual("", Text);
            // Through Prog.Start the results return as lines, first the return value, then the
            // counter started at "0", then the text, which matches the direct call's message.
            Assert.Equal("False\n1\n" + Text, Prog.Start("Teste_Netzwerk.testeIP", "nohost.invalid", "0", "1", "0", "1", "").Trim());
            Assert.True(t.isNetworkUp());
        }

        [Fact]
        public void IP_und_MAC_umwandeln()
        {
            // convert_IP drops leading zeros per octet; entferne_Doppelpunkte removes each colon
            // of the MAC.
            Assert.Equal("127.0.0.1", Prog.Start("Teste_Netzwerk.convert_IP", "127.000.000.001").Trim());
            Assert.Equal("001122334455", Prog.Start("Teste_Netzwerk.entferne_Doppelpunkte", "00:11:22:33:44:55").Trim());
        }

        [Fact]
        public void Wake_on_LAN_Paket_mit_16_mal_der_MAC()
        {
            // Receiving starts before the packet is sent, so it cannot be missed; the wait allows
            // five seconds.
            using (UdpClient Empfaenger = new UdpClient(new IPEndPoint(IPAddress.Any, 40000)))
            {
                Task<UdpReceiveResult> Paket = Empfaenger.ReceiveAsync();
                Prog.Start("Teste_Netzwerk.Rechner_starten", "001122334455");
                Assert.True(Paket.Wait(5000));
                byte[] d = Paket.Result.Buffer;
                // Six 0xFF bytes followed by the six-byte MAC sixteen times: 6 + 16 × 6 = 102
                // bytes.
                Assert.Equal(102, d.Length);
                Assert.All(d.Take(6), b => Assert.Equal(0xFF, b));
                for (int i = 1; i <= 16; i++)
                    Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }, d.Skip(i * 6).Take(6));
            }
        }

        [Fact]
        public void Dauerping_schreibt_Skript_und_startet_es_mit_der_Adresse()
        {
            string Skript = Prog.Pfad("AddOns/cmd/dauerping.bat");
            // The call throws, but the next assert shows the script file is written first.
            Assert.ThrowsAny<Exception>(() => Prog.Start("Teste_Netzwerk.DauerPing_maskedIP", "127.000.000.001"));
            Assert.Contains("ping.exe -t %1", File.ReadAllText(Skript));
            // ausfuehrbar: der Stand-in fuer die Verknuepfung von .bat mit cmd.exe
            string Protokoll = Prog.Pfad("dauerping_Aufruf.txt");
            // Replaces the script with an executable shell script that records its arguments in a
            // file, so the call can complete.
            File.WriteAllText(Skript, "#!/bin/sh\necho \"$@\" > " + Protokoll + "\n");
            Process.Start("chmod", "+x " + Skript).WaitForExit();
            Prog.Start("Teste_Netzwerk.DauerPing_maskedIP", "127.000.000.001");
            // The script runs on its own, so the test polls for its output up to 50 × 100 ms.
            for (int i = 0; i < 50 && !File.Exists(Protokoll); i++) System.Threading.Thread.Sleep(100);
            // The address arrives with the leading zeros removed.
            Assert.Equal("127.0.0.1", File.ReadAllText(Protokoll).Trim());
        }

        [Fact]
        public void NetzOK_mit_Stand_in_und_ohne_Hilfsdatei()
        {
            string Stub = Prog.Pfad("NetDetect.vbs");
            File.Delete(Stub);
            // Without NetDetect.vbs the check fails and a dialog names the missing file.
            Assert.Equal("False", Prog.Start("Teste_Netzwerk.NetzOK").Trim());
            Assert.Contains(Prog.Dialoge, d => d.Contains("NetDetect.vbs' kann nicht gefunden werden"));
            File.Copy(Prog.Pfad("stubs/NetDetect.vbs"), Stub);
            Process.Start("chmod", "+x " + Stub).WaitForExit();
            // With the helper script present the check passes and Netzinfo.txt holds the address
            // line.
            Assert.Equal("True", Prog.Start("Teste_Netzwerk.NetzOK").Trim());
            Assert.Contains("IP-Adresse          : 127.0.0.2", File.ReadAllLines(Prog.Pfad("Netzinfo.txt")));
            Prog.Einstellungen(118, "nohost.invalid");
            // An unresolvable address under key 118 makes the check fail although the helper
            // works.
            Assert.Equal("False", Prog.Start("Teste_Netzwerk.NetzOK").Trim());
            // eine zu kurze Netzinfo.txt gilt nicht als gutes Netz
            File.WriteAllText(Stub, "#!/bin/sh\ncd \"$(dirname \"$0\")\"\necho Netzinfo > Netzinfo.txt\n");
            // The rewritten helper leaves a one-line Netzinfo.txt.
            Assert.Equal("False", Prog.Start("Teste_Netzwerk.NetzOK").Trim());
        }
    }
}
