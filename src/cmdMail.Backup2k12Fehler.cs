/*
 * Builds and sends one alert mail about a failed backup, using settings read from the INI array as
 * a single source of addresses, SMTP data and mail counters. It first collects the host name, OS
 * label and up to eight fixed drives with their free space. Then it checks and updates the hourly
 * and daily mail counters, and writes them back to the INI before any network work. Next it adds
 * the outgoing IP and a masked MAC address to the text and sends the mail over SmtpClient. Every
 * send attempt is written to the protocol log, and the user sees a message box on failure or a
 * popup on success.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Net;

namespace ServerUeberwachungLight
{
    partial class cmdMail
    {
        /// <summary>
        /// Empfaenger1 is either a recipient address or the marker "---", which selects the default
        /// recipient stored in the INI; the method returns early without sending when a mail limit
        /// is exceeded or sending fails.
        /// </summary>
        public void backup2k12Fehler_Mail_versenden(string Empfaenger1)
        {
            // The INI reader fills this array by index, so every setting below is addressed by its
            // fixed slot number, and the same array is written back later with updated counters.
            string[] wert = new string[300];
            Ini ini = new Ini();
            ini.INI_einlesen(ref wert);

            string computername1 = null;
            IPHostEntry host1;
            // GetHostEntry runs outside the try below, so only reading HostName falls back to the
            // plain machine name.
            host1 = Dns.GetHostEntry(Environment.MachineName);
            string computername = "";
            //Computername des Windows-Rechners ermitteln
            try
            {
                computername1 = host1.HostName.ToString();
            }
            catch
            {
                computername1 = Environment.MachineName;
            }
            computername = computername1;

            //Variablen aus INI-Datei holen
            string mailadresse_ziel_s = wert[7];
            string mailadresse_quelle = wert[52];
            // "---" means no explicit recipient was passed; slot 64 then supplies the address used
            // for the To field and every log line.
            if (Empfaenger1 == "---")
            {
                Empfaenger1 = wert[64];
            }
            string smtpServer = wert[55];
            string MailStufe = "Normal";

            // OSVersion.ToString() has the form "Microsoft Windows NT 6.1.7601 Service Pack 1",
            // where the 18-character prefix "Microsoft Windows " puts "NT 6.1" at index 18; any
            // other version leaves OS empty in the mail text.
            string OS1 = Environment.OSVersion.ToString();
            String OS = "";
            switch (OS1.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1":
                    OS = "Windows 7";
                    break;
                case "NT 6.2":
                    OS = "Windows 8";
                    break;
            }
            bool alte_Smtp = false;
            string alte_Smtp_UserName = "";
            string alte_Smtp_passwort = "";
            // Slot 82 set to "J" switches on authenticated SMTP with the user name and password
            // from slots 85 and 88; otherwise the client gets no explicit credentials.
            if (wert[82] == "J")
            {
                alte_Smtp = true;
                alte_Smtp_UserName = wert[85];
                alte_Smtp_passwort = wert[88];
            }

            // Called once before any mail text or log line that uses AktDate is built.
            aktuelleZeit();
            // Aufruf is fixed to "/I" here, so every "/I" branch below runs and its message boxes
            // are shown.
            string Aufruf = "/I";
            string LW1;
            string LW2;
            string LW3;
            string LW4;
            string LW5;
            string LW6;
            string LW7;
            string LW8;

            // Index 0 is a placeholder so that drive number n sits at LW[n]; unfilled slots keep
            // their initial text and are masked by the "---" checks below.
            string[] LW = { " ", "LW1", "LW2", "LW3", "LW4", "LW5", "LW6", "LW7", "LW8" };
            int counter = 0;
            DriveInfo[] alleLW = DriveInfo.GetDrives();
            foreach (DriveInfo lw in alleLW)
            {
                //lokale und nur aktive
                if (lw.DriveType.ToString() == "Fixed" && counter < 8)
                {
                    counter++;
                    // Name is like "C:\", so without its backslash it gives the drive letter with
                    // colon, e.g. "C:".
                    LW[counter] = (lw.Name).TrimEnd('\\');
                }

            }
            int i = counter;
            {
                // LW1 is taken without a count check, unlike LW2 to LW8, which become "---" when
                // fewer drives were found.
                LW1 = LW[1];

                // For example, with drives C: and D: the counter is 2, so LW1 = "C:", LW2 = "D:"
                // and LW3 to LW8 are "---".
                if (i > 1)
                {
                    LW2 = LW[2];
                }
                else
                {
                    LW2 = "---";
                }

                if (i > 2)
                {
                    LW3 = LW[3];
                }
                else
                {
                    LW3 = "---";
                }

                if (i > 3)
                {
                    LW4 = LW[4];
                }
                else
                {
                    LW4 = "---";
                }

                if (i > 4)
                {
                    LW5 = LW[5];
                }
                else
                {
                    LW5 = "---";
                }

                if (i > 5)
                {
                    LW6 = LW[6];
                }
                else
                {
                    LW6 = "---";
                }

                if (i > 6)
                {
                    LW7 = LW[7];
                }
                else
                {
                    LW7 = "---";
                }

                if (i > 7)
                {
                    LW8 = LW[8];
                }
                else
                {
                    LW8 = "---";
                }


                Info check = new Info();
                //Freien Speicherplatz ermitteln:
                long frspeicher1 = 0;
                long frspeicher2 = 0;
                long frspeicher3 = 0;
                long frspeicher4 = 0;
                long frspeicher5 = 0;
                long frspeicher6 = 0;
                long frspeicher7 = 0;
                long frspeicher8 = 0;
                bool LW1_fehler = false;
                bool LW2_fehler = false;
                bool LW3_fehler = false;
                bool LW4_fehler = false;
                bool LW5_fehler = false;
                bool LW6_fehler = false;
                bool LW7_fehler = false;
                bool LW8_fehler = false;

                if (LW1 != "" && LW1 != "---")
                {
                    // The flag is set before the query, so a drive whose query throws is still
                    // listed in the mail, with its free space left at 0.
                    LW1_fehler = true;
                    try
                    {
                        frspeicher1 = check.Freien_Speicher_ermitteln(LW1);
                        // The converted value is discarded; the long in frspeicher1 is what goes
                        // into the mail.
                        Convert.ToDouble(frspeicher1);
                    }
                    catch (Exception ex)
                    {
                        // A failed query only shows a message box and does not stop the mail; the
                        // same pattern repeats for drives 2 to 8 below.
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (LW2 != "" && LW2 != "---")
                {
                    LW2_fehler = true;
                    try
                    {
                        frspeicher2 = check.Freien_Speicher_ermitteln(LW2);
                        Convert.ToDouble(frspeicher2);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                if (LW3 != "" && LW3 != "---")
                {
                    LW3_fehler = true;
                    try
                    {
                        frspeicher3 = check.Freien_Speicher_ermitteln(LW3);
                        Convert.ToDouble(frspeicher3);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (LW4 != "" && LW4 != "---")
                {
                    LW4_fehler = true;
                    try
                    {
                        frspeicher4 = check.Freien_Speicher_ermitteln(LW4);
                        Convert.ToDouble(frspeicher4);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (LW5 != "" && LW5 != "---")
                {
                    LW5_fehler = true;
                    try
                    {
                        frspeicher5 = check.Freien_Speicher_ermitteln(LW5);
                        Convert.ToDouble(frspeicher5);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (LW6 != "" && LW6 != "---")
                {
                    LW6_fehler = true;
                    try
                    {
                        frspeicher6 = check.Freien_Speicher_ermitteln(LW6);
                        Convert.ToDouble(frspeicher6);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (LW7 != "" && LW7 != "---")
                {
                    LW7_fehler = true;
                    try
                    {
                        frspeicher7 = check.Freien_Speicher_ermitteln(LW7);
                        Convert.ToDouble(frspeicher7);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (LW8 != "" && LW8 != "---")
                {
                    LW8_fehler = true;
                    try
                    {
                        frspeicher8 = check.Freien_Speicher_ermitteln(LW8);
                        Convert.ToDouble(frspeicher8);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }


                //Anzahl gesendeter Mails prüfen, ob Anzahl an Mails pro Stunde bzw. pro Tag überschritten wurde
                string Aktmail_Stunde_alt = wert[163];
                // Slots 163 and 166 hold the maximum mails per hour and per day; an empty slot
                // leaves the limit at 0, which makes every send exceed it.
                string Aktmail_Tag_alt = wert[166];

                int Aktmail_Stunde_i_alt = 0;
                int Aktmail_Tag_i_alt = 0;
                string Aktmail_Stunde_akt1 = wert[154];
                string Aktmail_Tag_akt1 = wert[160];
                int Aktmail_Stunde_akt = 0;
                int Aktmail_Tag_akt = 0;

                // All four conversions share one try, so if one value is not a number, it and
                // every later value stay at 0. For example, a bad hourly count leaves both limits
                // at 0, and the limit check below then rejects the mail.
                try
                {
                    if (Aktmail_Stunde_akt1 != "")
                    {
                        Aktmail_Stunde_akt = Convert.ToInt16(Aktmail_Stunde_akt1);
                    }
                    if (Aktmail_Tag_akt1 != "")
                    {
                        Aktmail_Tag_akt = Convert.ToInt16(Aktmail_Tag_akt1);
                    }
                    if (Aktmail_Stunde_alt != "")
                    {
                        Aktmail_Stunde_i_alt = Convert.ToInt16(Aktmail_Stunde_alt);
                    }
                    if (Aktmail_Tag_alt != "")
                    {
                        Aktmail_Tag_i_alt = Convert.ToInt16(Aktmail_Tag_alt);
                    }
                }
                catch
                {
                }

                // Slots 151 and 157 store the hour and the day of month when the current counting
                // windows began.
                string Mailstundebeginn_alt_p = wert[151];
                string Mailtagbeginn_alt_p = wert[157];
                int Mailstundebeginn_alt = 0;
                int Mailtagbeginn_alt = 0;
                // An unparsable hour or day start stays 0, which then differs from most current
                // values and forces a counter reset below.
                try
                {
                    Mailstundebeginn_alt = Convert.ToInt16(Mailstundebeginn_alt_p);
                    Mailtagbeginn_alt = Convert.ToInt16(Mailtagbeginn_alt_p);
                }
                catch (Exception)
                {
                }

                //Aktuelle Systemzeit liefern
                System.DateTime zeit = System.DateTime.Now;
                String AktTime = zeit.ToShortTimeString();
                int Mailstunde_neu = zeit.Hour;
                int Mailtag_neu = zeit.Day;

                //bei neuer Stunde/Tag, dann Anzahl gesendeter EMail resetten
                if (Mailtagbeginn_alt != Mailtag_neu)
                {
                    Aktmail_Tag_akt = 0;
                    Aktmail_Stunde_akt = 0;
                }
                // For example, if the stored hour is 9 with count 3 and it is now 10:05, the
                // hourly count restarts at 0 and becomes 1 after the increment.
                if (Mailstundebeginn_alt != Mailstunde_neu)
                {
                    Aktmail_Stunde_akt = 0;
                }

                //neue max.Anzahl versendeter Mails prüfen
                Aktmail_Stunde_akt = Aktmail_Stunde_akt + 1;
                Aktmail_Tag_akt = Aktmail_Tag_akt + 1;

                // When either limit is exceeded, the method returns before the counters are
                // written back, so rejected mails do not raise the stored counts.
                if (Aktmail_Stunde_akt > Aktmail_Stunde_i_alt || Aktmail_Tag_akt > Aktmail_Tag_i_alt)
                {
                    // A fresh Info instance writes one protocol entry for each limit that was
                    // exceeded, so both entries appear when both limits are hit.
                    check = new Info();

                    if (Aktmail_Stunde_akt > Aktmail_Stunde_i_alt)
                    {
                        check.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                    }
                    if (Aktmail_Tag_akt > Aktmail_Tag_i_alt)
                    {
                        check.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                    }
                    return;
                }

                // The new window starts and counts are stored in the array before sending, so a
                // mail that later fails to send still counts toward the limits.
                wert[151] = Mailstunde_neu.ToString();
                wert[154] = Aktmail_Stunde_akt.ToString();
                wert[157] = Mailtag_neu.ToString();
                wert[160] = Aktmail_Tag_akt.ToString();

                //Wert wieder in INI-Datei schreiben
                ini.INI_neu_schreiben(ref wert);


                //Ausgehende IP-Adresse herausfinden
                string myIP = null;
                // This lookup uses Dns.GetHostName(), not the machine name used for the sender
                // display name earlier.
                host1 = Dns.GetHostEntry(Dns.GetHostName());

                try
                {
                    // The second address of the host entry is preferred; when the list has only
                    // one entry, the IndexOutOfRangeException falls back to the first address.
                    myIP = host1.AddressList[1].ToString();
                }
                catch
                {
                    myIP = host1.AddressList[0].ToString();
                }

                //MAC-Adresse herausfinden
                string MACAddresse = null;
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                // The first interface with a six-byte MAC address (12 hex digits) is used.
                foreach (NetworkInterface networkInterface in networkInterfaces)
                {
                    MACAddresse = networkInterface.GetPhysicalAddress().ToString();
                    if (MACAddresse.Length == 12) break; //obiges foreach schleife nach erstem Treffer beenden
                }

                // The five inserts need a physical address of at least 12 characters:
                // "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E", where every insert index counts the
                // colons already added.
                MACAddresse = MACAddresse.Insert(2, ":");
                MACAddresse = MACAddresse.Insert(5, ":");
                MACAddresse = MACAddresse.Insert(8, ":");
                MACAddresse = MACAddresse.Insert(11, ":");
                MACAddresse = MACAddresse.Insert(14, ":");
                // In "00:1A:2B:3C:4D:5E" index 12 gives "4D" and index 15 gives "5E", the last two
                // octets.
                string MacTeil1 = MACAddresse.Substring(12, 2);
                string MacTeil2 = MACAddresse.Substring(15, 2);
                // The first four octets are replaced by fixed letters, so the example mail shows
                // "AA:BB:CC:DD:4D:5E".
                MACAddresse = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;

                //Ausgabe vorbereiten
                string Inhalt = "";
                // The body names the backup target from slot 7, the event log and IDs to check,
                // the generating host, the OS label and the date and time of sending.
                Inhalt = ("Backup an " + mailadresse_ziel_s +
                          " wurde mit  F E H L E R (N)  durchgeführt!" +
                          "\n\nNähere Infos in der Ereignisanzeige: " +
                          "\n  Protkollname: Microsoft-Windows-Backup/Betriebsbereit" +
                          "\n  Mögliche Ereignis-ID: 5 (Fehler) oder 8 (Abbruch) oder 19 (zu wenig Speicherplatz)" +
                          "\n\nDieses Mail wurde von " + computername +
                          " unter " + OS + " generiert und versandt!" +
                          "\nDatum: " + AktDate + " / " + AktTime + " Uhr\n");

                // Only drives whose flag was set are appended, in drive order, one line each with
                // the value from the free-space query.
                if (LW1_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW1 + " = " + frspeicher1 + " MB";
                }
                if (LW2_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW2 + " = " + frspeicher2 + " MB";
                }
                if (LW3_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW3 + " = " + frspeicher3 + " MB";
                }
                if (LW4_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW4 + " = " + frspeicher4 + " MB";
                }
                if (LW5_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW5 + " = " + frspeicher5 + " MB";
                }
                if (LW6_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW6 + " = " + frspeicher6 + " MB";
                }
                if (LW7_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW7 + " = " + frspeicher7 + " MB";
                }
                if (LW8_fehler)
                {
                    Inhalt = Inhalt + "\nFreier Speicher LW " + LW8 + " = " + frspeicher8 + " MB";
                }

                Inhalt = Inhalt + "\n\nIP-Adresse: " + myIP +
                         "\nMAC-Adresse: " + MACAddresse;

                // xMsg stays "OK" unless a catch block below sets "FEHLER"; ohne_Fehler is always
                // true here, so the send block always runs.
                string xMsg = "OK";
                string xMessage = "";
                bool ohne_Fehler = true;

                //Mail versenden
                if (ohne_Fehler)
                {
                    MailMessage email = new MailMessage();
                    // The client gets only the host from slot 55, so it uses SmtpClient's default
                    // port.
                    SmtpClient SmtpServer = new SmtpClient(smtpServer);
                    try
                    {
                        // The display name tells the recipient which host sent the mail and which
                        // backup target failed.
                        email.From = new MailAddress(mailadresse_quelle, (computername + " an " + mailadresse_ziel_s));
                        email.To.Add(Empfaenger1);
                        email.Subject = "!!! FEHLER !!!  beim Backup an " + mailadresse_ziel_s;
                        email.Body = Inhalt;

                        if (alte_Smtp == true)
                        {
                            SmtpServer.Credentials = new NetworkCredential(alte_Smtp_UserName, alte_Smtp_passwort);
                            SmtpServer.EnableSsl = true;
                            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
                        }

                        // Send blocks until the server accepts or rejects the mail; each failure
                        // path below logs and returns before the success log and popup.
                        SmtpServer.Send(email);
                    }
                    catch (SmtpFailedRecipientException ex)
                    {
                        // With Aufruf fixed to "/I" this handler always returns; the log line
                        // repeats source, recipient, server and SMTP user so a failed attempt can
                        // be traced.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Aufruf == "/I")
                        {
                            string fehlermeldung1 = ex.Message.ToString();
                            MessageBox.Show(fehlermeldung1, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            xMsg = "FEHLER";
                            xMessage = AktDate + "/" + AktTime + " Uhr: " + mailadresse_quelle + ", " + Empfaenger1 + ", " + smtpServer + ", " + alte_Smtp_UserName + ", " +
                                       xMsg;
                            cmdMail_ProtokollEintrag_erstellen(xMessage);
                            return;
                        }
                    }
                    catch (SmtpException ex)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + ex.Message +
                                            "\n\nStatus-Code: " + ex.StatusCode, "Probleme mit Mailversand ",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        xMsg = "FEHLER";
                        xMessage = AktDate + "/" + AktTime + " Uhr: " + mailadresse_quelle + ", " + Empfaenger1 + ", " + smtpServer + ", " + alte_Smtp_UserName + ", " +
                                   xMsg;
                        cmdMail_ProtokollEintrag_erstellen(xMessage);
                        return;
                    }
                    catch (ArgumentException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        xMsg = "FEHLER";
                        xMessage = AktDate + "/" + AktTime + " Uhr: " + mailadresse_quelle + ", " + Empfaenger1 + ", " + smtpServer + ", " + alte_Smtp_UserName + ", " +
                                       xMsg;
                        cmdMail_ProtokollEintrag_erstellen(xMessage);
                        return;
                    }
                    catch (FormatException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        xMsg = "FEHLER";
                        xMessage = AktDate + "/" + AktTime + " Uhr: " + mailadresse_quelle + ", " + Empfaenger1 + ", " + smtpServer + ", " + alte_Smtp_UserName + ", " +
                                   xMsg;
                        cmdMail_ProtokollEintrag_erstellen(xMessage);
                        return;
                    }
                    catch (Exception)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        xMsg = "FEHLER";
                        xMessage = AktDate + "/" + AktTime + " Uhr: " + mailadresse_quelle + ", " + Empfaenger1 + ", " + smtpServer + ", " + alte_Smtp_UserName + ", " +
                                       xMsg;
                        cmdMail_ProtokollEintrag_erstellen(xMessage);
                        return;
                    }
                    finally
                    {
                        email.Dispose();
                        SmtpServer.Dispose();
                    }

                    // Reached only after a successful Send, so xMsg is still "OK" in this log
                    // line.
                    xMessage = AktDate + "/" + AktTime + " Uhr: " + mailadresse_quelle + ", " + Empfaenger1 + ", " + smtpServer + ", " + alte_Smtp_UserName + ", " +
                                           xMsg;

                    cmdMail_ProtokollEintrag_erstellen(xMessage);

                    string MailEmpfaenger = "";
                    if (Aufruf == "/I")
                    {
                        // MailStufe is fixed to "Normal", so the popup always names Empfaenger1,
                        // which already holds the slot 64 address when "---" was passed.
                        switch (MailStufe)
                        {
                            case "Normal":
                                MailEmpfaenger = Empfaenger1;
                                break;
                        }

                        check = new Info();

                        PopUp dialog = new PopUp();
                        // The popup confirms delivery to the user; the 5 is passed unchanged to
                        // PopUp_anzeigen together with the dialog.
                        check.PopUp_anzeigen(dialog, "Mail an " + MailEmpfaenger + " wurde versandt!", 5);
                    }
                }
            }
        }
    }
}
