/*
 * Sends two kinds of notification mail over SMTP and records each attempt in a log.
 * cmd_Mail_Subj_versenden sends a host report and first applies hourly and daily limits, whose
 * counters it keeps in the INI slot array. Event_Mail_versenden sends event mail only if a set
 * number of minutes has passed since the last successful event mail, and it stores that moment in
 * Config\TimeDiff.Dat by way of INI_auswerten. Both methods load the settings into a 300-slot
 * array, build the message, and send it through SmtpClient. They then share the same error
 * handling, which writes log entries, shows a message box and returns early, and the same success
 * path, which writes a log line and shows a popup.
 */
namespace ServerUeberwachungLight
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    internal partial class cmdMail
    {
        /// <summary>
        /// Builds and sends a mail with host, IP and masked MAC details, but only while the hourly
        /// and daily counters stay within their limits. Betreff and Empfaenger may be empty or
        /// "---" to fall back to defaults. When a limit is exceeded, the method only writes log
        /// entries: the counters are not saved and no mail is sent.
        /// </summary>
        public void cmd_Mail_Subj_versenden(string Betreff, string Empfaenger)
        {
            // The array has 300 slots, and INI_einlesen fills it by reference. Every setting below
            // is read from a fixed slot index, so those indices must match the layout that Ini
            // reads and writes.
            string[] INI_Werte = new string[300];
            Ini gIni = new Ini();
            gIni.INI_einlesen(ref INI_Werte);
            // This lookup is outside the try, so if resolution fails the exception leaves the
            // method. The try below only guards reading HostName, and falls back to the bare
            // machine name.
            IPHostEntry hostEntry = Dns.GetHostEntry(Environment.MachineName);
            string hostName = "";
            try
            {
                hostName = hostEntry.HostName.ToString();
            }
            catch
            {
                hostName = Environment.MachineName;
            }
            string senderAnzeigeName = hostName;
            string recipientAnzeigeName = INI_Werte[7];
            string senderMail = INI_Werte[52];
            // An empty subject becomes a test subject, so callers can pass "" for a test mail.
            if (Betreff == "")
            {
                Betreff = "Eventmailtest";
            }
            string Empfaengeradresse = "";
            // "---" acts as a marker meaning "use the configured default recipient from slot 64".
            // Any other value is used as the address as given.
            if (Empfaenger == "---")
            {
                Empfaengeradresse = INI_Werte[64];
            }
            else
            {
                Empfaengeradresse = Empfaenger;
            }
            string SMTPServer = INI_Werte[55];
            string versionString = Environment.OSVersion.ToString();
            string Betriebssystem = "";
            // Environment.OSVersion.ToString() starts with "Microsoft Windows ", which is 18
            // characters long, so offset 0x12 takes the six characters such as "NT 6.1". A version
            // not listed in the switch leaves Betriebssystem empty, so the body then reads "unter
            // generiert".
            string prgArgument = versionString.PadRight(24).Substring(0x12, 6);
            switch (prgArgument)
            {
                case "NT 6.1":
                    Betriebssystem = "Windows 7";
                    break;
                case "NT 6.2":
                    Betriebssystem = "Windows 8 / Windows Server 2012";
                    break;
                case "NT 6.3":
                    Betriebssystem = "Windows 8.1 / Windows Server 2012 R2";
                    break;
            }
            string Account = "";
            string SMTPAccountPW = "";
            bool UseAccount = false;
            // SMTP credentials are used only when slot 0x52 holds exactly "J". Otherwise the
            // client sends without credentials and Account stays empty in the log line.
            if (INI_Werte[0x52] == "J")
            {
                UseAccount = true;
                Account = INI_Werte[0x55];
                SMTPAccountPW = INI_Werte[0x58];
            }
            // This runs before this.AktDate is read in the mail body and in every log line below.
            this.aktuelleZeit();
            // Protokollieren is always "/I" here, so every "/I" check below is true: message boxes
            // and the popup are always shown.
            string Protokollieren = "/I";
            string MaxProHour = INI_Werte[0xa3];
            string MaxProDay = INI_Werte[0xa6];
            int MaxPerHour = 0;
            int MaxPerDay = 0;
            string HourCounter = INI_Werte[0x9a];
            string DayCounter = INI_Werte[160];
            int ActHourCounter = 0;
            int ActDayCounter = 0;
            // All four values share one try, so a parse failure stops the rest at that point. For
            // example, if HourCounter holds "x", then DayCounter, MaxPerHour and MaxPerDay stay 0.
            // An empty or unparsable limit stays 0, and because the counters are at least 1 by the
            // check below, a limit of 0 blocks every mail.
            try
            {
                if (HourCounter != "")
                {
                    ActHourCounter = Convert.ToInt16(HourCounter);
                }
                if (DayCounter != "")
                {
                    ActDayCounter = Convert.ToInt16(DayCounter);
                }
                if (MaxProHour != "")
                {
                    MaxPerHour = Convert.ToInt16(MaxProHour);
                }
                if (MaxProDay != "")
                {
                    MaxPerDay = Convert.ToInt16(MaxProDay);
                }
            }
            catch
            {
            }
            // Slots 0x97 and 0x9d hold the hour and day of month of the last counted mail. If they
            // cannot be parsed they stay 0, and the resets below then decide whether the counters
            // start over.
            string HourString = INI_Werte[0x97];
            string DayString = INI_Werte[0x9d];
            int ActHour = 0;
            int ActDay = 0;
            try
            {
                ActHour = Convert.ToInt16(HourString);
                ActDay = Convert.ToInt16(DayString);
            }
            catch (Exception)
            {
            }
            DateTime now = DateTime.Now;
            string CurrentTime = now.ToShortTimeString();
            string CurrentDate = now.ToShortDateString();
            int currentHour = now.Hour;
            int currentDay = now.Day;
            // Only the day of month is compared, so a change of day resets both counters. If the
            // day matches but the hour differs, only the hourly counter resets. For example, with
            // a stored hour of 14 and a counter of 3, a mail at 15:05 on the same day starts the
            // hourly count again at 1.
            if (ActDay != currentDay)
            {
                ActDayCounter = 0;
                ActHourCounter = 0;
            }
            if (ActHour != currentHour)
            {
                ActHourCounter = 0;
            }
            // The mail being sent now is counted before the check. For example, with MaxPerHour 5
            // and a stored counter of 5 in the same hour, the counter becomes 6 and the mail is
            // refused.
            ActHourCounter++;
            ActDayCounter++;
            // Both limits are checked separately, so one attempt can write two log entries if both
            // limits are exceeded.
            if ((ActHourCounter > MaxPerHour) || (ActDayCounter > MaxPerDay))
            {
                Info info = new Info();
                if (ActHourCounter > MaxPerHour)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                }
                if (ActDayCounter > MaxPerDay)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                }
            }
            else
            {
                // The counters and the current hour and day are saved before sending. A mail that
                // later fails to send therefore still counts against the limits.
                INI_Werte[0x97] = currentHour.ToString();
                INI_Werte[0x9a] = ActHourCounter.ToString();
                INI_Werte[0x9d] = currentDay.ToString();
                INI_Werte[160] = ActDayCounter.ToString();
                gIni.INI_neu_schreiben(ref INI_Werte);
                IPAddress address = null;
                // The second address in the list is preferred. If the list has only one entry,
                // indexing 1 throws, and the catch falls back to index 0.
                IPHostEntry entry3 = Dns.GetHostEntry(Dns.GetHostName());
                try
                {
                    address = entry3.AddressList[1];
                }
                catch
                {
                    address = entry3.AddressList[0];
                }
                string MACAdr = null;
                NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                int index = 0;
                // The first interface with a six-byte MAC address (12 hex digits) is used.
                while (index < allNetworkInterfaces.Length)
                {
                    NetworkInterface networkInterface = allNetworkInterfaces[index];
                    MACAdr = networkInterface.GetPhysicalAddress().ToString();
                    if (MACAdr.Length == 12) break;
                    index++;
                }
                // The five inserts turn a 12-hex-digit address into colon form, which needs at
                // least 12 characters and a non-null value. For example, "001122334455" becomes
                // "00:11:22:33:44:55".
                MACAdr = MACAdr.Insert(2, ":");
                MACAdr = MACAdr.Insert(5, ":");
                MACAdr = MACAdr.Insert(8, ":");
                MACAdr = MACAdr.Insert(11, ":");
                MACAdr = MACAdr.Insert(14, ":");
                // Offsets 12 and 15 select the last two octets of the colon form. In the example
                // above these are "44" and "55", so the mail shows "AA:BB:CC:DD:44:55", and the
                // first four octets are replaced by fixed text.
                string MacTeil1 = MACAdr.Substring(12, 2);
                string MacTeil2 = MACAdr.Substring(15, 2);
                MACAdr = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;
                // The body uses this.AktDate for the date but the time taken locally from now, so
                // both parts come from separate clock reads.
                string MailContents = "Dieses Mail wurde von " + senderAnzeigeName + " unter " + Betriebssystem + " generiert und versandt!\nEreigniszeitpunkt: " + this.AktDate + " / " + CurrentTime + " Uhr\n\nIP-Adresse: " + address.ToString() + "\nMAC-Adresse: " + MACAdr;
                string SMTPTest = "OK";
                string LogAddString = "";
                // flag2 is always true, so the send block always runs.
                bool flag2 = true;
                if (flag2)
                {
                    MailMessage message = new MailMessage();
                    SmtpClient client = new SmtpClient(SMTPServer);
                    try
                    {
                        string Username;
                        string userPW;
                        // The display name combines the host name and the configured recipient
                        // display name, as in "host an name". An invalid senderMail throws here,
                        // before anything is sent.
                        message.From = new MailAddress(senderMail, senderAnzeigeName + " an " + recipientAnzeigeName);
                        // An empty recipient makes MailAddressCollection.Add throw an
                        // ArgumentException, and a malformed one throws a FormatException. Both
                        // are handled by the catch blocks below.
                        message.To.Add(Empfaengeradresse);
                        message.Subject = Betreff;
                        message.Body = MailContents;
                        if (UseAccount)
                        {
                            Username = Account;
                            userPW = SMTPAccountPW;
                            client.Credentials = new NetworkCredential(Username, userPW);
                            client.EnableSsl = true;
                            client.DeliveryMethod = SmtpDeliveryMethod.Network;
                        }
                        // Send blocks until the SMTP exchange ends. Any exception skips the
                        // success log and the popup below.
                        client.Send(message);
                    }
                    catch (SmtpFailedRecipientException exception)
                    {
                        this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Protokollieren == "/I")
                        {
                            string MyErrString = exception.Message.ToString();
                            MessageBox.Show(MyErrString, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            SMTPTest = "FEHLER";
                            LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                            this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                            return;
                        }
                    }
                    catch (SmtpException exception2)
                    {
                        this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Protokollieren == "/I")
                        {
                            // StatusCode is the SMTP status reported by the client, and it is
                            // shown with the message to help diagnose server or login problems.
                            MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + exception2.Message + "\n\nStatus-Code: " + exception2.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        SMTPTest = "FEHLER";
                        LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                        this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                        return;
                    }
                    catch (ArgumentException)
                    {
                        this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        this.NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                        if (Protokollieren == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        SMTPTest = "FEHLER";
                        LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                        this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                        return;
                    }
                    catch (FormatException)
                    {
                        this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        this.NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                        if (Protokollieren == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        SMTPTest = "FEHLER";
                        LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                        this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                        return;
                    }
                    catch (Exception)
                    {
                        this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        this.NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                        if (Protokollieren == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        SMTPTest = "FEHLER";
                        LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                        this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                        return;
                    }
                    finally
                    {
                        message.Dispose();
                        client.Dispose();
                    }
                }
                // This is reached only after a successful Send, so SMTPTest is still "OK". The
                // format is date/time, sender, recipient, server, account and status, the same as
                // in the error branches.
                LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                string stNachrichtenmodus = "Normal";
                if (Protokollieren == "/I")
                {
                    string ZielEmpfaenger = "";
                    // stNachrichtenmodus is always "Normal", so the popup always names the actual
                    // recipient.
                    if ((stNachrichtenmodus != null) && (stNachrichtenmodus == "Normal"))
                    {
                        ZielEmpfaenger = Empfaengeradresse;
                    }
                    Info info2 = new Info();
                    PopUp PopUpObj = new PopUp();
                    info2.PopUp_anzeigen(PopUpObj, "Mail an " + ZielEmpfaenger + " wurde versandt!", 5);
                }
            }
        }

        /// <summary>
        /// Returns the line at the zero-based index ZeilenNr and also writes it to INI_Zeile. If
        /// the file has fewer lines, the last line read is returned. If the file is missing, empty
        /// or cannot be read, "" is returned because every exception is swallowed. For example,
        /// with lines "9:05" and a date line, ZeilenNr 1 yields the date line.
        /// </summary>
        public string INI_auswerten(string IniPfad, int ZeilenNr, ref string INI_Zeile)
        {
            string AktZeileninhalt = "";
            int zaehler = 0;
            try
            {
                if (File.Exists(IniPfad))
                {
                    StreamReader reader = new StreamReader(IniPfad);
                    // Peek returns -1 at end of file, so the loop stops there even if the wanted
                    // index was never reached.
                    while (reader.Peek() != -1)
                    {
                        AktZeileninhalt = reader.ReadLine();
                        if (zaehler == ZeilenNr)
                        {
                            break;
                        }
                        zaehler++;
                    }
                    reader.Close();
                }
            }
            catch
            {
            }
            INI_Zeile = AktZeileninhalt;
            return INI_Zeile;
        }

        public void Event_Mail_versenden(string Betreff, string ZeitDiff)
        {
            string StrName;
            string[] INI_Werte = new string[300];
            Ini gIni = new Ini();
            gIni.INI_einlesen(ref INI_Werte);
            string senderAnzeigeName = INI_Werte[4];
            string recipientAnzeigeName = INI_Werte[7];
            string senderMail = INI_Werte[52];
            string Empfaengeradresse = INI_Werte[0x40];
            string SMTPServer = INI_Werte[0x37];
            string stNachrichtenmodus = "Normal";
            bool MailOK = false;
            // ZeitDiff must be numeric text within Int16 range. This parse sits outside any try,
            // so other text throws out of the method before anything else happens.
            int ZeitDifferenz = Convert.ToInt16(ZeitDiff);
            string VglLetzterAufrufZeit = "";
            string VglLetzterAufrufDatum = "";
            string VglLetzterAufrufPfad = this.applicationPath + @"\Config\TimeDiff.Dat";
            try
            {
                // The Config folder is created if needed, because the timestamp file is written
                // there at the end. A failure is logged and the method continues.
                if (!Directory.Exists(this.applicationPath + @"\Config"))
                {
                    try
                    {
                        Directory.CreateDirectory(this.applicationPath + @"\Config");
                    }
                    catch (Exception exception)
                    {
                        new Info().ProtokollEintrag_erstellen("Fehler", exception.ToString());
                    }
                }
            }
            catch (Exception exception2)
            {
                Info info4 = new Info();
                info4.ProtokollEintrag_erstellen("Fehler", exception2.ToString());
            }
            try
            {
                if (!File.Exists(VglLetzterAufrufPfad))
                {
                    StreamReader reader = new StreamReader(VglLetzterAufrufPfad);
                    reader.Close();
                }
            }
            catch
            {
            }
            // When the file is absent, both strings stay "" and the parsing below throws. That
            // leaves every stored value at 0, so the year comparison then allows the mail, as on a
            // first run.
            if (File.Exists(VglLetzterAufrufPfad))
            {
                this.INI_auswerten(VglLetzterAufrufPfad, 0, ref VglLetzterAufrufZeit);
                this.INI_auswerten(VglLetzterAufrufPfad, 1, ref VglLetzterAufrufDatum);
            }
            DateTime now = DateTime.Now;
            string CurrentTime = now.ToShortTimeString();
            string CurrentDate = now.ToShortDateString();
            int currentHour = now.Hour;
            int currentMinute = now.Minute;
            int currentDay = now.Day;
            int currentMonth = now.Month;
            int currentYear = now.Year;
            int HourInt = 0;
            int MinuteInt = 0;
            int DayInt = 0;
            int MonthInt = 0;
            int YearInt = 0;
            // The stored time may be "H:mm" or "HH:mm", so the position of the colon picks the
            // layout. For example, "9:05" has its colon at index 1 and gives hour 9 and minute 5,
            // while "14:30" has it at index 2. The date is read by fixed positions as two-digit
            // day, two-digit month and four-digit year, which must match the short date format
            // that wrote it.
            try
            {
                if (VglLetzterAufrufZeit.Substring(2, 1) == ":")
                {
                    StrName = VglLetzterAufrufZeit.Substring(0, 2);
                    HourInt = Convert.ToInt16(StrName);
                    StrName = VglLetzterAufrufZeit.Substring(3, 2);
                    MinuteInt = Convert.ToInt16(StrName);
                }
                if (VglLetzterAufrufZeit.Substring(1, 1) == ":")
                {
                    StrName = VglLetzterAufrufZeit.Substring(0, 1);
                    HourInt = Convert.ToInt16(StrName);
                    StrName = VglLetzterAufrufZeit.Substring(2, 2);
                    MinuteInt = Convert.ToInt16(StrName);
                }
                StrName = VglLetzterAufrufDatum.Substring(0, 2);
                DayInt = Convert.ToInt16(StrName);
                StrName = VglLetzterAufrufDatum.Substring(3, 2);
                MonthInt = Convert.ToInt16(StrName);
                StrName = VglLetzterAufrufDatum.Substring(6, 4);
                YearInt = Convert.ToInt16(StrName);
            }
            catch (Exception exception3)
            {
                Info info5 = new Info();
                info5.ProtokollEintrag_erstellen("Fehler", exception3.ToString());
            }
            // Any later year, or any later month, allows the mail. The same-month checks below run
            // afterwards and can set MailOK back to false.
            if (currentYear > YearInt)
            {
                MailOK = true;
            }
            if (currentMonth > MonthInt)
            {
                MailOK = true;
            }
            // This covers a year change where the new month number is smaller than the stored one.
            if ((currentMonth < MonthInt) && (currentYear > YearInt))
            {
                MailOK = true;
            }
            if (currentMonth == MonthInt)
            {
                if (currentDay > DayInt)
                {
                    MailOK = true;
                }
                // On the same day, the gap is measured in minutes and must be strictly greater
                // than ZeitDifferenz. If hour and minute are equal, neither branch runs and MailOK
                // keeps its earlier value.
                if (currentDay == DayInt)
                {
                    if (currentHour > HourInt)
                    {
                        // This is the minute gap across hours. For example, with a last send at
                        // 14:50, now 15:10 and a ZeitDiff of 30, the gap is (15-14)*60 + 10 - 50 =
                        // 20, which is not over 30, so no mail is sent.
                        int timeDiff = ((currentHour - HourInt) * 60) + currentMinute - MinuteInt;
                        if (timeDiff > ZeitDifferenz)
                        {
                            MailOK = true;
                        }
                        else
                        {
                            MailOK = false;
                        }
                    }
                    if ((currentHour == HourInt) && (currentMinute > MinuteInt))
                    {
                        int timeDiff = currentMinute - MinuteInt;
                        if (timeDiff > ZeitDifferenz)
                        {
                            MailOK = true;
                        }
                        else
                        {
                            MailOK = false;
                        }
                    }
                }
            }
            // A suppressed mail returns before the file is written, so the interval is always
            // measured from the last mail that was actually sent.
            if (!MailOK)
            {
                return;
            }
            string versionString = Environment.OSVersion.ToString();
            string Betriebssystem = "";
            string prgArgument = versionString.PadRight(24).Substring(0x12, 6);
            switch (prgArgument)
            {
                case "NT 6.1":
                    Betriebssystem = "Windows 7";
                    break;
                case "NT 6.2":
                    Betriebssystem = "Windows 8 / Windows Server 2012";
                    break;
                case "NT 6.3":
                    Betriebssystem = "Windows 8.1 / Windows Server 2012 R2";
                    break;
            }
            string Account = "";
            string SMTPAccountPW = "";
            bool UseAccount = false;
            if (INI_Werte[0x52] == "J")
            {
                UseAccount = true;
                Account = INI_Werte[0x55];
                SMTPAccountPW = INI_Werte[0x58];
            }
            this.aktuelleZeit();
            string Protokollieren = "/I";
            // The body tells the reader that the next notification comes no sooner than ZeitDiff
            // minutes from now. Unlike the other method, it includes no IP or MAC details, and
            // this method applies no hourly or daily limits.
            string MailContents = "Dieses Mail wurde von " + senderAnzeigeName + " unter " + Betriebssystem + " generiert und versandt!\nEreigniszeitpunkt: " + this.AktDate + " / " + CurrentTime + " Uhr.   \nDie nächste Benachrichtigung wird frühestens in " + ZeitDiff + " Minuten erfolgen.";
            string SMTPTest = "OK";
            string LogAddString = "";
            bool flag2 = true;
            if (flag2)
            {
                MailMessage message = new MailMessage();
                SmtpClient client = new SmtpClient(SMTPServer);
                try
                {
                    string Username;
                    string userPW;
                    message.From = new MailAddress(senderMail, senderAnzeigeName + " an " + recipientAnzeigeName);
                    message.To.Add(Empfaengeradresse);
                    message.Subject = Betreff;
                    message.Body = MailContents;
                    if (UseAccount)
                    {
                        Username = Account;
                        userPW = SMTPAccountPW;
                        client.Credentials = new NetworkCredential(Username, userPW);
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    client.Send(message);
                }
                catch (SmtpFailedRecipientException exception4)
                {
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Protokollieren == "/I")
                    {
                        string MyErrString = exception4.Message.ToString();
                        MessageBox.Show(MyErrString, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        SMTPTest = "FEHLER";
                        LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                        this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                        return;
                    }
                }
                catch (SmtpException exception5)
                {
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Protokollieren == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + exception5.Message + "\n\nStatus-Code: " + exception5.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    SMTPTest = "FEHLER";
                    LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                    this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                    return;
                }
                catch (ArgumentException)
                {
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    this.NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Protokollieren == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    SMTPTest = "FEHLER";
                    LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                    this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                    return;
                }
                catch (FormatException)
                {
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    this.NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Protokollieren == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    SMTPTest = "FEHLER";
                    LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                    this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                    return;
                }
                catch (Exception)
                {
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    this.NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Protokollieren == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    SMTPTest = "FEHLER";
                    LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                    this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                    return;
                }
                finally
                {
                    message.Dispose();
                    client.Dispose();
                }
                // Only the success path reaches this point, so the log status is "OK".
                LogAddString = this.AktDate + "/" + CurrentTime + " Uhr: " + senderMail + ", " + Empfaengeradresse + ", " + SMTPServer + ", " + Account + ", " + SMTPTest;
                this.cmdMail_ProtokollEintrag_erstellen(LogAddString);
                string ZielEmpfaenger = "";
                if (Protokollieren == "/I")
                {
                    if ((stNachrichtenmodus != null) && (stNachrichtenmodus == "Normal"))
                    {
                        ZielEmpfaenger = Empfaengeradresse;
                    }
                    Info info6 = new Info();
                    PopUp PopUpObj = new PopUp();
                    info6.PopUp_anzeigen(PopUpObj, "Mail an " + ZielEmpfaenger + " wurde versandt!", 5);
                }
            }
            // The second argument false overwrites the file. It keeps only the send time and date
            // taken at the start of the method, which are the two lines that INI_auswerten reads
            // on the next call.
            StreamWriter VglLetzterAufrufWriter = new StreamWriter(VglLetzterAufrufPfad, false);
            string zwString = CurrentTime;
            VglLetzterAufrufWriter.WriteLine(zwString);
            zwString = CurrentDate;
            VglLetzterAufrufWriter.WriteLine(zwString);
            VglLetzterAufrufWriter.Close();
        }
    }
}
