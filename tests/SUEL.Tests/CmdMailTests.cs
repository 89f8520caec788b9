/*
 * Runs the program's command-line mail functions (the cmdMail entry points and a few Info helpers)
 * through Prog.Start against a local SMTP server. It then checks the received mails, the lines in
 * MailversandLog.txt and any message boxes or PopUps. Each test gets a fresh program folder and a
 * new server from the constructor; a test that needs a different server disposes the field and
 * replaces it. Settings are saved into SUEL.INI as slot/value pairs, and a Start call sees only
 * the values saved before it, so the order of Einstellungen and Start calls matters.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Xunit;

namespace ServerUeberwachungLight.Tests
{
    public class CmdMailTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts its own server on port
        /// 25; disposing it early makes every later send in that test fail.
        /// </summary>
        SmtpServer Smtp = new SmtpServer();

        public CmdMailTests()
        {
            // Resets the folder to the sample INI, which must happen before Einstellungen reads
            // and rewrites that INI.
            Prog.Neu();
            DateTime Jetzt = DateTime.Now;
            // Slot 52 is the sender of the cmd mails, 55 their server and 64 their default
            // recipient, and 82 "N" turns login off. Slots 151 and 157 get the current hour and
            // day, and the counters 154 and 160 start at zero. Slots 163 and 166 allow 100 mails
            // per hour and 500 per day, so only the limit test reaches a limit. Slots 3103, 3124
            // and 3145 are the senders of accounts 1 to 3 with their servers, 3166 is recipient 1,
            // and 2716 sets the test-mail level.
            Prog.Einstellungen(52, "cmd@example.invalid", 55, "127.0.0.1", 64, "default@example.invalid", 82, "N",
                151, Jetzt.Hour, 154, "0", 157, Jetzt.Day, 160, "0", 163, "100", 166, "500", 2716, "Normal",
                3124, "abs2@example.invalid", 3127, "127.0.0.1", 3145, "abs3@example.invalid", 3148, "127.0.0.1",
                3103, "backup@example.invalid", 3106, "127.0.0.1", 3109, "N", 3166, "it@example.invalid");
        }

        public void Dispose()
        {
            Smtp.Dispose();
        }

        static string An(MailMessage m)
        {
            return string.Join(",", m.To.Select(a => a.Address));
        }

        /// <summary>
        /// Each send appends a line "sender, recipient, server, user, OK|FEHLER" to this log; the
        /// user field stays empty when login is off.
        /// </summary>
        static string Log()
        {
            return File.ReadAllText(Prog.Pfad("LogProt/MailversandLog.txt"));
        }

        [Fact]
        public void Backup_Meldungen()
        {
            // These three logs are the attachments of the last three calls below; only their
            // existence matters, not their text.
            File.WriteAllText(Prog.Pfad("LogProt/backupSchule.log"), "Schule");
            File.WriteAllText(Prog.Pfad("LogProt/backupSOS.log"), "SOS");
            File.WriteAllText(Prog.Pfad("LogProt/Copy2RemoteLog.txt"), "Remote");
            // Without a recipient, or with "/" or "---", the mail goes to the default recipient in
            // slot 64; an address replaces it. The expected list below shows this position by
            // position.
            Prog.Start("cmdMail.backup_Mail_versenden");
            Prog.Start("cmdMail.backup_Mail_versenden", "e1@example.invalid");
            Prog.Start("cmdMail.backup_Mail_mFrSp_versenden", "/");
            Prog.Start("cmdMail.backup2k12Erfolg_Mail_versenden", "---");
            Prog.Start("cmdMail.backup2k12Fehler_Mail_versenden", "e2@example.invalid");
            // These three calls use account 1 (sender 3103, server 3106) and recipient 3166
            // instead of the cmd settings, which is why the From checks split at index 5.
            Prog.Start("cmdMail.backup_Mail1A_versenden");
            Prog.Start("cmdMail.backup_Mail2A_versenden");
            Prog.Start("cmdMail.bcc2r_Mail1A_versenden");
            MailMessage[] m = Smtp.Mails;
            Assert.Equal(new[] { "default@example.invalid", "e1@example.invalid", "default@example.invalid", "default@example.invalid", "e2@example.invalid",
                "it@example.invalid", "it@example.invalid", "it@example.invalid" }, m.Select(An));
            Assert.All(m.Take(5), x => Assert.Equal("cmd@example.invalid", x.From.Address));
            Assert.All(m.Skip(5), x => Assert.Equal("backup@example.invalid", x.From.Address));
            // "TestStandort" is slot 7 of the sample INI.
            Assert.StartsWith("BackupInfo TestStandort / LW / ", m[2].Subject);
            Assert.Equal("Erfolgreiches Backup an TestStandort", m[3].Subject);
            Assert.Contains("FEHLER", m[4].Subject);
            // Mail1A attaches only backupSchule.log, Mail2A attaches both backup logs, and bcc2r
            // attaches only Copy2RemoteLog.txt.
            Assert.Equal(new[] { "backupSchule.log" }, m[5].Attachments.Select(a => a.Name));
            Assert.Equal(new[] { "backupSchule.log", "backupSOS.log" }, m[6].Attachments.Select(a => a.Name));
            Assert.Equal(new[] { "Copy2RemoteLog.txt" }, m[7].Attachments.Select(a => a.Name));
            // The subject of this mail reports an error, but its log line ends in OK because the
            // send itself succeeded.
            Assert.Contains("cmd@example.invalid, e2@example.invalid, 127.0.0.1, , OK", Log());
            Assert.All(Prog.Dialoge, d => Assert.StartsWith("Erfolg : Mail wurde versendet an it@example.invalid", d));
            // die Protokolle sind nach dem Versand wieder frei; fehlt eines, wird der Fehler protokolliert
            foreach (string f in new[] { "backupSchule.log", "backupSOS.log", "Copy2RemoteLog.txt" })
                using (File.Open(Prog.Pfad("LogProt/" + f), FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            File.Delete(Prog.Pfad("LogProt/backupSOS.log"));
            Prog.Start("cmdMail.backup_Mail2A_versenden");
            Assert.Contains("backup@example.invalid, it@example.invalid, 127.0.0.1, , FEHLER", Log());
        }

        [Fact]
        public void Meldungen_mit_Anmeldung_ueber_TLS()
        {
            // The replacement server requires STARTTLS and the login benutzer/kennwort. Slot 55
            // becomes "localhost" to match the certificate, and 82 "J" turns login on with the
            // user in 85 and the password in 88.
            Smtp.Dispose();
            Smtp = new SmtpServer(true);
            Prog.Einstellungen(55, "localhost", 82, "J", 85, "benutzer", 88, "kennwort");
            Prog.Start("cmdMail.backup_Mail_versenden");
            Prog.Start("cmdMail.backup_Mail_versenden", "e1@example.invalid");
            Prog.Start("cmdMail.backup2k12Fehler_Mail_versenden", "e2@example.invalid");
            // Takes the subject first, then the recipient; the argument-less cmd_Mail_versenden
            // that follows goes to the default recipient.
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Betreff2", "e3@example.invalid");
            Prog.Start("cmdMail.cmd_Mail_versenden");
            Assert.Equal(new[] { "default@example.invalid", "e1@example.invalid", "e2@example.invalid", "e3@example.invalid", "default@example.invalid" },
                Smtp.Mails.Select(An));
        }

        [Fact]
        public void RoboCopy_Sicherung_wartet_auf_das_Skript_und_meldet_Quelle_Ziel_Parameter()
        {
            // Writes robo.cmd into the program folder with source, destination and the extra
            // parameters.
            Prog.Start("Info.erstelle_RoboCopySkriptBat", "robo.cmd", "D:\\Daten", "E:\\Ziel", " /MIR");
            string Skript = Prog.Pfad("robo.cmd");
            string Fertig = Prog.Pfad("robo_fertig.txt");
            // die erste Zeile (@Echo off) wird zur Shebang-Zeile: der Stand-in fuer die Verknuepfung von .cmd mit cmd.exe
            string[] Inhalt = File.ReadAllLines(Skript);
            Inhalt[0] = "#!/bin/sh";
            // The appended line waits two seconds before creating robo_fertig.txt, so finding that
            // file right after the mail call proves the call waited for the script.
            File.WriteAllLines(Skript, Inhalt.Concat(new[] { "sleep 2; touch " + Fertig }));
            // The script must be executable so that starting it runs it through its shebang line.
            Process.Start("chmod", "+x " + Skript).WaitForExit();
            string[] Zeilen = new string[3];
            // The three-element array is filled from the script; element 1 holds the robocopy
            // command line with the quoted source.
            new cmdMail().RoboCopySkript_einlesen("robo.cmd", ref Zeilen);
            Assert.StartsWith("\"C:\\Windows\\system32\\robocopy.exe\" \"D:\\Daten\"", Zeilen[1]);

            // "---" sends to the default recipient.
            Prog.Start("cmdMail.RoboCopy_backup_Mail_versenden", "robo.cmd", "---");
            Assert.True(File.Exists(Fertig));
            MailMessage m = Assert.Single(Smtp.Mails);
            Assert.Equal("default@example.invalid", An(m));
            Assert.Contains("SicherungsQuelle: \"D:\\Daten\"", m.Body);
            Assert.Contains("SicherungsZiel: \"E:\\Ziel\"", m.Body);
            // The body lists "/E /COPYALL" followed by the " /MIR" given at creation.
            Assert.Contains("SicherungsParameter: /E /COPYALL /MIR", m.Body);
        }

        [Fact]
        public void Meldungen_Betreff_Viren_Ereignis_Replikation()
        {
            // A single argument is the subject only, and the mail goes to the default recipient;
            // the second call adds a recipient.
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Betreff1");
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Betreff2", "e1@example.invalid");
            // Distinct makes this check hold whether both addresses share one mail or each gets
            // its own.
            Prog.Start("cmdMail.cmd_Mail_VirenMeldung_versenden", "v1@example.invalid", "v2@example.invalid");
            // The event mail arrives last, which is why m.Last() picks it.
            Prog.Start("cmdMail.Event_Mail_versenden", "Ereignis", "5");
            MailMessage[] m = Smtp.Mails;
            Assert.Equal(new[] { "Betreff1", "Betreff2", "Ereignis" }, new[] { m[0].Subject, m[1].Subject, m.Last().Subject });
            Assert.Equal(new[] { "default@example.invalid", "e1@example.invalid" }, new[] { An(m[0]), An(m[1]) });
            Assert.Equal(new[] { "v1@example.invalid", "v2@example.invalid" }, m.Where(x => x.Subject == "!!! Schadsoftware entdeckt !!!").SelectMany(x => x.To).Select(a => a.Address).Distinct());
            Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), File.ReadAllLines(Prog.Pfad("Config/TimeDiff.Dat"))[1]);
        }

        [Fact]
        public void Ereignis_und_Replikation_halten_die_Pause_ein()
        {
            Prog.Start("cmdMail.Event_Mail_versenden", "Ereignis", "5");
            // Sent right after the event mail, the replication mail is refused during the pause;
            // the program shows a PopUp instead of a message box.
            Prog.Start("cmdMail.ReplicationStatus_Mail_versenden", "Replikation", "5", "---");
            Assert.Single(Smtp.Mails);
            Assert.Contains("Dzt. kein weiterer Mailversand möglich!", Prog.PopUps);
            // letzter Versand vor zwei Stunden: die Pause ist vorbei
            File.WriteAllLines(Prog.Pfad("Config/TimeDiff.Dat"), new[] { DateTime.Now.AddHours(-2).ToString("HH:mm"), DateTime.Now.AddHours(-2).ToString("dd.MM.yyyy") });
            Prog.Start("cmdMail.ReplicationStatus_Mail_versenden", "Replikation", "5", "r@example.invalid");
            Assert.Equal(2, Smtp.Mails.Length);
            // The second mail is the replication mail, sent to the address passed in.
            Assert.Equal("r@example.invalid", An(Smtp.Mails[1]));
        }

        [Fact]
        public void Testmails()
        {
            Prog.Start("cmdMail.cmd_Mail_versenden");
            Prog.Start("cmdMail.cmd_Mail_versenden", "m@example.invalid");
            // "---" keeps the default recipient; Abs2 and Abs3 send from the senders in slots 3124
            // and 3145 instead of slot 52.
            Prog.Start("cmdMail.cmd_TestMail_versenden", "---");
            Prog.Start("cmdMail.cmd_TestMail_Abs2_versenden", "---");
            Prog.Start("cmdMail.cmd_TestMail_Abs3_versenden", "t3@example.invalid");
            // The 3SMTPi call asks a question first; answering Yes lets it send one test mail
            // through each of the three accounts, all to the given address.
            Prog.Antwort = DialogResult.Yes;
            Prog.Start("cmdMail.cmd_TestMail_3SMTPi_versenden", "i@example.invalid");
            MailMessage[] m = Smtp.Mails;
            Assert.Equal(new[] { "default@example.invalid", "m@example.invalid", "default@example.invalid", "default@example.invalid", "t3@example.invalid" }, m.Take(5).Select(An));
            Assert.Equal(new[] { "abs2@example.invalid", "abs3@example.invalid" }, new[] { m[3].From.Address, m[4].From.Address });
            Assert.Equal(new[] { "cmd@example.invalid", "abs2@example.invalid", "abs3@example.invalid" }, m.Skip(5).Select(x => x.From.Address));
            Assert.All(m.Skip(5), x => Assert.Equal("i@example.invalid", An(x)));
        }

        [Fact]
        public void Drei_SMTP_Testmail_an_jeden_Server_einmal_gezaehlt()
        {
            // Three mails go out, one per sender, yet both counters, in slots 154 and 160, end at
            // 1.
            Prog.Start("cmdMail.cmd_TestMail_3SMTP_versenden", "---");
            Assert.Equal(new[] { "cmd@example.invalid", "abs2@example.invalid", "abs3@example.invalid" }, Smtp.Mails.Select(x => x.From.Address));
            string[] w = Prog.Lesen();
            Assert.Equal(new[] { "1", "1" }, new[] { w[154], w[160] });
            // die Laufwerke der Muster-INI bleiben neben den Konten 2 und 3 erhalten
            string HDs = Prog.Start("Info.Testergebnisse_HDs_erzeugen", "Text", "Betreff", "OK");
            Assert.Contains("Freier Speicherplatz auf LW C: ", HDs);
            Assert.DoesNotContain("example", HDs);
        }

        [Fact]
        public void Zaehler_Grenze_pro_Stunde_und_Tag_und_neue_Stunde()
        {
            // Slot 163 allows 1 mail per hour and slot 166 allows 2 per day, counted from the zero
            // counters set in the constructor.
            Prog.Einstellungen(163, "1", 166, "2");
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Eins", "---");
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Zwei", "---");
            // "Zwei" is refused by the hourly limit, and the refusal is only written to
            // Fehlerprotokoll.txt.
            Assert.Single(Smtp.Mails);
            Assert.Contains("Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.", File.ReadAllText(Prog.Pfad("LogProt/Fehlerprotokoll.txt")));
            // neue Stunde: der Stundenzaehler beginnt von vorn, der Tageszaehler nicht
            Prog.Einstellungen(151, (DateTime.Now.Hour + 1) % 24);
            // With slot 151 moved off the current hour the program sees a new hour, so "Drei" goes
            // out and the day count reaches 2.
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Drei", "---");
            // Sending "Drei" stored the current hour again, so it is moved once more; "Vier"
            // passes the hourly check but hits the daily limit of 2.
            Prog.Einstellungen(151, (DateTime.Now.Hour + 1) % 24);
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Vier", "---");
            Assert.Equal(new[] { "Eins", "Drei" }, Smtp.Mails.Select(x => x.Subject));
            Assert.Contains("Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.", File.ReadAllText(Prog.Pfad("LogProt/Fehlerprotokoll.txt")));
            // neuer Tag: beide Zaehler beginnen von vorn
            Prog.Einstellungen(157, DateTime.Now.AddDays(-1).Day);
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Fuenf", "---");
            Assert.Equal("Fuenf", Smtp.Mails.Last().Subject);
            string[] w = Prog.Lesen();
            Assert.Equal(new[] { "1", "1" }, new[] { w[154], w[160] });
        }

        [Fact]
        public void Server_antwortet_nicht_FEHLER_Zeile()
        {
            // With the server stopped before the call, the send fails: the log line ends in FEHLER
            // and a message box appears, which the Prog watcher closes.
            Smtp.Dispose();
            Prog.Start("cmdMail.cmd_Mail_Subj_versenden", "Betreff", "---");
            Assert.Contains("cmd@example.invalid, default@example.invalid, 127.0.0.1, , FEHLER", Log());
            Assert.NotEmpty(Prog.Dialoge);
        }

        [Fact]
        public void Protokolle_und_Hilfen()
        {
            cmdMail c = new cmdMail();
            // Each entry goes in newest first below four header lines, so 99 entries give 103
            // lines with Eintrag98 at index 4.
            for (int i = 0; i < 99; i++)
                c.cmdMail_ProtokollEintrag_erstellen("Eintrag" + i);
            string[] z = File.ReadAllLines(Prog.Pfad("LogProt/MailversandLog.txt"));
            Assert.Equal(103, z.Length);
            Assert.Equal(new[] { "Eintrag98", "Eintrag97" }, new[] { z[4], z[5] });
            // scheitert das Archivieren (eine Datei am Platz des Archivordners), bleiben die alten Eintraege stehen
            string ArchivOrdner = Prog.Pfad("LogProt/LogProtArchiv");
            Directory.Delete(ArchivOrdner, true);
            File.WriteAllText(ArchivOrdner, "");
            // "Zwischen" is added at the top, and all 99 older entries stay because nothing could
            // be archived.
            c.cmdMail_ProtokollEintrag_erstellen("Zwischen");
            z = File.ReadAllLines(Prog.Pfad("LogProt/MailversandLog.txt"));
            Assert.Equal(new[] { "Zwischen", "Eintrag98", "Eintrag0" }, new[] { z[4], z[5], z.Last() });
            File.Delete(ArchivOrdner);
            // With the path free again, this entry moves the 104 old lines (4 header lines and 100
            // entries) into MailversandLog_<today>.txt, leaving only the header and "Neu".
            c.cmdMail_ProtokollEintrag_erstellen("Neu");
            Assert.Equal(5, File.ReadAllLines(Prog.Pfad("LogProt/MailversandLog.txt")).Length);
            Assert.Equal(104, File.ReadAllLines(ArchivOrdner + "/MailversandLog_" + DateTime.Now.ToString("dd.MM.yyyy") + ".txt").Length);

            // These helpers write their own files under LogProt and AddOns; the checks only
            // require that the text passed in appears there.
            Prog.Start("cmdMail.NetzwerkFehlerprotokollEintrag_erstellen", "Netzfehler");
            Assert.Contains("Netzfehler", File.ReadAllText(Prog.Pfad("LogProt/NetzwerkFehlerProt.txt")));
            Prog.Start("cmdMail.UebermittlungsfehlerProtokollEintrag_erstellen", "Ueb", "Text");
            Assert.Contains("Text", File.ReadAllText(Prog.Pfad("LogProt/Uebprotokoll.txt")));
            Prog.Start("cmdMail.erstelle_ipcBat");
            Assert.NotEmpty(File.ReadAllLines(Prog.Pfad("AddOns/iperf/ipc.bat")));
            File.WriteAllLines(Prog.Pfad("Config/TimeDiff.Dat"), new[] { "12:34", "17.12.2026" });
            // The console output is trimmed and its carriage returns removed, so the comparison
            // does not depend on line endings.
            Assert.Equal("17.12.2026\n17.12.2026", Prog.Start("cmdMail.INI_auswerten", Prog.Pfad("Config/TimeDiff.Dat"), "1", "").Trim().Replace("\r", ""));
            Prog.Start("cmdMail.BS_auslesen");
            Prog.Start("cmdMail.freien_Speicher_ermitteln");
            // None of the helper calls above may show a message box.
            Assert.Empty(Prog.Dialoge);
        }
    }
}
