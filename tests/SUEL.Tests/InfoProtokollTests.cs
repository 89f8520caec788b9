/*
 * Exercises the logging and report helpers of Info. Most tests launch them through Prog.Start with
 * string arguments, then read the files they leave, resolving paths through Prog.Pfad. Values
 * stored beforehand with Prog.Einstellungen steer archive limits, drive names and recorded
 * measurements. Prog.Dialoge collects raised message boxes, so a test can demand that none
 * appeared. A few tests call Info directly, or run RegistryUtils in a separate process with a
 * redirected environment; dated archive names are built from the Heute field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace ServerUeberwachungLight.Tests
{
    public class InfoProtokollTests
    {
        /// <summary>
        /// Today's date in the dd.MM.yyyy form used in archive file names; it is taken once per
        /// test, since xUnit creates a new instance for every test method.
        /// </summary>
        readonly string Heute = DateTime.Now.ToString("dd.MM.yyyy");

        public InfoProtokollTests()
        {
            // Because xUnit constructs the class anew for each test, Prog.Neu runs before every
            // single test.
            Prog.Neu();
        }

        /// <summary>
        /// Resolves the relative path through Prog.Pfad and returns the file's lines; a missing
        /// file makes File.ReadAllLines throw, which fails the calling test.
        /// </summary>
        static string[] Zeilen(string relativ)
        {
            return File.ReadAllLines(Prog.Pfad(relativ));
        }

        [Fact]
        public void Eintragsprotokolle_bekommen_ihren_Eintrag()
        {
            // The update log is the only entry method here that takes a full path instead of a
            // name, so the path is built once and reused as the expected key below.
            string Update = Prog.Pfad("LogProt/Updateprotokoll.txt");
            // For the name-based methods the file name is the first argument plus a fixed suffix,
            // so "Fehler" lands in Fehlerprotokoll.txt and "Bereich" in Bereich.log; the two
            // one-argument methods write to fixed files.
            Prog.Start("Info.ProtokollEintrag_erstellen", "Fehler", "Text1");
            Prog.Start("Info.ProtokollEintrag_erstellen_alt", "Alt", "Text2");
            Prog.Start("Info.KopierProtokollEintrag_erstellen", "Kopier", "Text3");
            Prog.Start("Info.IKARUS_UpdateProtokollEintrag_erstellen", "IKARUS", "Text4");
            Prog.Start("Info.UebermittlungsfehlerProtokollEintrag_erstellen", "Ueb", "Text5");
            Prog.Start("Info.WeitereIPprotokollEintrag_erstellen", "Text6");
            Prog.Start("Info.MailtestProtokollEintrag_erstellen", "Text7");
            Prog.Start("Info.LogfileEintrag_erstellen", "Bereich", "Text8");
            Prog.Start("Info.UpdateProtokollEintrag_erstellen", Update, "Text9");
            // Each file maps to the expected end of one of its lines; EndsWith tolerates the
            // timestamp prefix, and the "Ueb" log is the only one that puts "Betreff: " before the
            // text.
            var Erwartet = new Dictionary<string, string>
            {
                { "LogProt/Fehlerprotokoll.txt", "Text1" }, { "LogProt/Altprotokoll.txt", "Text2" }, { "LogProt/Kopierprotokoll.txt", "Text3" },
                { "LogProt/IKARUSprotokoll.txt", "Text4" }, { "LogProt/Uebprotokoll.txt", "Betreff: Text5" }, { "LogProt/WeitereIPslog.txt", "Text6" },
                { "LogProt/MailversandLog.txt", "Text7" }, { "LogProt/Bereich.log", "Text8" }, { "LogProt/Updateprotokoll.txt", "Text9" },
            };
            foreach (var e in Erwartet)
                Assert.Contains(Zeilen(e.Key), z => z.EndsWith(e.Value));
            // None of the nine calls may raise a dialog.
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void Netzwerkfehlerprotokoll_neuester_Eintrag_oben_und_Archiv_an_der_Grenze_aus_3001()
        {
            // This log keeps three header lines and inserts each new entry directly below them, so
            // after two entries "Zwei" sits at index 3 above "Eins" at index 4.
            Prog.Einstellungen(3001, "2");
            Prog.Start("Info.NetzwerkFehlerprotokollEintrag_erstellen", "Eins");
            Prog.Start("Info.NetzwerkFehlerprotokollEintrag_erstellen", "Zwei");
            string[] z = Zeilen("LogProt/NetzwerkFehlerProt.txt");
            Assert.Equal(5, z.Length);
            Assert.EndsWith("Zwei", z[3]);
            Assert.EndsWith("Eins", z[4]);
            // With the limit at "2" the third entry triggers archiving: the log restarts as header
            // plus "Drei", four lines, and the older entries move to a dated file in the
            // LogProtArchiv subfolder.
            Prog.Start("Info.NetzwerkFehlerprotokollEintrag_erstellen", "Drei");
            Assert.Equal(4, Zeilen("LogProt/NetzwerkFehlerProt.txt").Length);
            Assert.EndsWith("Drei", Zeilen("LogProt/NetzwerkFehlerProt.txt")[3]);
            Assert.Contains(Zeilen("LogProt/LogProtArchiv/NetzwerkFehlerProt_" + Heute + ".txt"), l => l.EndsWith("Eins"));
        }

        [Theory]
        [InlineData("", 20)]
        [InlineData("5", 5)]
        public void Protokoll_wird_ueber_der_Grenze_archiviert(string Grenze, int Zeilenzahl)
        {
            // An empty setting falls back to 20; "5" sets the limit directly. Trace for 5: three
            // entries plus three header lines make six lines and no archive yet; the fourth entry
            // moves all six lines into the dated archive beside the log and restarts the log with
            // header and "neu".
            Prog.Einstellungen(3001, Grenze);
            for (int i = 0; i < Zeilenzahl - 2; i++)
                Prog.Start("Info.ProtokollEintrag_erstellen", "Fehler", "Eintrag" + i);
            Assert.Equal(Zeilenzahl + 1, Zeilen("LogProt/Fehlerprotokoll.txt").Length);
            Assert.False(File.Exists(Prog.Pfad("LogProt/Fehlerprotokoll_" + Heute + ".txt")));
            Prog.Start("Info.ProtokollEintrag_erstellen", "Fehler", "neu");
            Assert.Equal(Zeilenzahl + 1, Zeilen("LogProt/Fehlerprotokoll_" + Heute + ".txt").Length);
            Assert.Equal(4, Zeilen("LogProt/Fehlerprotokoll.txt").Length);
            // ein zweites Archiv am selben Tag wird angehaengt
            for (int i = 0; i < Zeilenzahl - 2; i++)
                Prog.Start("Info.ProtokollEintrag_erstellen", "Fehler", "zwei" + i);
            // The loop's last entry archives again and appends rather than overwrites: with limit
            // 5 the archive grows from 6 to 12 lines, 2 × 5 + 2, and the first batch's "Eintrag0"
            // is still present.
            Assert.Equal(2 * Zeilenzahl + 2, Zeilen("LogProt/Fehlerprotokoll_" + Heute + ".txt").Length);
            Assert.Contains(Zeilen("LogProt/Fehlerprotokoll_" + Heute + ".txt"), z => z.EndsWith("Eintrag0"));
        }

        [Fact]
        public void Temperaturprotokoll_Archiv_in_LogProt_auch_aus_anderem_Arbeitsordner()
        {
            // A 101-line log is prepared so the next entry archives it; the archive must still
            // land in LogProt of the program folder while the working directory points at the temp
            // folder.
            File.WriteAllLines(Prog.Pfad("LogProt/TemperaturProt.txt"), Enumerable.Repeat("alt", 101));
            string Arbeitsordner = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            // The finally block restores the working directory so later tests in the same process
            // are not affected by the switch.
            try { Prog.Start("Info.Temperaturprotokoll_erstellen", "24 Grad"); }
            finally { Directory.SetCurrentDirectory(Arbeitsordner); }
            // All 101 old lines reach the archive unchanged.
            Assert.Equal(101, Zeilen("LogProt/Temperatur_" + Heute + ".txt").Length);
        }

        [Fact]
        public void Berichte_haben_Kopf_und_Zeilen()
        {
            // Called in-process; each report is written to LogProt under its first argument plus
            // "protokoll.txt", and the shutdown report also appends the range number, giving
            // Shutdownprotokoll2.txt.
            Info info = new Info();
            // The flag array runs parallel to the date array, whose index 0 is empty; only dates
            // flagged true are listed after six header lines, here indices 1 and 3.
            info.SEP_SignatureDates_Protokoll_erstellen("SEPSig", new[] { "", "01.12.2026", "02.12.2026", "03.12.2026" }, 3, 1, 3, new[] { false, true, false, true }, false);
            info.SEP_Versions_Protokoll_erstellen("SEPVer", new[] { "", "14.3" }, 1, 1, 1, null, true);
            // The count 2 limits the list to the first two of the three addresses.
            info.ScanProtokoll_erstellen("Scan", new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, 2);
            // With a MAC array each line pairs address and MAC, joined by " - ".
            info.ScanProtokoll_erstellen("ScanMAC", new[] { "127.0.0.1" }, 1, new[] { "00:11:22:33:44:55" }, 1);
            info.ShutdownProtokoll_erstellen("Shutdown", new[] { "127.0.0.7" }, 1, "Lehrer", "2", "127.0.0.1", "127.0.0.9");
            Assert.Equal(new[] { "01.12.2026", "03.12.2026" }, Zeilen("LogProt/SEPSigprotokoll.txt").Skip(6));
            Assert.Equal("SEPSigprotokoll an TestStandort", Zeilen("LogProt/SEPSigprotokoll.txt")[0]);
            Assert.Equal("14.3", Zeilen("LogProt/SEPVerprotokoll.txt").Last());
            Assert.Equal(new[] { "127.0.0.1", "127.0.0.2" }, Zeilen("LogProt/Scanprotokoll.txt").Skip(6));
            Assert.Equal("127.0.0.1 - 00:11:22:33:44:55", Zeilen("LogProt/ScanMACprotokoll.txt").Last());
            string[] s = Zeilen("LogProt/Shutdownprotokoll2.txt");
            // The third line combines range number, label and the start and end addresses from the
            // call.
            Assert.Equal("IP-Bereich 2: Lehrer (127.0.0.1 - 127.0.0.9)", s[2]);
            Assert.Contains("127.0.0.7", s);
        }

        [Fact]
        public void Systemberichte_Speicher_RAM_Temperatur()
        {
            // These reports print the values stored here, so the asserted lines are fixed strings;
            // only the temperature protocol stamps the current time, hence the pattern check
            // below.
            Prog.Einstellungen(1474, "/", 286, "17.12.2026", 262, "1234", 289, "4096", 1702, "23", 1714, "17.12.2026 10:00");
            Prog.Start("Info.SpeicherplatzInfos_erstellen");
            Prog.Start("Info.RAMSpeicherInfos_erstellen");
            Prog.Start("Info.TemperaturInfos_erstellen");
            // The sensor text passed here also ends up in Temperaturlog.txt.
            Prog.Start("Info.Temperaturen_archivieren", "Sensor1: 23");
            Prog.Start("Info.Temperaturprotokoll_erstellen", "24 Grad");
            string[] Speicher = Zeilen("LogProt/Speicherlog.txt");
            Assert.Contains("Speicherplatz auf LW /", Speicher);
            Assert.Contains("17.12.2026: 1234 MB", Speicher);
            Assert.Contains("17.12.2026: 4096 MB", Zeilen("LogProt/RAMlog.txt"));
            Assert.Contains("17.12.2026 10:00: 23 °C", Zeilen("LogProt/Temperaturlog.txt"));
            Assert.Contains(Zeilen("LogProt/Temperaturlog.txt"), z => z.Contains("Sensor1: 23"));
            // Each entry is the current time as dd.MM.yyyy HH:mm, a colon and the text.
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d: 24 Grad$", Zeilen("LogProt/TemperaturProt.txt").Last());
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void Freier_Speicher_und_Festplattenuebersicht_fuer_die_Mail()
        {
            // An existing drive reports a positive free amount; an unknown drive letter yields "0"
            // instead of an error.
            Assert.True(long.Parse(Prog.Start("Info.Freien_Speicher_ermitteln", "/").Trim()) > 0);
            Assert.Equal("0", Prog.Start("Info.Freien_Speicher_ermitteln", "Q:").Trim());
            // With a very high limit the overview carries an ACHTUNG warning; its lines are
            // separated by '\n'.
            Prog.Einstellungen(202, "/", 232, "999999", 205, "---");
            string[] Ausgabe = Prog.Start("Info.Testergebnisse_HDs_erzeugen", "Text", "Betreff", "OK").Split('\n');
            Assert.Contains(Ausgabe, z => z.StartsWith("Freier Speicherplatz auf LW / "));
            Assert.Contains(Ausgabe, z => z.Contains("ACHTUNG"));
            // ohne Warnung und mit einer Grenze, die keine Zahl ist: Laufwerkszeile bleibt, Betreff ist der Netzwerkstatus
            Prog.Einstellungen(232, "1", 235, "x");
            Ausgabe = Prog.Start("Info.Testergebnisse_HDs_erzeugen", "Text", "Betreff", "OK").Split('\n');
            Assert.DoesNotContain(Ausgabe, z => z.Contains("ACHTUNG"));
            Assert.StartsWith("Freier Speicherplatz auf LW / ", Ausgabe[1]);
            Assert.Equal("OK", Ausgabe[2]);
        }

        [Theory]
        [InlineData("10239", "10", "True")]
        [InlineData("10240", "10", "False")]
        public void Speicherplatzwarnung_an_der_Schwelle(string Frei, string Grenze, string Warnung)
        {
            // The two cases pin the boundary at 10240 for a limit of 10, that is 10 × 1024: one
            // less warns, equal does not.
            Assert.Equal(Warnung, Prog.Start("Info.Speicherplatzwarnungen_erstellen", Frei, Grenze).Trim());
        }

        [Theory]
        [InlineData(512L, "512Bytes")]
        [InlineData(2048L, "2,00 kB")]
        [InlineData(123456789L, "118,00 MB")]
        [InlineData(3221225472L, "3,00 GB")]
        [InlineData(2199023255552L, "2,00 TB")]
        public void ToByteString_Einheiten(long Bytes, string Text)
        {
            // Values below 1024 print as the bare number plus "Bytes" without a space; larger ones
            // are divided by powers of 1024 and shown with two German decimals. 123456789 /
            // 1048576 is about 117.74, yet the text is "118,00 MB", so the quotient is rounded to
            // a whole number before formatting.
            Assert.Equal(Text, Info.ToByteString(Bytes));
        }

        [Fact]
        public void Hilfen_geben_ihre_Ergebnisse()
        {
            // The version comes from the SUEL.exe file itself; the first argument is passed empty.
            Assert.Equal("1.0.0.0", Prog.Start("Info.Datei_Version_auslesen", "", Prog.Pfad("SUEL.exe")).Trim());
            File.WriteAllText(Prog.Pfad("Groesse.txt"), new string('x', 3000));
            // Raw size is "3000"; formatted, 3000 / 1024 ≈ 2.93 is rounded to "3,00 kB".
            Assert.Equal("3000", Prog.Start("Info.Dateigroesse_ermitteln", "0", Prog.Pfad("Groesse.txt")).Trim());
            Assert.Equal("3,00 kB", Prog.Start("Info.Dateigroesse_formatiert_ermitteln", "", Prog.Pfad("Groesse.txt")).Trim());
            // The first output line is a number with a German decimal comma and the second its
            // unit, hence the de-DE parse.
            string[] Zeit = Prog.Start("Info.ZeitInBetrieb", "0", "").Split('\n');
            Assert.True(double.Parse(Zeit[0], new CultureInfo("de-DE")) > 0);
            Assert.Contains(Zeit[1].Trim(), new[] { "sec", "min", "h", "Tage", "Tag", "Std", "Min" });
            Assert.Equal(10, Prog.Start("Info.ZeitInBetrieb", "0", "", "", "", "", "", "", "", "", "").Trim().Split('\n').Length);
            // Leading zeros are dropped per octet: "001" becomes "1" and "010" becomes "10".
            Assert.Equal("192.168.1.10", Prog.Start("Info.convert_IP", "192.168.001.010").Trim());
            Assert.Equal(new CultureInfo("de-DE").DateTimeFormat.GetMonthName(DateTime.Now.Month), Prog.Start("Info.aktuellerMonat").Trim());
            DateTime Start = DateTime.Now;
            Prog.Start("Info.Pause", "1");
            Assert.True((DateTime.Now - Start).TotalSeconds >= 1);
            // Missing parent folders are created as well; the whole tree is deleted afterwards.
            Prog.Start("Info.Ordner_Check", Prog.Pfad("Neu/Unter"));
            Assert.True(Directory.Exists(Prog.Pfad("Neu/Unter")));
            Directory.Delete(Prog.Pfad("Neu"), true);
        }

        [Fact]
        public void Hilfsskripte_werden_geschrieben()
        {
            // Each method name maps to the file it must write; a missing file makes Zeilen throw
            // and an empty one fails with the path as message.
            var Skripte = new Dictionary<string, string>
            {
                { "erstelle_nbtstatBat", "AddOns/cmd/nbtstat.bat" }, { "erstelle_WMIC_HDInfoBat", "AddOns/cmd/WMIC_HDInfo.bat" },
                { "erstelle_WMIC_OSInstallDateBat", "AddOns/cmd/WMIC_OSInstallDate.bat" }, { "erstelle_sfcBat", "AddOns/cmd/sfc.bat" },
                { "erstelle_dauerpingBat", "AddOns/cmd/dauerping.bat" }, { "erstelle_dauerpingAufzeichnungBat", "AddOns/cmd/dauerpingAufz.bat" },
                { "erstelle_RuheZustandAusBat", "AddOns/cmd/RuheZustandAus.bat" }, { "erstelle_RuheZustandEinBat", "AddOns/cmd/RuheZustandEin.bat" },
                { "erstelle_pathpingBat", "AddOns/cmd/pathping.bat" }, { "erstelle_RoutePrintBat", "AddOns/cmd/route_print.bat" },
                { "erstelle_nsLookupBat", "AddOns/cmd/ns_lookup.bat" }, { "erstelle_WLANInfoBAT", "AddOns/cmd/wlaninfo.bat" },
                { "erstelle_test_ZipFileBat", "AddOns/cmd/test_zipFile.bat" }, { "erstelle_CleanWipeStartBat", "AddOns/CleanWipe/cleanwipeStart.bat" },
                { "erstelle_ipsBat", "AddOns/iperf/ips.bat" }, { "erstelle_ipsmBat", "AddOns/iperf/ipsm.bat" }, { "erstelle_ipsuBat", "AddOns/iperf/ipsu.bat" },
                { "erstelle_ipsumBat", "AddOns/iperf/ipsum.bat" }, { "erstelle_ipcBat", "AddOns/iperf/ipc.bat" }, { "erstelle_ipcmBat", "AddOns/iperf/ipcm.bat" },
            };
            foreach (var s in Skripte)
            {
                Prog.Start("Info." + s.Key);
                Assert.True(Zeilen(s.Value).Length > 0, s.Value);
            }
            Assert.Contains("ping", File.ReadAllText(Prog.Pfad("AddOns/cmd/dauerping.bat")));
            // Pfade des Programmordners in Anfuehrungszeichen (Leerzeichen wie in "Program Files")
            Assert.EndsWith("dauerping.txt\"", Zeilen("AddOns/cmd/dauerpingAufz.bat")[2]);
            // Only the quote plus the folder's length is compared, in the first line of two iperf
            // scripts and the second line of test_zipFile.bat, so whatever follows the folder is
            // not checked.
            Assert.Equal(new[] { "\"" + Prog.Ordner, "\"" + Prog.Ordner, "\"" + Prog.Ordner },
                new[] { Zeilen("AddOns/iperf/ips.bat")[0], Zeilen("AddOns/iperf/ipsm.bat")[0], Zeilen("AddOns/cmd/test_zipFile.bat")[1] }.Select(z => z.Substring(0, Prog.Ordner.Length + 1)));
            Prog.Start("Info.erstelle_usbJa");
            Assert.True(File.Exists(Prog.Pfad("usb.ja")));
            // Source and target are quoted, the fixed "/E /COPYALL" follows, and the extra option
            // is appended as given, its leading space serving as separator.
            Prog.Start("Info.erstelle_RoboCopySkriptBat", "robo.cmd", "D:\\Quelle", "E:\\Ziel", " /MIR");
            Assert.Contains("\"D:\\Quelle\" \"E:\\Ziel\" /E /COPYALL /MIR", File.ReadAllText(Prog.Pfad("robo.cmd")));
            Prog.Start("Info.erstelle_WBAdminSkriptCMD", "wb.cmd", "start backup -quiet");
            Assert.Contains("start backup -quiet", File.ReadAllText(Prog.Pfad("wb.cmd")));
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void Registry_Wert_schreiben_lesen_loeschen()
        {
            // A fresh temp folder per run keeps this test's registry data apart from any other
            // run.
            string Ordner = Path.Combine(Path.GetTempPath(), "SUEL_Reg_" + Guid.NewGuid().ToString("N"));
            // These variables reach only processes started through Prog.Prozess; the folder checks
            // at the end show HOME holds the current-user data and MONO_REGISTRY_PATH the machine
            // data.
            Prog.ProzessUmgebung["HOME"] = Ordner;
            Prog.ProzessUmgebung["MONO_REGISTRY_PATH"] = Path.Combine(Ordner, "hklm");
            try
            {
                string Aus;
                foreach (string Wurzel in new[] { "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE" })
                {
                    // Exit code 0 is required for the write; the reads below only check the
                    // output.
                    Assert.Equal(0, Prog.Prozess(Ordner, out Aus, "RegistryUtils.WriteValue", Wurzel, "Software\\SUEL\\Test", "Wert", "42", "True"));
                    Prog.Prozess(Ordner, out Aus, "RegistryUtils.ReadValue", Wurzel, "Software\\SUEL\\Test", "Wert", "---");
                    Assert.Equal("42", Aus.Trim());
                    Prog.Prozess(Ordner, out Aus, "RegistryUtils.DeleteValue", Wurzel, "Software\\SUEL\\Test", "Wert");
                    Prog.Prozess(Ordner, out Aus, "RegistryUtils.ReadValue", Wurzel, "Software\\SUEL\\Test", "Wert", "---");
                    // With only the value deleted the key still exists, and the read yields an
                    // empty string rather than the default "---".
                    Assert.Equal("", Aus.Trim());
                    Prog.Prozess(Ordner, out Aus, "RegistryUtils.DeleteKey", Wurzel, "Software\\SUEL\\Test");
                    Prog.Prozess(Ordner, out Aus, "RegistryUtils.ReadValue", Wurzel, "Software\\SUEL\\Test", "Wert", "---");
                    // Once the key itself is gone, the default passed as last argument comes back.
                    Assert.Equal("---", Aus.Trim());
                }
                Assert.True(Directory.Exists(Path.Combine(Ordner, ".mono/registry/CurrentUser")));
                Assert.True(Directory.Exists(Path.Combine(Ordner, "hklm/LocalMachine")));
            }
            finally
            {
                // Clearing keeps the redirected environment from reaching processes started by
                // later tests.
                Prog.ProzessUmgebung.Clear();
            }
        }
    }
}
