/*
 * Runs the Info mail functions against a local SMTP server and checks recipients, senders,
 * subjects, bodies, attachments, the send log and any PopUps or message boxes. The constructor
 * sets up account 1 (sender 3103, server 3106, no login) with recipients 3166, 3169 and 3172. It
 * also sets the router address 2545 and the quick-mail sender and recipients in 3181 to 3190, and
 * creates two attachment files. Most calls pass "/n" or "/I" and a mail level such as Normal,
 * Wichtig or Heiß, which decides who gets the mail.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using Xunit;

namespace ServerUeberwachungLight.Tests
{
    public class InfoMailTests : IDisposable
    {
        /// <summary>
        /// A new server per test instance; tests that need a stopped server or one with login
        /// dispose or replace it.
        /// </summary>
        SmtpServer Smtp = new SmtpServer();

        public InfoMailTests()
        {
            Prog.Neu();
            Prog.Einstellungen(3103, "abs@example.invalid", 3106, "127.0.0.1", 3109, "N", 3166, "e1@example.invalid",
                3169, "e2@example.invalid", 3172, "e3@example.invalid", 2716, "Normal", 2545, "router@example.invalid",
                3181, "quick@example.invalid", 3184, "qn@example.invalid", 3187, "qit@example.invalid", 3190, "qh@example.invalid");
            File.WriteAllText(Prog.Pfad("Anhang1.txt"), "eins");
            File.WriteAllText(Prog.Pfad("Anhang2.txt"), "zwei");
        }

        public void Dispose()
        {
            Smtp.Dispose();
        }

        /// <summary>
        /// Keeps the To order, so a check also catches recipients in the wrong order.
        /// </summary>
        static string[] An(MailMessage m)
        {
            return m.To.Select(a => a.Address).ToArray();
        }

        static string[] Anhaenge(MailMessage m)
        {
            return m.Attachments.Select(a => a.Name).ToArray();
        }

        /// <summary>
        /// Each send appends "sender, recipient, server, user, OK|FEHLER" to this log.
        /// </summary>
        string Log()
        {
            return File.ReadAllText(Prog.Pfad("LogProt/MailversandLog.txt"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void Status_Mail_jede_Ueberladung_haengt_vorhandene_Anhaenge_an(int Anzahl)
        {
            // der letzte Anhang fehlt und wird uebergangen
            string[] Anhang = { Prog.Pfad("Anhang1.txt"), Prog.Pfad("Anhang2.txt"), Prog.Pfad("Anhang1.txt"), Prog.Pfad("Anhang2.txt"), Prog.Pfad("fehlt.txt") };
            // Skip(5 - Anzahl) takes the last Anzahl paths, so every nonzero count includes the
            // missing fehlt.txt. For example, Anzahl 3 passes Anhang1, Anhang2 and fehlt.txt and
            // expects two attachments. Each count calls a different overload.
            string[] args = new[] { "Info.Status_Mail_versenden", "Statusbetreff", "Statustext" }.Concat(Anhang.Skip(5 - Anzahl)).Concat(new[] { "/n", "Normal" }).ToArray();
            Prog.Start(args);
            MailMessage m = Assert.Single(Smtp.Mails);
            Assert.Equal("Statusbetreff", m.Subject);
            // With level Normal only recipient 1 gets the mail.
            Assert.Equal(new[] { "e1@example.invalid" }, An(m));
            Assert.Equal("abs@example.invalid", m.From.Address);
            Assert.Contains("Statustext", m.Body);
            Assert.Contains("Testzeitpunkt", m.Body);
            Assert.Equal(Anzahl == 0 ? 0 : Anzahl - 1, Anhaenge(m).Length);
            // nach dem Versand sind die Anhaenge wieder frei
            using (File.Open(Prog.Pfad("Anhang2.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            Assert.Empty(Prog.Dialoge);
        }

        [Theory]
        [InlineData("Normal", "e2@example.invalid", "e1@example.invalid")]
        [InlineData("Wichtig", "e2@example.invalid", "e1@example.invalid,e2@example.invalid")]
        [InlineData("Heiß", "e2@example.invalid", "e1@example.invalid,e2@example.invalid,e3@example.invalid")]
        [InlineData("Heiß", "---", "e1@example.invalid,e3@example.invalid")]
        [InlineData("Heiß", "", "e1@example.invalid,e3@example.invalid")]
        public void Status_Mail_Empfaenger_nach_MailStufe(string Stufe, string Empfaenger2, string Erwartet)
        {
            // Normal sends to 3166, Wichtig adds 3169 and Heiß adds 3172; an entry of "---" or an
            // empty one in 3169 is left out.
            Prog.Einstellungen(3169, Empfaenger2);
            Prog.Start("Info.Status_Mail_versenden", "Betreff", "Text", "/n", Stufe);
            Assert.Equal(Erwartet.Split(','), An(Assert.Single(Smtp.Mails)));
        }

        [Fact]
        public void Status_Mail_mit_Aufruf_I_nennt_die_Empfaenger_im_PopUp()
        {
            // "/I" instead of "/n" makes the program show a PopUp whose title names the
            // recipients.
            Prog.Start("Info.Status_Mail_versenden", "Betreff", "Text", "/I", "Wichtig");
            Assert.Single(Smtp.Mails);
            Assert.Contains(Prog.PopUps, p => p.Contains("e1@example.invalid") && p.Contains("e2@example.invalid"));
        }

        [Fact]
        public void Router_und_Shutdown_Status_Mail()
        {
            // With level "Andere" the router mail still goes only to the address in slot 2545.
            Prog.Start("Info.RouterStatus_Mail_versenden", "Router aus", "Text", "/n", "Andere");
            Prog.Start("Info.Shutdown_StatusMail_versenden", "Shutdown", "Text", Prog.Pfad("Anhang1.txt"), "/n", "Normal");
            Assert.Equal(2, Smtp.Mails.Length);
            Assert.Equal(new[] { "router@example.invalid" }, An(Smtp.Mails[0]));
            Assert.Equal("Shutdown", Smtp.Mails[1].Subject);
            Assert.Equal(new[] { "Anhang1.txt" }, Anhaenge(Smtp.Mails[1]));
        }

        [Fact]
        public void Warn_und_Quick_Mail()
        {
            Prog.Start("Info.Warn_Mail_versenden", "Warnung", "Warntext", "/n", "Normal");
            // The attachment path goes between "/n" and the level.
            Prog.Start("Info.Warn_Mail_versenden", "Warnung2", "Warntext", "/n", Prog.Pfad("Anhang2.txt"), "Wichtig");
            Prog.Start("Info.Quick_Mail_versenden", "Quick", "Quicktext", "/n", "Normal");
            // With recipient 2 set to "---", the Heiß warning goes to e1 and e3 only.
            Prog.Einstellungen(3169, "---");
            Prog.Start("Info.Warn_Mail_versenden", "Warnung3", "Warntext", "/n", "Heiß");
            Assert.Equal(4, Smtp.Mails.Length);
            Assert.Equal(new[] { "e1@example.invalid", "e3@example.invalid" }, An(Smtp.Mails[3]));
            // das PopUp nennt nur, wer die Quickmail bekam
            Prog.Start("Info.Quick_Mail_versenden", "Quick2", "Quicktext", "/I", "Wichtig");
            // Quick mails use their own sender (3181); Normal picks qn from 3184 and Wichtig picks
            // qit from 3187.
            Assert.Equal(new[] { "qit@example.invalid" }, An(Smtp.Mails[4]));
            Assert.Contains("Mail an qit@example.invalid wurde versandt!", Prog.PopUps);
            Assert.Equal(new[] { "e1@example.invalid" }, An(Smtp.Mails[0]));
            Assert.Equal(new[] { "e1@example.invalid", "e2@example.invalid" }, An(Smtp.Mails[1]));
            Assert.Equal(new[] { "Anhang2.txt" }, Anhaenge(Smtp.Mails[1]));
            Assert.Equal("quick@example.invalid", Smtp.Mails[2].From.Address);
            Assert.Equal(new[] { "qn@example.invalid" }, An(Smtp.Mails[2]));
        }

        [Fact]
        public void Test_Mail_mit_Anmeldung_ueber_TLS_nennt_Benutzer_und_schreibt_OK()
        {
            Smtp.Dispose();
            Smtp = new SmtpServer(true);
            // "localhost" matches the certificate, and 3109 "J" turns login on with the user in
            // 3112 and the password in 3115. Level Heiß in 2716 sends the test mail to all three
            // recipients.
            Prog.Einstellungen(3106, "localhost", 3109, "J", 3112, "benutzer", 3115, "kennwort", 2716, "Heiß");
            Prog.Start("Info.Test_Mail_versenden");
            Prog.Start("Info.Warn_Mail_versenden", "Warnung", "Warntext", "/n", "Normal");
            Prog.Start("Info.Status_Mail_versenden", "Betreff", "Text", "/n", "Normal");
            Assert.Equal(3, Smtp.Mails.Length);
            MailMessage m = Smtp.Mails[0];
            Assert.Equal("Testmail", m.Subject);
            Assert.Equal(3, An(m).Length);
            Assert.Contains("Auth-User: benutzer", m.Body);
            // With login on, the user name fills the fourth field of the log line.
            Assert.Contains("abs@example.invalid, e1@example.invalid, localhost, benutzer, OK", Log());
            Assert.Contains(Prog.PopUps, p => p.Contains("e1@example.invalid"));
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void Test_Mail_manuell_und_EICAR()
        {
            // A single argument is just the recipient; the seven-argument form also gives
            // location, device, sender and server plus two empty values, and sends from abs2.
            Prog.Start("Info.Test_Mail_versenden_manuell", "m1@example.invalid");
            Prog.Start("Info.Test_Mail_versenden_manuell", "Ort", "Gerät", "m2@example.invalid", "abs2@example.invalid", "127.0.0.1", "", "");
            // Without an address the EICAR mail goes to recipient 1; its body carries the EICAR
            // test string.
            Prog.Start("Info.EICAR_Test_Mail_versenden");
            Prog.Start("Info.EICAR_Test_Mail_versenden", "m3@example.invalid");
            Assert.Equal(new[] { "m1@example.invalid", "m2@example.invalid", "e1@example.invalid", "m3@example.invalid" }, Smtp.Mails.Select(m => An(m)[0]));
            Assert.Equal("abs2@example.invalid", Smtp.Mails[1].From.Address);
            Assert.Contains("EICAR-STANDARD-ANTIVIRUS-TEST-FILE", Smtp.Mails[3].Body);
            Assert.Contains(Prog.Dialoge, d => d.Contains("Testmail wurde an m2@example.invalid versandt!"));
            foreach (string e in new[] { "m1", "m2", "e1", "m3" })
                Assert.Contains(e + "@example.invalid, 127.0.0.1, , OK", Log());
        }

        [Fact]
        public void Mail_versenden_setzt_SendError_nur_bei_Fehler()
        {
            MailMessage msg = new MailMessage("abs@example.invalid", "m@example.invalid", "Direkt", "Text");
            bool Fehler = false;
            // Mail_versenden sets the ref flag only on failure, so it stays false after a good
            // send.
            new Info().Mail_versenden(msg, "127.0.0.1", false, "", "", "/n", ref Fehler);
            Assert.False(Fehler);
            Assert.Equal("Direkt", Assert.Single(Smtp.Mails).Subject);
            // ein Fehler ausserhalb von SMTP (hier: keine Mail) gilt auch als nicht versandt
            new Info().Mail_versenden(null, "127.0.0.1", false, "", "", "/n", ref Fehler);
            Assert.True(Fehler);
            // Reset so that the next assertion proves a refused connection sets the flag again.
            Fehler = false;
            Smtp.Dispose();
            new Info().Mail_versenden(new MailMessage("abs@example.invalid", "m@example.invalid", "Direkt", "Text"), "127.0.0.1", false, "", "", "/n", ref Fehler);
            Assert.True(Fehler);
        }

        [Fact]
        public void HelpCall_eine_Mail_je_Empfaenger_und_Strich_laesst_aus()
        {
            Prog.Einstellungen(52, "hc@example.invalid", 55, "127.0.0.1");
            // Slots 52 and 55 give the sender and server, and each helper address gets its own
            // mail. The second call passes "---" for the first helper, which is skipped, and
            // leaves phone and mail empty.
            Prog.Start("Info.HelpCall_Mail_versenden", "Name", "0123", "n@example.invalid", "Drucker", "h1@example.invalid", "h2@example.invalid");
            Prog.Start("Info.HelpCall_Mail_versenden", "Name", "", "", "Drucker", "---", "h3@example.invalid");
            Assert.Equal(new[] { "h1@example.invalid", "h2@example.invalid", "h3@example.invalid" }, Smtp.Mails.Select(m => An(m).Single()));
            Assert.All(Smtp.Mails, m => Assert.Equal("Helpcall von Name", m.Subject));
            Assert.Contains("(Tel. 0123, Mail: n@example.invalid)", Smtp.Mails[0].Body);
            // Removing "=\r\n" undoes quoted-printable soft line breaks, which can split the
            // address inside the encoded body.
            Assert.Contains("Erhalt des Mails: hc@example.invalid", Smtp.Mails[2].Body.Replace("=\r\n", ""));
        }

        [Fact]
        public void Server_antwortet_nicht_FEHLER_Zeile_und_keine_Ausnahme()
        {
            // With the server stopped, the test mail logs FEHLER and shows one message box. The
            // status mail shows none but writes its subject to Uebermittlungsfehlerprotokoll.txt.
            Smtp.Dispose();
            Prog.Start("Info.Test_Mail_versenden");
            Prog.Start("Info.Status_Mail_versenden", "Betreff", "Text", "/n", "Normal");
            Assert.Contains("abs@example.invalid, e1@example.invalid, 127.0.0.1, , FEHLER", Log());
            Assert.Contains("Testmail konnte nicht versendet werden!", Assert.Single(Prog.Dialoge));
            Assert.Contains("Betreff: Betreff", File.ReadAllText(Prog.Pfad("LogProt/Uebermittlungsfehlerprotokoll.txt")));
        }
    }
}
