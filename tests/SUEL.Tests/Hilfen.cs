using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using netDumbster.smtp;

namespace ServerUeberwachungLight.Tests
{
    /// <summary>
    /// Startet SUEL wie ein Benutzer (im Prozess ueber den Einstiegspunkt oder als eigener Prozess),
    /// setzt den Programmordner zurueck, macht Einstellungen ueber die Klassen des Programms und
    /// schliesst jede MessageBox, damit ein Test scheitert statt haengen zu bleiben.
    /// </summary>
    static class Prog
    {
        public static readonly string Ordner = Application.StartupPath;
        /// <summary>Titel und Text jeder geschlossenen MessageBox.</summary>
        public static readonly List<string> Dialoge = new List<string>();
        /// <summary>Titel jedes angezeigten PopUps.</summary>
        public static readonly List<string> PopUps = new List<string>();
        /// <summary>Die Antwort, mit der eine MessageBox geschlossen wird.</summary>
        public static DialogResult Antwort = DialogResult.OK;

        static Prog()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(200);
                    Form[] Formen;
                    try { Formen = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (Form f in Formen)
                    {
                        lock (Dialoge)
                        {
                            if (f is PopUp)
                            {
                                if (!PopUps.Contains(f.Text)) PopUps.Add(f.Text);
                                continue;
                            }
                            FieldInfo Text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            Dialoge.Add(f.Text + ": " + (Text == null ? "" : Text.GetValue(f)));
                        }
                        DialogResult a = Antwort;
                        try { f.BeginInvoke((Action)(() => { f.DialogResult = a; f.Close(); })); }
                        catch (InvalidOperationException) { }
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Leerer Programmordner mit der Muster-SUEL.INI, wie nach dem ersten Start.</summary>
        public static void Neu()
        {
            foreach (string d in new[] { "LogProt", "Config", "StickData", "AddOns" })
                if (Directory.Exists(Pfad(d))) Directory.Delete(Pfad(d), true);
            foreach (string f in Directory.GetFiles(Ordner, "*.INI").Concat(Directory.GetFiles(Ordner, "*.txt")))
                File.Delete(f);
            Start("Info.aktuellerMonat");
            lock (Dialoge) { Dialoge.Clear(); PopUps.Clear(); }
            Antwort = DialogResult.OK;
        }

        public static string Pfad(string relativ)
        {
            return Path.Combine(Ordner, relativ.Replace('\\', '/'));
        }

        /// <summary>SUEL.exe im Prozess: gibt aus, was der Aufruf auf die Konsole schreibt.</summary>
        public static string Start(params string[] args)
        {
            TextWriter alt = Console.Out;
            StringWriter Ausgabe = new StringWriter();
            Console.SetOut(Ausgabe);
            try
            {
                int rc = (int)typeof(Info).Assembly.EntryPoint.Invoke(null, new object[] { args });
                return (rc == 0 ? "" : "rc=" + rc + "\n") + Ausgabe;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            finally
            {
                Console.SetOut(alt);
            }
        }

        /// <summary>Umgebungsvariablen fuer SUEL.exe als eigener Prozess.</summary>
        public static readonly Dictionary<string, string> ProzessUmgebung = new Dictionary<string, string>();

        /// <summary>SUEL.exe als eigener Prozess in seinem eigenen Ordner.</summary>
        public static int Prozess(string ordner, out string Ausgabe, params string[] args)
        {
            Directory.CreateDirectory(ordner);
            File.Copy(typeof(Info).Assembly.Location, Path.Combine(ordner, "SUEL.exe"), true);
            ProcessStartInfo psi = new ProcessStartInfo("mono", "SUEL.exe " + string.Join(" ", args.Select(a => "\"" + a.Replace("\\", "\\\\") + "\"")))
            {
                WorkingDirectory = ordner,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            foreach (var u in ProzessUmgebung)
                psi.EnvironmentVariables[u.Key] = u.Value;
            using (Process p = Process.Start(psi))
            {
                Ausgabe = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(60000)) { p.Kill(); throw new TimeoutException(string.Join(" ", args)); }
                return p.ExitCode;
            }
        }

        /// <summary>Liest SUEL.INI, setzt die Eintraege (Slot, Wert, Slot, Wert ...) und speichert.</summary>
        public static string[] Einstellungen(params object[] SlotWert)
        {
            string[] INI_Werte = Lesen();
            for (int i = 0; i < SlotWert.Length; i += 2)
                INI_Werte[(int)SlotWert[i]] = SlotWert[i + 1].ToString();
            new Ini().INI_neu_schreiben(ref INI_Werte);
            return INI_Werte;
        }

        public static string[] Lesen()
        {
            string[] INI_Werte = new string[6000];
            new Ini().INI_einlesen(ref INI_Werte);
            return INI_Werte;
        }
    }

    /// <summary>
    /// Debians aiosmtpd auf 127.0.0.1:25, dem Port, den das Programm immer nimmt; jede Mail landet in
    /// einem Maildir und wird mit dem MIME-Parser von netDumbster gelesen (dessen eigener Server nimmt
    /// unter Mono keine Mail mit Anhang an: Mono liefert fuer AttachmentBase.ContentId null).
    /// </summary>
    sealed class SmtpServer : IDisposable
    {
        readonly string Maildir = Path.Combine(Path.GetTempPath(), "SUEL_Mails_" + Guid.NewGuid().ToString("N"));
        readonly Process Server;

        /// <param name="Anmeldung">nur mit STARTTLS und Anmeldung benutzer/kennwort (Zertifikat fuer localhost aus tests/run)</param>
        public SmtpServer(bool Anmeldung = false)
        {
            foreach (string d in new[] { "tmp", "new", "cur" })
                Directory.CreateDirectory(Path.Combine(Maildir, d));
            string Tls = Environment.GetEnvironmentVariable("SUEL_TLS");
            Server = Process.Start(new ProcessStartInfo("/usr/bin/python3", Anmeldung
                ? Prog.Pfad("SmtpAnmeldung.py") + " " + Maildir + " " + Tls + "/cert.pem " + Tls + "/key.pem"
                : "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + Maildir) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", 25).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("aiosmtpd");
        }

        /// <summary>Die Mails in der Reihenfolge ihres Eingangs.</summary>
        public MailMessage[] Mails
        {
            get
            {
                return Directory.GetFiles(Path.Combine(Maildir, "new"))
                    .OrderBy(f => int.Parse(Regex.Match(Path.GetFileName(f), @"Q(\d+)").Groups[1].Value))
                    .Select(f => MailMessageMimeParser.ParseMessage(File.ReadAllText(f))).ToArray();
            }
        }

        public void Dispose()
        {
            if (!Server.HasExited) { Server.Kill(); Server.WaitForExit(); }
        }
    }
}
