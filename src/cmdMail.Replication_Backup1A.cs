/*
 * Sends two kinds of e-mail. Both start from a settings array that Ini.INI_einlesen fills by
 * reference and that is then read by fixed index. The replication alert compares the time of the
 * last sent alert, kept as two lines in Config\TimeDiff.Dat, with a pause in minutes. It then
 * checks hourly and daily counters kept in the settings and writes them back, builds a body with
 * host, OS, IP and a shortened MAC, and sends over SMTP; only a successful send stores the current
 * time. The backup notice sends a fixed text with the backup log attached, with no pause or
 * limits. Every attempt, good or failed, adds a line to the mail log; failures also go to the
 * transfer and network logs and to a message box, and a third method rewrites a small batch file
 * for iperf client runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;
using System.Net;
using System.Net.NetworkInformation;
using System.Timers;
using System.Net.Mail;


namespace ServerUeberwachungLight
{
    partial class cmdMail
    {
        /// <summary>
        /// Betreff becomes the subject, ZeitDiff is the pause in minutes and is also quoted in the
        /// body, and Empfaenger1 is the recipient. The method returns without sending when the
        /// pause since the last alert has not passed or a limit would be exceeded. TimeDiff.Dat is
        /// rewritten only after a successful send, so blocked or failed attempts do not restart the
        /// pause.
        /// </summary>
        public void ReplicationStatus_Mail_versenden( string Betreff, string ZeitDiff, string Empfaenger1 )
        {

            //BENÖTIGTE VARIABLEN
            //ini
            string[] zeileninhalt = new string[300];
            // INI lesen und Daten in Array laden
            Ini neueIni = new Ini();
            // The array is passed by reference and filled by line position; the same array is
            // written back after the counters change, so the indices used here must match the
            // layout Ini writes.
            neueIni.INI_einlesen( ref zeileninhalt );

            // *** Serverdaten holen
            IPHostEntry localMachineInfo = Dns.GetHostEntry( Environment.MachineName );
            string hostName = "";
            // The DNS host name is preferred; if reading it fails, the plain machine name is used
            // instead. The result is used in the sender display name and in the body.
            try
            {
                hostName = localMachineInfo.HostName.ToString();
            }
            catch
            {
                hostName = Environment.MachineName;
            }
            string myHost = hostName;

            // *** Parameter holen
            string Betreff_Main = zeileninhalt[7];
            string eMailadresse = zeileninhalt[52];
            // "---" asks for the default recipient stored at index 64 instead of a caller-given
            // address.
            if (Empfaenger1 == "---")
            {
                Empfaenger1 = zeileninhalt[64];
            }
            string SMTPServeradresse = zeileninhalt[55];
            string MailType = "Normal";
            bool MailOK = false;

            // With a pause of 15, a second alert on the same day needs at least 16 minutes between
            // the stored time and now, because the tests below use a strict greater-than.
            int pauseZeit = (Convert.ToInt16( ZeitDiff));


            // *** FilePath zusammenbauen
            string FileAdress = applicationPath + "\\Config\\TimeDiff.Dat";
            string STime = "";
            string SDate = "";

            //Config-Verzeichnis auf Vorhandensein prüfen
            try
            {
                // The Config folder must exist for TimeDiff.Dat to be written at the end; a
                // failure to create it is only logged and the method goes on.
                if (!Directory.Exists(applicationPath + "\\Config"))
                {
                    try
                    {
                        Directory.CreateDirectory(applicationPath + "\\Config");
                    }
                    catch (Exception ex)
                    {
                        Info infoFenster = new Info();
                        infoFenster.ProtokollEintrag_erstellen("Fehler", ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Info infoFenster = new Info();
                infoFenster.ProtokollEintrag_erstellen("Fehler", ex.ToString());

            }


            StreamReader TimeReader;
            try
            {
                if (!File.Exists(FileAdress))
                {
                    TimeReader = new StreamReader(FileAdress);
                    TimeReader.Close();
                }
            }
            catch { }


            if (File.Exists(FileAdress))
            {//Datei existiert: Werte einlesen
                INI_auswerten(FileAdress, 0, ref STime);
                INI_auswerten(FileAdress, 1, ref SDate);
            }

            // *** aktuelle Zeit und Datum
            DateTime rightNow = DateTime.Now;
            string sysShortHour = rightNow.ToShortTimeString();
            string sysShortDate = rightNow.ToShortDateString();

            int hour = rightNow.Hour;
            int minute = rightNow.Minute;
            int day = rightNow.Day;
            int month = rightNow.Month;
            int year = rightNow.Year;

            //Variablen für  TimeReader-Inhalte
            int DiffZeitInMinuten;
            string WertString;
            int lastHour = 0;
            string lastMinuteString;
            int lastMinute = 0;
            string datString1;
            string datString2;
            string datString3;
            int lastday = 0;
            int lastmonth = 0;
            int lastyear = 0;

            Info infoFenster1;

            // The colon position decides the layout: "14:30" has it at index 2 and gives hour 14,
            // minute 30, while "9:05" has it at index 1 and gives hour 9, minute 5. The date is
            // read as day, month and year at offsets 0, 3 and 6. When no time was stored,
            // Substring throws, the error is logged and all last values stay 0, so the year test
            // below lets the mail through.
            try
            {
                if (STime.Substring(2, 1) == ":")
                {
                    WertString = STime.Substring(0, 2);
                    lastHour = (Convert.ToInt16(WertString));
                    lastMinuteString = STime.Substring(3, 2);
                    //Convert auf Integer erfolgt AFTER Ermittlung Trennzeichen-Position
                    lastMinute = (Convert.ToInt16(lastMinuteString));
                }
                if (STime.Substring(1, 1) == ":")
                {
                    WertString = STime.Substring(0, 1);
                    lastHour = (Convert.ToInt16(WertString));
                    lastMinuteString = STime.Substring(2, 2);
                    //Convert auf Integer erfolgt AFTER Ermittlung Trennzeichen-Position
                    lastMinute = (Convert.ToInt16(lastMinuteString));
                }
                //Tageszahl
                datString1 = SDate.Substring(0, 2);
                lastday = (Convert.ToInt16(datString1));
                //Monatszahl
                datString2 = SDate.Substring(3, 2);
                lastmonth = (Convert.ToInt16(datString2));
                //Jahreszahl
                datString3 = SDate.Substring(6, 4);
                lastyear = (Convert.ToInt16(datString3));

            }
            catch (Exception ex)
            {
                infoFenster1 = new Info();
                infoFenster1.ProtokollEintrag_erstellen("Fehler", ex.ToString());
            }



            // *** Abfrage auf Jahr
            if (year > lastyear)
            {
                MailOK = true;
            }
            // A later year or month than the stored one allows the mail at once; only the same
            // month goes on to the day and minute tests.
            if (month > lastmonth)
            {
                MailOK = true;
            }
            if (month < lastmonth && year > lastyear)
            {
                MailOK = true;
            }
            // On the same day the pause decides. Across an hour the gap is (hour - lastHour) * 60
            // + (minute - lastMinute): last 14:50, now 15:10 gives 60 - 40 = 20 minutes, which
            // passes a 15-minute pause. These tests assign MailOK directly, so their result
            // replaces any earlier one; in the same minute neither runs and the flag keeps its
            // earlier value.
            if (month == lastmonth)
            {
                if (day > lastday)
                {
                    MailOK = true;
                }
                if (day == lastday)
                {
                    if (hour > lastHour)
                    {
                        DiffZeitInMinuten = ((hour - lastHour) * 60) + (minute - lastMinute);
                        if (DiffZeitInMinuten > pauseZeit)
                        { MailOK = true; } else { MailOK = false; };
                    }
                    if (hour == lastHour)
                    {
                        if (minute > lastMinute)
                        {
                            DiffZeitInMinuten = ((minute - lastMinute));
                            if (DiffZeitInMinuten > pauseZeit)
                            { MailOK = true; } else { MailOK = false; };
                        }
                    }
                }
            }

            Info infoFenster2;
            PopUp popFenster;

            // A blocked alert only shows a short popup and returns before the counters or
            // TimeDiff.Dat are touched.
            if (MailOK == false)
            {
                infoFenster2 = new Info();
                popFenster = new PopUp();
                popFenster = new PopUp();
                infoFenster2.PopUp_anzeigen( popFenster, "Dzt. kein weiterer Mailversand möglich!", 5 );
                return;
            }
            else
            {



            // Parameter ermitteln
            string VersionString = System.Environment.OSVersion.ToString();
            string OSversion = "";
            // OSVersion.ToString() begins with "Microsoft Windows ", so the six characters from
            // offset 18 hold the "NT x.y" kernel version; any version not listed leaves OSversion
            // empty in the body text.
            switch (VersionString.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1": OSversion = "Windows 7"; break;
                case "NT 6.2": OSversion = "Windows 8 / Windows Server 2012"; break;
                case "NT 6.3": OSversion = "Windows 8.1 / Windows Server 2012 R2"; break;
            }

            // *** AD-Anmeldung
            bool AD_Anmeldung = false;
            string sUser = "";
            string sPsw = "";
            // *** ist ein AD-Konto hinterlegt??
            if (zeileninhalt[82] == "J")
            {
                AD_Anmeldung = true;
                sUser = zeileninhalt[85];
                sPsw = zeileninhalt[88];
            }

            // Called before the body and log lines are built, because they read AktDate.
            aktuelleZeit();

            // GUImode is fixed to "/I" here, so every interactive branch below always runs.
            string GUImode = "/I";

            // Log43 max und aktuell
            string Max_Mails_h = zeileninhalt[163];
            string Max_Mails_T = zeileninhalt[166];
            int maxStunde = 0;
            int maxTag = 0;

            // Historie für Log4 (für Max* Mail-Meldungen) aus INI
            // Mailzaehler
            string lastHour_s = zeileninhalt[154];
            string lastDay_s = zeileninhalt[160];
            int lastHour2 = 0;
            int lastDay2 = 0;


            // Index 154 holds the mails counted in the stored hour and 160 those counted on the
            // stored day; 163 and 166 hold the hourly and daily limits. A failed conversion leaves
            // that value and those after it in this block at 0. An empty limit stays 0 and blocks
            // every mail, since the new count is always at least 1.
            try
            {
                if (lastHour_s != ""){ lastHour2 = Convert.ToInt16(lastHour_s);}
                if (lastDay_s != ""){ lastDay2 = Convert.ToInt16(lastDay_s);}

                if (Max_Mails_h != ""){ maxStunde = Convert.ToInt16(Max_Mails_h); }
                if (Max_Mails_T != ""){ maxTag = Convert.ToInt16(Max_Mails_T); }
            }
            catch
            {
                ;
            }

            string lastHour1s = zeileninhalt[151];
            string lastDay1s = zeileninhalt[157];
            int lastHour1 = 0;
            int lastDay1 = 0;
            // Index 151 is the hour and 157 the day of month of the last counted mail. If these
            // don't parse, the day stays 0, which never equals a real day, so both counters reset
            // below.
            try
            {
                lastHour1 = Convert.ToInt16(lastHour1s);
                lastDay1 = Convert.ToInt16(lastDay1s);
            }
            catch (Exception ex)
            {

            }

            // Zeit??? aktuell holen!
            rightNow = System.DateTime.Now;
            // The clock is read again so that the counter checks, the body and TimeDiff.Dat all
            // use the current time.
            sysShortHour = rightNow.ToShortTimeString();
            sysShortDate = rightNow.ToShortDateString();
            hour = rightNow.Hour;

            // A new day resets both counters and a new hour resets the hourly one; only then is
            // this mail counted. Example: hourly limit 3, stored hour equal to the current hour
            // and a count of 3, so the count becomes 4, exceeds the limit and the mail is dropped.
            if (lastDay1 != day)
            {
                lastDay2 = 0;
                lastHour2 = 0;
            }

            if (lastHour1 != hour)
            {
                lastHour2 = 0;
            }

            lastHour2 = lastHour2 + 1;
            lastDay2 = lastDay2 + 1;


            // Max-Abfrage: Nachricht nur versenden, wenn max nicht überschritten!
            if ((lastHour2 > maxStunde) || (lastDay2 > maxTag))
            {
                Info infoFenster4 = new Info();

                // Both limits can be logged for one call; the method returns without saving the
                // counters or the send time.
                if (lastHour2 > maxStunde)
                {
                    infoFenster4.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                }
                if (lastDay2 > maxTag)
                {
                    infoFenster4.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                } return;
            }
            else
            {
                // The counters are saved before the send, so a mail that later fails still counts
                // toward both limits.
                zeileninhalt[151] = hour.ToString();
                zeileninhalt[154] = lastHour2.ToString();
                zeileninhalt[157] = day.ToString();
                zeileninhalt[160] = lastDay2.ToString();
                neueIni.INI_neu_schreiben(ref zeileninhalt);
            }


            // *** Parameter IP-Adresse erkanen für Mail-Text
            string ipadress = null;
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            // The second DNS address is preferred; with only one entry, indexing [1] throws and
            // the first entry is used.
            try
            {
                ipadress = host.AddressList[1].ToString();
            }
            catch
            {
                ipadress = host.AddressList[0].ToString();
            }


            string macAddress = null;
            // **** MAC erkennen für Mail-Text
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            // The first interface with a six-byte MAC address (12 hex digits) is used.
            foreach (NetworkInterface adapter in interfaces)
            {
                macAddress = (adapter.GetPhysicalAddress().ToString());
                if (macAddress.Length == 12) break;
            }
            // Twelve hex digits get a colon after every pair; each insert shifts the later
            // positions by one, so the pairs end up at offsets 0, 3, 6, 9, 12 and 15. Offsets 12
            // and 15 are the fifth and sixth pairs, and only these are kept after the fixed prefix
            // shown in the body.
            macAddress = macAddress.Insert(2, ":");
            macAddress = macAddress.Insert(5, ":");
            macAddress = macAddress.Insert(8, ":");
            macAddress = macAddress.Insert(11, ":");
            macAddress = macAddress.Insert(14, ":");
            string MacTeil1 = macAddress.Substring(12, 2);
            string MacTeil2 = macAddress.Substring(15, 2);

            macAddress = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;


            // *** BODY
            string BodyText = ("Dieses Mail wurde von " + myHost + " unter " + OSversion + " generiert und versandt!" + "\n" + "Ereigniszeitpunkt: " + AktDate + " / " + sysShortHour + " Uhr." + "   " + "\n"
                + "Die nächste Benachrichtigung wird frühestens in " + ZeitDiff + " Minuten erfolgen.\n\n" + "IP-Adresse: " + ipadress + "\nMAC-Adresse: " + macAddress);



            // *** Mail senden Default-Anmeldung

            //Mailversand
            string Test = "OK";
            string eMailProt = "";

            // Always true here, because the blocked case returned earlier.
            if (MailOK == true)
            {



                MailMessage nMessage;
                nMessage = new MailMessage();

                string sSmtpAdress;
                sSmtpAdress = SMTPServeradresse;

                SmtpClient nSMTPClient = new SmtpClient(sSmtpAdress);

                try
                {
                    // The display name joins the host name and the setting at index 7.
                    nMessage.From = new MailAddress(eMailadresse, myHost + " an " + Betreff_Main);
                    nMessage.To.Add(Empfaenger1);

                    nMessage.Subject = Betreff;
                    nMessage.Body = BodyText;

                    // Network delivery and credentials are set only with a stored account; Send
                    // blocks until the server accepts the message or an exception is thrown.
                    if (AD_Anmeldung)
                    {
                        nSMTPClient.Credentials = new NetworkCredential(sUser, sPsw);
                        nSMTPClient.EnableSsl = true;
                        nSMTPClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    nSMTPClient.Send(nMessage);
                }

                catch (SmtpFailedRecipientException ex)
                {
                    // Here the message box, the FEHLER log line and the return sit inside the
                    // GUImode check, which always holds, so this path also ends the method.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (GUImode == "/I")
                    {
                        string key = ex.Message.ToString();
                        MessageBox.Show(key, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Test = "FEHLER";
                        eMailProt = (AktDate + "/" + sysShortHour + " Uhr: " + eMailadresse + ", " + Empfaenger1 + ", " + SMTPServeradresse + ", " + sUser + ", " + Test);
                        cmdMail_ProtokollEintrag_erstellen(eMailProt);
                        return;
                    }
                }
                catch (SmtpException ex)
                {
                    // SMTP errors show the server status code along with the message text.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show((("Mail konnte nicht versendet werden!" + "\n" + "\n") + ex.Message + ("\n" + "\n" + "Status-Code: ") + ex.StatusCode), "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + sysShortHour + " Uhr: " + eMailadresse + ", " + Empfaenger1 + ", " + SMTPServeradresse + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }


                catch (ArgumentException ex)
                {
                    // MailAddress and To.Add raise ArgumentException or FormatException for empty
                    // or malformed addresses, so these two handlers mostly report bad settings.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + sysShortHour + " Uhr: " + eMailadresse + ", " + Empfaenger1 + ", " + SMTPServeradresse + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }
                catch (FormatException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + sysShortHour + " Uhr: " + eMailadresse + ", " + Empfaenger1 + ", " + SMTPServeradresse + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }
                catch (Exception ex)
                {
                    // Any other error ends the same way: transfer and network log entries, a
                    // message box and a FEHLER line in the mail log.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + sysShortHour + " Uhr: " + eMailadresse + ", " + Empfaenger1 + ", " + SMTPServeradresse + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }
                finally
                {
                    nMessage.Dispose();
                    nSMTPClient.Dispose();
                }
                // The success line has the same layout as the failure lines: date/time, sender,
                // recipient, SMTP server, user, status. The password is never written.
                eMailProt = (AktDate + "/" + sysShortHour + " Uhr: " + eMailadresse + ", " + Empfaenger1 + ", " + SMTPServeradresse + ", " + sUser + ", " + Test);
                cmdMail_ProtokollEintrag_erstellen(eMailProt);

                string EmpfaengerAnzeige = "";

                if (GUImode == "/I")
                {
                    string str = MailType;
                    // MailType is fixed to "Normal" here, so the popup always names the recipient.
                    if (str == "Normal")
                    {
                        EmpfaengerAnzeige = (Empfaenger1);
                    }

                    Info infoFenster3 = new Info();
                    PopUp popFenster1 = new PopUp();
                    infoFenster3.PopUp_anzeigen( popFenster1, "Mail an " + EmpfaengerAnzeige + " wurde versandt.", 5 );
                }
            }
            }

            // Now Time and Date write in the file
            // TimeReader-file neu schreiben
            StreamWriter TimeWriter = new StreamWriter(FileAdress, false);
            // Reached only after a successful send; it overwrites the file with the short time and
            // date, the two lines read at the start of the next call, so the pause is measured
            // from this send.
            TimeWriter.WriteLine(sysShortHour);
            TimeWriter.WriteLine(sysShortDate);
            TimeWriter.Close();




        }

        /// <summary>
        /// Overwrites ipc.bat in AddOns\iperf under the application path on every call. The script
        /// changes to that folder, runs iperf in client mode against the host given as its first
        /// argument, and pauses so the output stays visible. Write errors, such as a missing
        /// folder, only show a message box.
        /// </summary>
        public  void erstelle_ipcBat()
        {
            // Hilfsprogramm für schnelle Fernauslösung auf Clients :) 

            string batFilePath = applicationPath + "\\AddOns\\iperf";
            string batFileName = "ipc.bat";
            string batPathName = batFilePath + "\\" + batFileName;


            try
            {
                // Batch-Datei neu schreiben
                StreamWriter fWriter = new StreamWriter(batPathName, false);
                fWriter.WriteLine("cd " + batFilePath);
                fWriter.WriteLine("iperf -c %1");
                fWriter.WriteLine("@pause");

                fWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        // BACKUP AMZ 1.162 Mail??
        public void backup_Mail1A_versenden()
        {

            // *** Einlesen des Arrays für den Mailversand

            string[] zeileninhalt = new string[300];

            //mit INI-Datenauswertung >>>>
            //Zeilenausgabe aus ini

            // INI lesen und Daten in Array laden
            Ini neueIni = new Ini();
            // Reads the same settings array as the alert; unlike the alert, there is no pause and
            // no limit check, and nothing is written back.
            neueIni.INI_einlesen(ref zeileninhalt);

            // *** Parameter holen

            string Temp_MailAbsender = zeileninhalt[4];
            // Index 7 names where the backup went and appears in the display name, subject and
            // body; index 4 is the sender name used in the body.
            string Temp_Empfangsort_BackupInfo = zeileninhalt[7];
            string SenderMailaddr = zeileninhalt[3103];
            string EmpfangMailaddr = zeileninhalt[3166];
            string SMTPServer = zeileninhalt[3106];
            string istSSLMail = zeileninhalt[82];
            string MailType = zeileninhalt[2716];

            string VersionString = System.Environment.OSVersion.ToString();
            string OSversion = "";
            // Only NT 6.1 and 6.2 are named here; any other version leaves OSversion empty.
            switch (VersionString.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1": OSversion = "Windows 7"; break;
                case "NT 6.2": OSversion = "Windows 8"; break;
            }

            // *** AD-Anmeldung
            bool AD_Anmeldung = false;
            // The account for this notice comes from its own settings at 3109 to 3115, apart from
            // the alert's.
            string sUser = "";
            string sPsw = "";
            // *** ist ein AD-Konto hinterlegt??
            if (zeileninhalt[3109] == "J")
            {
                AD_Anmeldung = true;
                sUser = zeileninhalt[3112];
                sPsw = zeileninhalt[3115];
            }

            // *** aktuelle Zeit holen für Mail-Text
            aktuelleZeit();

            // Zuweisung GUI-oder-nicht-Modus
            string GUImode = "/I";

            string BodyText_Protokoll_fuer = "";

            // *** Protokoll und Body

            BodyText_Protokoll_fuer += "Backup an " + Temp_Empfangsort_BackupInfo + " wurde durchgeführt!";

            // AktDate and AktZeit are read after aktuelleZeit() was called above.
            string BodyText = (BodyText_Protokoll_fuer + "\n" + "Dieses Mail wurde von " + Temp_MailAbsender + " unter " + OSversion + " generiert und versandt!" + "\n" + "Datum: " + AktDate + " / " + AktZeit + " Uhr");


            // *** Mail senden

            // *** Mail-Versand Default-Anmeldung

            //Mailversand
            string Test = "OK";
            string eMailProt = "";
            // The whole backupSchule.log under LogPath is attached to the notice.
            string backupL = LogPath + "\\backupSchule.log";



            // Always true, so the send block below always runs.
            Boolean MailOK = true;



            if (MailOK == true)
            {
                MailMessage nMessage;
                nMessage = new MailMessage();


                string sSmtpAdress;
                sSmtpAdress = SMTPServer;

                SmtpClient nSMTPClient = new SmtpClient(sSmtpAdress);

                try
                {
                    nMessage.Attachments.Add(new System.Net.Mail.Attachment(backupL));
                    nMessage.From = new MailAddress(SenderMailaddr, Temp_MailAbsender + " an " + Temp_Empfangsort_BackupInfo);
                    nMessage.To.Add(EmpfangMailaddr);

                    // The subject is "BackupInfo" followed by the backup destination name from
                    // index 7.
                    nMessage.Subject = ("BackupInfo " + Temp_Empfangsort_BackupInfo);
                    nMessage.Body = BodyText;

                    if (AD_Anmeldung)
                    {
                        nSMTPClient.Credentials = new NetworkCredential(sUser, sPsw);
                        nSMTPClient.EnableSsl = true;
                        nSMTPClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    nSMTPClient.Send(nMessage);




                }

                catch (SmtpFailedRecipientException ex)
                {
                    // These handlers match the alert's, but their log lines use AktZeit and the
                    // backup's sender, recipient and server settings.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (GUImode == "/I")
                    {
                        string key = ex.Message.ToString();
                        MessageBox.Show(key, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Test = "FEHLER";
                        eMailProt = (AktDate + "/" + AktZeit + " Uhr: " + SenderMailaddr + ", " + EmpfangMailaddr + ", " + SMTPServer + ", " + sUser + ", " + Test);
                        cmdMail_ProtokollEintrag_erstellen(eMailProt);
                        return;
                    }
                }
                catch (SmtpException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show((("Mail konnte nicht versendet werden!" + "\n" + "\n") + ex.Message + ("\n" + "\n" + "Status-Code: ") + ex.StatusCode), "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + AktZeit + " Uhr: " + SenderMailaddr + ", " + EmpfangMailaddr + ", " + SMTPServer + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }

                catch (ArgumentException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + AktZeit + " Uhr: " + SenderMailaddr + ", " + EmpfangMailaddr + ", " + SMTPServer + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }
                catch (FormatException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + AktZeit + " Uhr: " + SenderMailaddr + ", " + EmpfangMailaddr + ", " + SMTPServer + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }
                catch (Exception ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (GUImode == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Test = "FEHLER";
                    eMailProt = (AktDate + "/" + AktZeit + " Uhr: " + SenderMailaddr + ", " + EmpfangMailaddr + ", " + SMTPServer + ", " + sUser + ", " + Test);
                    cmdMail_ProtokollEintrag_erstellen(eMailProt);
                    return;
                }
                finally
                {
                    nMessage.Attachments.Dispose();
                    nMessage.Dispose();
                    nSMTPClient.Dispose();
                }
                // Written only when no handler returned, with status OK and the same field order
                // as the failure lines.
                eMailProt = (AktDate + "/" + AktZeit + " Uhr: " + SenderMailaddr + ", " + EmpfangMailaddr + ", " + SMTPServer + ", " + sUser + ", " + Test);
                cmdMail_ProtokollEintrag_erstellen(eMailProt);

                string EmpfaengerAnzeige = "";

                if (GUImode == "/I")
                {
                    string str = MailType;
                    // MailType comes from index 2716; for any value other than "Normal", the popup
                    // shows no recipient, while the message box still names it.
                    if (str == "Normal")
                    {
                        EmpfaengerAnzeige = (EmpfangMailaddr);
                    }


                    // Success is shown twice: first a message box that waits for OK, then the
                    // popup.
                    MessageBox.Show(("Mail wurde versendet an " + EmpfangMailaddr + "!"), "Erfolg ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   


                    Info infoFenster = new Info();
                    PopUp popFenster = new PopUp();
                    infoFenster.PopUp_anzeigen( popFenster, "Mail wurde versandt an " + EmpfaengerAnzeige, 5 );
                }



            }






        }

        }




}
