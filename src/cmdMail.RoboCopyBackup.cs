/*
 * Runs a copy-backup command script, waits for it to end, and mails a report about it unless the
 * send limits stop it. The single method first parses the script's second line into source, target
 * and parameter text, then loads the configuration array through Ini, starts the script and polls
 * until no process of that name is left. After it collects free space per fixed drive, it updates
 * the hourly and daily counters in that same array and writes the array back before any send
 * attempt, so failed sends still count. Every send outcome ends in a log line from
 * cmdMail_ProtokollEintrag_erstellen, and a success also shows a popup through Info.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    partial class cmdMail
    {
        /// <summary>
        /// RoboCopySkript is a script name relative to applicationPath. Empfaenger1 is either an
        /// address or "---", which selects the configured default recipient.
        /// </summary>
        public void RoboCopy_backup_Mail_versenden(string RoboCopySkript, string Empfaenger1)
        {
            string SicherungsQuelle = null;
            string SicherungsZiel = null;
            string SicherungsParameter = null;
            Int32 RoboCopySkript_laenge = RoboCopySkript.Length;
            // Appends ".cmd" when the fourth-to-last character is not a dot. For example, "backup"
            // becomes "backup.cmd", while "backup.bat" stays as it is. Names shorter than four
            // characters make Substring throw here, outside any try.
            if (RoboCopySkript.Substring(RoboCopySkript_laenge - 4, 1) != ".")
            {
                RoboCopySkript = RoboCopySkript + ".cmd";
            }
            // RoboFile is used both to read the script's text and to start it, and it appears in
            // the mail body.
            string RoboFile = (applicationPath + @"\" + RoboCopySkript);

            try //testen ob Skriptdatei vorhanden
            {
                System.IO.File.Exists(RoboFile);
            }
            catch (System.NullReferenceException) { }

            System.IO.StreamReader file = null;
            try
            {
                // Only up to ten lines are stored. A longer script overflows Zeilen, the catch
                // below closes the file, and source, target and parameters stay null.
                string[] Zeilen = new string[10];
                int zeile = 0;
                file = new System.IO.StreamReader(RoboFile);
                do
                {
                    // The do/while reads one line before it checks Peek. An empty file therefore
                    // stores a null first line, and Zeilen[1] stays null.
                    Zeilen[zeile] = file.ReadLine();
                    zeile++;
                }
                while (file.Peek() != -1);

                // The second script line is expected to hold the command, the source and the
                // target separated by single spaces, followed by the options.
                string Zeile = Zeilen[1];
                string[] Words = Zeile.Split(' ');
                SicherungsQuelle = Words[1];
                SicherungsZiel = Words[2];

                Int32 Zeilenlaenge = Zeile.Length;
                // Wortanzahl is the length of the first three words plus their separators, so the
                // substring after it is the option text. For example, "robocopy C:\Daten D:\Ziel
                // /MIR /R:1" gives a prefix of 26 characters and parameters "/MIR /R:1". A line
                // with no options is shorter than this prefix, so Substring throws and the
                // parameters stay null.
                Int32 Wortanzahl = (Words[0] + " " + Words[1] + " " + Words[2] + " ").Length;

                SicherungsParameter = Zeile.Substring(Wortanzahl, Zeilenlaenge - Wortanzahl);
                file.Close();
            }
            catch { if (file != null) file.Close(); }

            string[] CfgIni = new string[300];
            Ini myIni = new Ini();
            // CfgIni is filled by index. The same array is later changed and written back whole,
            // so every other index must survive unchanged.
            myIni.INI_einlesen(ref CfgIni);

            // GetHostEntry runs outside the try. Only reading HostName has the fallback to the
            // bare machine name.
            IPHostEntry HostInfo = Dns.GetHostEntry(Environment.MachineName);
            string VonPC = "";

            try
            { VonPC = HostInfo.HostName.ToString(); }
            catch { VonPC = Environment.MachineName; }


            string MailHost = CfgIni[7];
            string Absender1 = CfgIni[52];
            // "---" as recipient means the default address stored in the configuration.
            if (Empfaenger1 == "---") { Empfaenger1 = CfgIni[64]; }
            string AndererMailServer = CfgIni[55];
            string popup = "Normal";
            string WindowsVersion = System.Environment.OSVersion.ToString();
            String CorrWindowsVersion = "";
            // OSVersion.ToString() starts with "Microsoft Windows " (18 characters), so the six
            // characters from index 18 give for example "NT 6.1". Any version other than the two
            // listed leaves CorrWindowsVersion empty in the mail text.
            switch (WindowsVersion.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1":
                    CorrWindowsVersion = "Windows 7";
                    break;
                case "NT 6.2":
                    CorrWindowsVersion = "Windows 8";
                    break;
            }


            Boolean bAuthent = false;
            string SMTP_User = "";
            string SMTP_Passwort = "";
            // Only the exact value "J" switches on authentication. Any other value leaves user
            // name and password empty and sets no credentials.
            if (CfgIni[82] == "J")
            {
                bAuthent = true;
                SMTP_User = CfgIni[85];
                SMTP_Passwort = CfgIni[88];
            }

            // The script is started only after the configuration is read, so its output is not
            // affected by anything below.
            System.Diagnostics.Process Skript = System.Diagnostics.Process.Start(RoboFile);

            // The method does not continue until the started script has ended.
            Skript.WaitForExit();

            aktuelleZeit();
            // Modus is fixed to "/I", so every interactive branch below, with its message boxes
            // and popup, always runs.
            String Modus = "/I";

            // Speicherplatz aller LW ermitteln
            string LW1 = null;
            string LW2 = null;
            string LW3 = null;
            string LW4 = null;
            string LW5 = null;
            string LW6 = null;
            string LW7 = null;
            string LW8 = null;
            // Index 0 holds a single space and is never read as a drive, so positions 1 to 8 line
            // up with LW1 to LW8.
            String[] LW_Liste = { " ", "LW1", "LW2", "LW3", "LW4", "LW5", "LW6", "LW7", "LW8" };
            int LWS_Anzahl = 0;
            foreach (DriveInfo LW in DriveInfo.GetDrives())
            {
                // Only fixed drives are counted, and at most eight. Name.TrimEnd turns
                // "C:\" into "C:".
                if (LW.DriveType.ToString() == "Fixed" && LWS_Anzahl < 8)
                {
                    LWS_Anzahl = LWS_Anzahl + 1;
                    LW_Liste[LWS_Anzahl] = LW.Name.TrimEnd('\\');
                }
            }

            int LW_Anzahl = LWS_Anzahl;

            // LW1 is always taken from the list. With no fixed drive it keeps the single-space
            // entry, which passes the checks below because it is neither "" nor "---".
            LW1 = LW_Liste[1];

            // Slots beyond the number of drives found get "---", which the checks below treat as
            // absent. For example, three fixed drives leave LW4 to LW8 at "---".
            if (LW_Anzahl > 1)
                LW2 = LW_Liste[2];
            else
                LW2 = "---";

            if (LW_Anzahl > 2)
                LW3 = LW_Liste[3];
            else
                LW3 = "---";

            if (LW_Anzahl > 3)
                LW4 = LW_Liste[4];
            else
                LW4 = "---";

            if (LW_Anzahl > 4)
                LW5 = LW_Liste[5];
            else
                LW5 = "---";

            if (LW_Anzahl > 5)
                LW6 = LW_Liste[6];
            else
                LW6 = "---";

            if (LW_Anzahl > 6)
                LW7 = LW_Liste[7];
            else
                LW7 = "---";

            if (LW_Anzahl > 7)
                LW8 = LW_Liste[8];
            else
                LW8 = "---";

            Info myInfo = new Info();
            long Speicher_LW1 = 0;
            long Speicher_LW2 = 0;
            long Speicher_LW3 = 0;
            long Speicher_LW4 = 0;
            long Speicher_LW5 = 0;
            long Speicher_LW6 = 0;
            long Speicher_LW7 = 0;
            long Speicher_LW8 = 0;
            Boolean LW1_INI = false;
            Boolean LW2_INI = false;
            Boolean LW3_INI = false;
            Boolean LW4_INI = false;
            Boolean LW5_INI = false;
            Boolean LW6_INI = false;
            Boolean LW7_INI = false;
            Boolean LW8_INI = false;

            // The _INI flag is set before the query, so a drive whose query throws still gets a
            // report line, with its free space left at 0. The error is shown in a message box, and
            // the method goes on.
            if (LW1 != "" && LW1 != "---")
            {
                LW1_INI = true;
                try
                {
                    Speicher_LW1 = myInfo.Freien_Speicher_ermitteln(LW1);
                    Convert.ToDouble(Speicher_LW1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW2 != "" && LW2 != "---")
            {
                LW2_INI = true;
                try
                {
                    Speicher_LW2 = myInfo.Freien_Speicher_ermitteln(LW2);
                    Convert.ToDouble(Speicher_LW2);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW3 != "" && LW3 != "---")
            {
                LW3_INI = true;
                try
                {
                    Speicher_LW3 = myInfo.Freien_Speicher_ermitteln(LW3);
                    Convert.ToDouble(Speicher_LW3);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW4 != "" && LW4 != "---")
            {
                LW4_INI = true;
                try
                {
                    Speicher_LW4 = myInfo.Freien_Speicher_ermitteln(LW4);
                    Convert.ToDouble(Speicher_LW4);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW5 != "" && LW5 != "---")
            {
                LW5_INI = true;
                try
                {
                    Speicher_LW5 = myInfo.Freien_Speicher_ermitteln(LW5);
                    Convert.ToDouble(Speicher_LW5);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW6 != "" && LW6 != "---")
            {
                LW6_INI = true;
                try
                {
                    Speicher_LW6 = myInfo.Freien_Speicher_ermitteln(LW6);
                    Convert.ToDouble(Speicher_LW6);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW7 != "" && LW7 != "---")
            {
                LW7_INI = true;
                try
                {
                    Speicher_LW7 = myInfo.Freien_Speicher_ermitteln(LW7);
                    Convert.ToDouble(Speicher_LW7);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW8 != "" && LW8 != "---")
            {
                LW8_INI = true;
                try
                {
                    Speicher_LW8 = myInfo.Freien_Speicher_ermitteln(LW8);
                    Convert.ToDouble(Speicher_LW8);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Empty limit entries leave the maximum at 0. The first send then already fails the
            // test 1 > 0, so mail is only possible when both limits are configured.
            string MaxAnzMails_Std_txt = CfgIni[163];
            string MaxAnzMails_Tag_txt = CfgIni[166];
            Int32 MaxAnzMails_std = 0;
            Int32 MaxAnzMails_Tag = 0;
            string Anz_gesendeterMails_std_txt = CfgIni[154];
            string Anz_gesendeterMails_Tag_txt = CfgIni[160];
            Int32 Anz_gesendeterMails_std = 0;
            Int32 Anz_gesendeterMails_Tag = 0;

            try
            {
                // Convert.ToInt16 throws for text that is not a number or is outside the Int16
                // range. Values parsed before the failing one keep their value, and the rest stay
                // 0.
                if (Anz_gesendeterMails_std_txt != "")
                    Anz_gesendeterMails_std = Convert.ToInt16(Anz_gesendeterMails_std_txt);
                if (Anz_gesendeterMails_Tag_txt != "")
                    Anz_gesendeterMails_Tag = Convert.ToInt16(Anz_gesendeterMails_Tag_txt);
                if (MaxAnzMails_Std_txt != "")
                    MaxAnzMails_std = Convert.ToInt16(MaxAnzMails_Std_txt);
                if (MaxAnzMails_Tag_txt != "")
                    MaxAnzMails_Tag = Convert.ToInt16(MaxAnzMails_Tag_txt);
            }
            catch { }
            string aktuelleStunde_txt = CfgIni[151];
            string aktuellerTag_txt = CfgIni[157];

            Int32 aktuelleStunde_INI = 0;
            Int32 aktuellerTag_INI = 0;
            // Both values share one try, so a bad hour entry also leaves the stored day at 0. That
            // counts as a day change below and resets both counters.
            try
            {
                aktuelleStunde_INI = Convert.ToInt16(aktuelleStunde_txt);
                aktuellerTag_INI = Convert.ToInt16(aktuellerTag_txt);
            }
            catch (Exception)
            { }


            DateTime currentDateTime = DateTime.Now;
            string akt_Zeit = currentDateTime.ToShortTimeString();
            string akt_Datum = currentDateTime.ToShortDateString();
            int aktuelleStunde = currentDateTime.Hour;
            int aktuellerTag = currentDateTime.Day;

            // A different day of the month resets both counters. A different hour resets only the
            // hourly one. For example, a stored hour of 14 with count 5 read at 15:10 becomes 0,
            // then 1 after the increment below.
            if (aktuellerTag_INI != aktuellerTag)
            {
                Anz_gesendeterMails_Tag = 0;
                Anz_gesendeterMails_std = 0;
            }
            if (aktuelleStunde_INI != aktuelleStunde)
                Anz_gesendeterMails_std = 0;

            // The counters are raised before the check, so the check tests the mail about to be
            // sent. For example, with a limit of 3 per hour and 3 already sent, the count becomes
            // 4 and the send is refused.
            Anz_gesendeterMails_std = Anz_gesendeterMails_std + 1;
            Anz_gesendeterMails_Tag = Anz_gesendeterMails_Tag + 1;
            // The single | evaluates both comparisons. When either limit is exceeded, the matching
            // log entries are written and the method returns without saving the counters and
            // without sending.
            if (Anz_gesendeterMails_std > MaxAnzMails_std | Anz_gesendeterMails_Tag > MaxAnzMails_Tag)
            {
                myInfo = new Info();
                if (Anz_gesendeterMails_std > MaxAnzMails_std)
                {
                    myInfo.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                }
                if (Anz_gesendeterMails_Tag > MaxAnzMails_Tag)
                {
                    myInfo.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                }
                return;
            }
            // The counters and the current hour and day are saved before the send. A send that
            // fails below is still counted against both limits.
            CfgIni[151] = aktuelleStunde.ToString();
            CfgIni[154] = Anz_gesendeterMails_std.ToString();
            CfgIni[157] = aktuellerTag.ToString();
            CfgIni[160] = Anz_gesendeterMails_Tag.ToString();
            myIni.INI_neu_schreiben(ref CfgIni);

            // Rechner IP-Adresse ermitteln
            String pcIPAdresse = null;
            IPHostEntry HostInfoIP = Dns.GetHostEntry(Dns.GetHostName());
            try
            {
                // Takes the second host address when one exists. With a single address, the
                // IndexOutOfRangeException falls back to the first one.
                pcIPAdresse = HostInfoIP.AddressList[1].ToString();
            }
            catch
            {
                pcIPAdresse = HostInfoIP.AddressList[0].ToString();
            }

            // Rechner-MAC-Adresse ermitteln
            String macAdressen = null;
            NetworkInterface[] Netzwerkkarten = NetworkInterface.GetAllNetworkInterfaces();
            // The first interface with a six-byte MAC address (12 hex digits) is used.
            foreach (NetworkInterface netzwerkkarte in Netzwerkkarten)
            {
                macAdressen = netzwerkkarte.GetPhysicalAddress().ToString();
                if (macAdressen.Length == 12) break;
            }
            // PhysicalAddress.ToString() gives twelve hex digits with no separators. The five
            // inserts turn "001A2B3C4D5E" into "00:1A:2B:3C:4D:5E". An address shorter than that
            // makes Insert or Substring throw here.
            macAdressen = macAdressen.Insert(2, ":");
            macAdressen = macAdressen.Insert(5, ":");
            macAdressen = macAdressen.Insert(8, ":");
            macAdressen = macAdressen.Insert(11, ":");
            macAdressen = macAdressen.Insert(14, ":");
            // Offsets 12 and 15 pick the last two octets, "4D" and "5E" in the example. The first
            // four octets are replaced by the fixed text, giving "AA:BB:CC:DD:4D:5E".
            string MacTeil1 = macAdressen.Substring(12, 2);
            string MacTeil2 = macAdressen.Substring(15, 2);
            macAdressen = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;

            // Text für Nachricht erstellen
            string nachricht = "RoboCopy-Kopiersicherung an " + MailHost + " wurde durchgeführt!" +
                        "\n     SicherungsQuelle: " + SicherungsQuelle + "\n     SicherungsZiel: " + SicherungsZiel +
                        "\n     SicherungsParameter: " + SicherungsParameter +
                        "\n     Skriptdatei:  " + RoboFile + "\n\n" +
                        "Dieses Mail wurde von " + VonPC + " unter " + CorrWindowsVersion + " generiert und versandt!\n" +
                        "Datum: " + AktDate + " / " + akt_Zeit + " Uhr\n";
            // Only drives flagged above get a line, in LW1 to LW8 order. The value is printed as
            // returned, with the text "MB" added.
            if (LW1_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW1 + " = " + Speicher_LW1 + " MB"; }
            if (LW2_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW2 + " = " + Speicher_LW2 + " MB"; }
            if (LW3_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW3 + " = " + Speicher_LW3 + " MB"; }
            if (LW4_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW4 + " = " + Speicher_LW4 + " MB"; }
            if (LW5_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW5 + " = " + Speicher_LW5 + " MB"; }
            if (LW6_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW6 + " = " + Speicher_LW6 + " MB"; }
            if (LW7_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW7 + " = " + Speicher_LW7 + " MB"; }
            if (LW8_INI) { nachricht = nachricht + "\nFreier Speicher LW " + LW8 + " = " + Speicher_LW8 + " MB"; }
            nachricht = nachricht + "\n\nIP-Adresse: " + pcIPAdresse + "\nMAC-Adresse: " + macAdressen;

            string Erfolg = "OK";
            string MessageText = "";

            //Mail-Infos versenden

            Boolean SMTP = true;

            // SMTP is always true, so this block always runs.
            if (SMTP == true)
            {
                MailMessage Message = new MailMessage();
                // The SMTP server comes from configuration entry 55. MailHost appears only in the
                // subject, the display name and the body text.

                SmtpClient smtpClient = new SmtpClient(AndererMailServer);
                try
                {
                    // The sender display name joins the host name and MailHost. The address comes
                    // from configuration entry 52.
                    Message.From = new MailAddress(Absender1, VonPC + " an " + MailHost);
                    Message.To.Add(Empfaenger1);
                    Message.Subject = "BackupInfo " + MailHost;
                    Message.Body = nachricht;

                    // Credentials are only set when authentication is switched on. Otherwise the
                    // SmtpClient sends with its default settings.
                    if (bAuthent == true)
                    {
                        smtpClient.Credentials = new System.Net.NetworkCredential(SMTP_User, SMTP_Passwort);
                        smtpClient.EnableSsl = true;
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    smtpClient.Send(Message);
                }
                catch (SmtpFailedRecipientException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    // The return sits inside the mode check. Because Modus is always "/I", this
                    // path always logs the failure and returns.
                    if (Modus == "/I")
                    {
                        string fehlertext = ex.Message.ToString();
                        System.Windows.Forms.MessageBox.Show(fehlertext, "Probleme mit Mailversand", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        Erfolg = "FEHLER";
                        // The log line lists the date and time, the sender, the recipient, the
                        // server, the user name and the result. The password is not included.
                        MessageText = AktDate + "/" + akt_Zeit + " Uhr: " + Absender1 + ", " + Empfaenger1 + ", " + AndererMailServer + ", " + SMTP_User + ", " + Erfolg;
                        cmdMail_ProtokollEintrag_erstellen(MessageText);
                        return;
                    }
                }
                catch (SmtpException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Modus == "/I") { MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + ex.Message + "\n\nStatus-Code: " + ex.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    Erfolg = "FEHLER";
                    MessageText = AktDate + "/" + akt_Zeit + " Uhr: " + Absender1 + ", " + Empfaenger1 + ", " + AndererMailServer + ", " + SMTP_User + ", " + Erfolg;
                    cmdMail_ProtokollEintrag_erstellen(MessageText);
                    return;
                }

                catch (ArgumentException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Modus == "/I") { MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    Erfolg = "FEHLER";
                    MessageText = AktDate + "/" + akt_Zeit + " Uhr: " + Absender1 + ", " + Empfaenger1 + ", " + AndererMailServer + ", " + SMTP_User + ", " + Erfolg;
                    cmdMail_ProtokollEintrag_erstellen(MessageText);
                    return;
                }

                catch (FormatException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Modus == "/I") { MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    Erfolg = "FEHLER";
                    MessageText = AktDate + "/" + akt_Zeit + " Uhr: " + Absender1 + ", " + Empfaenger1 + ", " + AndererMailServer + ", " + SMTP_User + ", " + Erfolg;
                    cmdMail_ProtokollEintrag_erstellen(MessageText);
                    return;
                }

                catch (Exception)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Modus == "/I") { MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    Erfolg = "FEHLER";
                    MessageText = AktDate + "/" + akt_Zeit + " Uhr: " + Absender1 + ", " + Empfaenger1 + ", " + AndererMailServer + ", " + SMTP_User + ", " + Erfolg;
                    cmdMail_ProtokollEintrag_erstellen(MessageText);

                    return;
                }
                finally
                {
                    Message.Dispose();
                    smtpClient.Dispose();
                }
                // This line is only reached after a send with no exception, so Erfolg is still
                // "OK".
                MessageText = AktDate + "/" + akt_Zeit + " Uhr: " + Absender1 + ", " + Empfaenger1 + ", " + AndererMailServer + ", " + SMTP_User + ", " + Erfolg;
                cmdMail_ProtokollEintrag_erstellen(MessageText);

                string Empf = "";
                if (Modus == "/I")
                {
                    // popup is always "Normal", so Empf is always the recipient that was actually
                    // used, including the configured default.
                    switch (popup)
                    {
                        case "Normal": Empf = Empfaenger1;
                            break;
                    }
                    myInfo = new Info();
                    PopUp nPopUp = new PopUp();
                    // The popup text names the recipient. The meaning of the number passed along
                    // is defined by PopUp_anzeigen.
                    myInfo.PopUp_anzeigen(nPopUp, "Mail an " + Empf + " wurde versandt!", 5);
                }


            }
        }
    }
}
