/*
 * Sends one test mail through each configured mail server in turn, up to three, all to the same
 * recipient. Before that it checks a shared send limit and updates it in the settings file. All
 * settings come from one string array that Ini.INI_einlesen fills and that is read at fixed
 * positions. The same array is written back with the new counters before any mail leaves. The
 * first server is always tried; the second and third are tried only when both their sender address
 * and host are filled in, and each waits on Info.Pause first. Any send failure writes log entries,
 * shows a message box and ends the method, so the remaining servers are skipped; each success
 * writes a log line and shows a popup.
 */
namespace ServerUeberwachungLight
{
    using System;
    using System.Net;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    internal partial class cmdMail
    {
        /// <summary>
        /// Empfaenger1 is the recipient address, and the exact text "---" means the default
        /// recipient from the settings is used instead. One call counts as a single send against
        /// the hourly and daily counters, even when up to three mails go out.
        /// </summary>
        public void cmd_TestMail_3SMTP_versenden(string Empfaenger1)
        {
            // The array is sized above the highest settings index read below (3157); INI_einlesen
            // fills it by reference, and the same array is later passed to INI_neu_schreiben.
            string[] strIniEinstellungen = new string[6000];
            Ini ini = new Ini();
            ini.INI_einlesen(ref strIniEinstellungen);

            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(System.Environment.MachineName);
            string aktiverRechner = "";               
            try
            {
                aktiverRechner = hostEntry.HostName.ToString();
            }
            catch
            {
                aktiverRechner = System.Environment.MachineName;
            }

            string Rechner2 = aktiverRechner;
            // The value at index 7 follows " an " in both the mail body and the sender display
            // name, giving the form "hostname an value".
            string Rechner2Kurz = strIniEinstellungen[7];
            // This is always "Normal", so the switch statements on it below always pick
            // Empfaenger1 for the popup text.
            string MailStufe = "Normal";
            // This is the sender address for server 1. MailAddress rejects it with
            // ArgumentException when it is empty and with FormatException when it is malformed,
            // and both are caught at the send.
            string Rechner1 = strIniEinstellungen[52];
            // The sentinel must match exactly; any other value, including an empty string, is used
            // as the recipient as given.
            if (Empfaenger1 == "---")
            {
                Empfaenger1 = strIniEinstellungen[64];
            }
            // The host for server 1 is handed unchanged to the SmtpClient constructor.
            string SMTPServer1 = strIniEinstellungen[55];

            bool NetwSmtpServerAuthentifizierung1 = false;
            string NetwUserName1 = "";
            string NetwUserKennwort1 = "";
            // Only an exact "J" turns authentication on; otherwise user and password stay empty,
            // and the log lines then show an empty user field.
            if (strIniEinstellungen[82] == "J")
            {
                NetwSmtpServerAuthentifizierung1 = true;
                NetwUserName1 = strIniEinstellungen[85];
                NetwUserKennwort1 = strIniEinstellungen[88];
            }

            // Server 2 uses indices 3124 to 3136 in the same layout as server 1; an empty 3124 or 3127
            // skips server 2 entirely.
            string Rechner1_2 = strIniEinstellungen[3124];
            string SMTPServer1_2 = strIniEinstellungen[3127];

            bool NetwSmtpServerAuthentifizierung2 = false;
            string NetwUserName2 = "";
            string NetwUserKennwort2 = "";
            if (strIniEinstellungen[3130] == "J")
            {
                NetwSmtpServerAuthentifizierung2 = true;
                NetwUserName2 = strIniEinstellungen[3133];
                NetwUserKennwort2 = strIniEinstellungen[3136];
            }

            // Server 3 uses indices 3145 to 3157 in the same layout and is checked independently of
            // server 2.
            string Rechner1_3 = strIniEinstellungen[3145];
            string SMTPServer1_3 = strIniEinstellungen[3148];

            bool NetwSmtpServerAuthentifizierung3 = false;
            string NetwUserName3 = "";
            string NetwUserKennwort3 = "";
            if (strIniEinstellungen[3151] == "J")
            {
                NetwSmtpServerAuthentifizierung3 = true;
                NetwUserName3 = strIniEinstellungen[3154];
                NetwUserKennwort3 = strIniEinstellungen[3157];
            }

            // This is called before AktDate is read in the mail bodies and log lines below.
            aktuelleZeit();


            //ANFANG - SPAMSCHUTZ / MAIL-VERSENDUNGSLIMIT
            string ProTag = strIniEinstellungen[163];
            // Index 163 and index 166 hold the two limits. An empty or unreadable value leaves its
            // limit at 0, which blocks every send, because the counter is at least 1 after the
            // increment below.
            string ProStd = strIniEinstellungen[166];

            int proTageingabe = 0;
            int proStundenEingabe = 0;
            // The counters and their reference hour and day persist in the settings between calls:
            // 151 holds the last hour, 154 the sends in that hour, 157 the last day and 160 the
            // sends on that day.
            string StundenZaehlerWert = strIniEinstellungen[154];
            string TagesZaehlerWert = strIniEinstellungen[160];
            int zaehlerProStunde = 0;
            int zaehlerProTag = 0;
            // The values are parsed in order with Convert.ToInt16, which throws on non-numeric
            // text or on values outside -32768 to 32767. The empty catch keeps whatever was parsed
            // before the failure and leaves the rest at 0. Example: "3" followed by "x" gives
            // zaehlerProStunde 3, zaehlerProTag 0 and both limits 0.
            try
            {
                if (StundenZaehlerWert != "")
                {
                    zaehlerProStunde = Convert.ToInt16(StundenZaehlerWert);
                }
                if (TagesZaehlerWert != "")
                {
                    zaehlerProTag = Convert.ToInt16(TagesZaehlerWert);
                }
                if (ProTag != "")
                {
                    proTageingabe = Convert.ToInt16(ProTag);
                }
                if (ProStd != "")
                {
                    proStundenEingabe = Convert.ToInt16(ProStd);
                }
            }
            catch { }

            string ProStundeZaehler = strIniEinstellungen[151];
            string ProTageZaehler = strIniEinstellungen[157];
            int letzteStunde = 0;
            int letzterTag = 0;
            // Both values are parsed in one try, so a failure on the hour also leaves letzterTag
            // at 0. Since 0 never equals a day of the month (1 to 31), that forces a full reset
            // below.
            try
            {
                letzteStunde = Convert.ToInt16(ProStundeZaehler);
                letzterTag = Convert.ToInt16(ProTageZaehler);
            }
            catch (Exception) { }

            DateTime dt = DateTime.Now;
            // ToShortTimeString follows the current culture, so the time format in the bodies and
            // log lines depends on the machine's regional settings.
            string Time = dt.ToShortTimeString();
            // Only the hour (0 to 23) and the day of the month (1 to 31) are compared, not full
            // dates.
            int AktuelleStunde = dt.Hour;
            int AktuellerTag = dt.Day;

            // A change of day resets both counters, because a new day also starts a new hour
            // count.
            if (letzterTag != AktuellerTag)                  // neuer Tag? --> Zähler auf 0 setzen
            {
                zaehlerProTag = 0;
                zaehlerProStunde = 0;
            }
            // A change of hour alone resets only the hourly counter; the daily count carries on.
            if (letzteStunde != AktuelleStunde)              // neue Stunde? --> Zähler ProStunde auf 0 setzen
            {
                zaehlerProStunde = 0;
            }
            // This call is counted before the check, so the limit value itself is the highest
            // count allowed. Example: with limit 5 and a stored count of 4 in the same hour the
            // count becomes 5 and passes; a stored count of 5 becomes 6 and the mail is blocked.
            zaehlerProStunde++;
            zaehlerProTag++;

            // The hourly counter is tested against the value from index 163 and the daily counter
            // against the value from index 166; the log entries below use the same pairing.
            if (zaehlerProStunde > proTageingabe || zaehlerProTag > proStundenEingabe)
            {
                Info inf = new Info();
                // Both entries are written when both limits are exceeded.
                if (zaehlerProStunde > proTageingabe)
                {
                    inf.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");              // Mitteilung ins Status-Protokoll
                }
                if (zaehlerProTag > proStundenEingabe)
                {
                    inf.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");              // Mitteilung ins Status-Protokoll
                }
                // This returns before the counters are saved, so a blocked attempt is not counted,
                // and no popup or message box appears.
                return;
            }
            // This is reached only when both checks pass; the current hour and day become the
            // reference for the next call.
            strIniEinstellungen[151] = AktuelleStunde.ToString();
            strIniEinstellungen[154] = zaehlerProStunde.ToString();

            strIniEinstellungen[157] = AktuellerTag.ToString();
            strIniEinstellungen[160] = zaehlerProTag.ToString();
            // The counters are saved before sending, so a send that then fails still counts toward
            // both limits.
            ini.INI_neu_schreiben(ref strIniEinstellungen);
            //ENDE - SPAMSCHUTZ / MAIL-VERSENDUNGSLIMIT


            string Aufruf = "/I";

            string SMTPIpZiel = null;
            // The local host is resolved again to report an address in the body. The second entry
            // of AddressList is preferred, and when there is only one entry the
            // IndexOutOfRangeException falls back to the first.
            System.Net.IPHostEntry hostEntrySMTP = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            try
            {
                SMTPIpZiel = hostEntrySMTP.AddressList[1].ToString();        // IPv4-Adresse
            }
            catch
            {
                SMTPIpZiel = hostEntrySMTP.AddressList[0].ToString();        // IPv4-Adresse
            }

            string PCMacAdresse = null;
            // The first interface with a six-byte MAC address (12 hex digits) is used.
            System.Net.NetworkInformation.NetworkInterface[] networkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (System.Net.NetworkInformation.NetworkInterface networkInterface in networkInterfaces)
            {
                PCMacAdresse = networkInterface.GetPhysicalAddress().ToString();
                if (PCMacAdresse.Length == 12) break;
            }
            // This expects the 12-digit hex form that PhysicalAddress.ToString returns, for
            // example "001A2B3C4D5E". Each Insert position counts the colons already added, which
            // gives "00:1A:2B:3C:4D:5E". A shorter address makes Insert or Substring throw
            // ArgumentOutOfRangeException, which this method does not catch.
            PCMacAdresse = PCMacAdresse.Insert(2, ":");
            PCMacAdresse = PCMacAdresse.Insert(5, ":");
            PCMacAdresse = PCMacAdresse.Insert(8, ":");
            PCMacAdresse = PCMacAdresse.Insert(11, ":");
            PCMacAdresse = PCMacAdresse.Insert(14, ":");
            // Positions 12 and 15 of the colon form hold the fifth and sixth octets; in the
            // example MacTeil1 is "4D" and MacTeil2 is "5E".
            string MacTeil1 = PCMacAdresse.Substring(12, 2);
            string MacTeil2 = PCMacAdresse.Substring(15, 2);
            // Only the last two octets of the read address are kept and the first four are
            // replaced with fixed text, so the example reports "AA:BB:CC:DD:4D:5E".
            PCMacAdresse = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;

            string NachrichtMailBody = "";
            // The two bodies differ only in the Auth-User line, which shows the configured user
            // when authentication is on and "---" when it is off. The date comes from AktDate and
            // the time from the short time string read earlier.
            if (NetwSmtpServerAuthentifizierung1)
            {
                NachrichtMailBody =
                    "Dieses Mail wurde vom " + Rechner2 + " an " + Rechner2Kurz + "\n" +
                    "generiert und versandt!\n" +
                    "Datum: " + AktDate + " / " + Time + " Uhr \n\n" +
                    "SMTP-Server: " + SMTPServer1 + "\n" +
                    "Auth-User: " + NetwUserName1 + "\n\n" +
                    "IP-Adresse: " + SMTPIpZiel + "\n" +
                    "MAC-Adresse: " + PCMacAdresse;
            }
            else
            {
                NachrichtMailBody =
                    "Dieses Mail wurde vom " + Rechner2 + " an " + Rechner2Kurz + "\n" +
                    "generiert und versandt!\n" +
                    "Datum: " + AktDate + " / " + Time + " Uhr \n\n" +
                    "SMTP-Server: " + SMTPServer1 + "\n" +
                    "Auth-User: ---" + "\n\n" +
                    "IP-Adresse: " + SMTPIpZiel + "\n" +
                    "MAC-Adresse: " + PCMacAdresse;
            }

            // versendet stays "OK" unless a catch sets it to "FEHLER"; it is the last field of
            // each log line.
            string versendet = "OK";
            string ProtokollMeldung = "";
            // This is always true, so the send block always runs and the else return is never
            // taken.
            bool TestmailVersenden = true;
            if (TestmailVersenden)
            {
                // The message and client are created outside the try, so only the steps from the
                // From assignment onward reach the catches.
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                // The single-argument constructor sets only the host; the port and all other
                // settings are the client's defaults.
                System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient(SMTPServer1);
                try
                {
                    // The sender display name is the full host name, then " an ", then the
                    // settings value from index 7.
                    message.From = new System.Net.Mail.MailAddress(Rechner1, Rechner2 + " an " + Rechner2Kurz);
                    message.To.Add(Empfaenger1);
                    message.Subject = "TestMail";
                    message.Body = NachrichtMailBody;
                    // Credentials and network delivery are set only when authentication is on;
                    // otherwise the client keeps its defaults.
                    if (NetwSmtpServerAuthentifizierung1)
                    {
                        SmtpServer.Credentials = new System.Net.NetworkCredential(NetwUserName1, NetwUserKennwort1);
                        SmtpServer.EnableSsl = true;
                        SmtpServer.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    }
                    // Send blocks until the server answers or fails; exceptions from here and from
                    // building the message above are handled by the catches below.
                    SmtpServer.Send(message);
                }
                catch (System.Net.Mail.SmtpFailedRecipientException exc)
                {
                    // SmtpFailedRecipientException derives from SmtpException, so this catch must
                    // stay above the SmtpException catch or it would never be reached. It shows
                    // the exception text alone, with no status code.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    // Aufruf is always "/I", so this branch and its return always run; every
                    // other Aufruf check below is also always true.
                    if (Aufruf == "/I")
                    {
                        string nachricht = exc.Message.ToString();
                        MessageBox.Show(nachricht, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        versendet = "FEHLER";
                        // Log line format: date/time Uhr: sender, recipient, server, user, result.
                        // Without authentication the user field is empty.
                        ProtokollMeldung = AktDate + "/" + Time + " Uhr: " + Rechner1 + ", " + Empfaenger1 + ", " + SMTPServer1 + ", " + NetwUserName1 + ", " + versendet;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung);
                        // Returning here ends the whole method, so servers 2 and 3 are not tried
                        // after server 1 fails.
                        return;
                    }
                }
                catch (System.Net.Mail.SmtpException exc)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        // StatusCode is the SmtpStatusCode value of the server reply, shown next
                        // to the exception message.
                        MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + exc.Message + "\n\n" + "Status-Code: " + exc.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    versendet = "FEHLER";
                    ProtokollMeldung = AktDate + "/" + Time + " Uhr: " + Rechner1 + ", " + Empfaenger1 + ", " + SMTPServer1 + ", " + NetwUserName1 + ", " + versendet;
                    cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung);
                    return;
                }
                catch (System.ArgumentException)
                {
                    // MailAddress and the To collection raise ArgumentException for an empty
                    // address, so an unset sender or recipient lands here. This branch also writes
                    // a network error entry.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    versendet = "FEHLER";
                    ProtokollMeldung = AktDate + "/" + Time + " Uhr: " + Rechner1 + ", " + Empfaenger1 + ", " + SMTPServer1 + ", " + NetwUserName1 + ", " + versendet;
                    cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung);
                    return;
                }
                catch (System.FormatException)
                {
                    // FormatException comes from a sender or recipient whose text is not a valid
                    // mail address form.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    versendet = "FEHLER";
                    ProtokollMeldung = AktDate + "/" + Time + " Uhr: " + Rechner1 + ", " + Empfaenger1 + ", " + SMTPServer1 + ", " + NetwUserName1 + ", " + versendet;
                    cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung);
                    return;
                }
                catch (System.Exception)
                {
                    // This catches everything else, such as the InvalidOperationException that
                    // Send throws when the client has no host.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    versendet = "FEHLER";
                    ProtokollMeldung = AktDate + "/" + Time + " Uhr: " + Rechner1 + ", " + Empfaenger1 + ", " + SMTPServer1 + ", " + NetwUserName1 + ", " + versendet;
                    cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung);
                    return;
                }
                finally
                {
                    message.Dispose();
                    SmtpServer.Dispose();
                }
                // This is reached only after a successful Send, because every catch returns; the
                // attempt is logged with "OK".
                ProtokollMeldung = AktDate + "/" + Time + " Uhr: " + Rechner1 + ", " + Empfaenger1 + ", " + SMTPServer1 + ", " + NetwUserName1 + ", " + versendet;
                cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung);
                string EmpfaengerPopUp = "";
                if (Aufruf == "/I")
                {
                    // "Normal" is the only case and MailStufe always holds it, so the
                    // popup always names Empfaenger1.
                    switch (MailStufe)
                    {
                        case "Normal":
                            EmpfaengerPopUp = Empfaenger1;
                            break;
                    }
                    Info inf = new Info();
                    PopUp popUp1 = new PopUp();
                    // Shows the success popup naming the recipient, with 5 as the last argument.
                    inf.PopUp_anzeigen(popUp1, "Mail an " + EmpfaengerPopUp + " wurde versandt.", 5);
                }
            }
            else
            {
                return;
            }

            // Server 2 needs both a sender address and a host; a half-filled entry is skipped
            // without any message.
            if ((Rechner1_2 != "" && SMTPServer1_2 != ""))
            {
                Info inf = new Info();                                      // Warten, um das PopUp vorher anzuzeigen:
                inf.Pause(5);

                // This body matches server 1's except for the SMTP-Server and Auth-User lines,
                // which take server 2's settings. The IP, MAC, date and time are reused from
                // above.
                string NachrichtMailBody2 = "";
                if (NetwSmtpServerAuthentifizierung2 == true)
                {
                    NachrichtMailBody2 =
                    "Dieses Mail wurde vom " + Rechner2 + " an " + Rechner2Kurz + "\n" +
                    "generiert und versandt!\n" +
                    "Datum: " + AktDate + " / " + Time + " Uhr \n\n" +
                    "SMTP-Server: " + SMTPServer1_2 + "\n" +
                    "Auth-User: " + NetwUserName2 + "\n\n" +
                    "IP-Adresse: " + SMTPIpZiel + "\n" +
                    "MAC-Adresse: " + PCMacAdresse;
                }
                else
                {
                    NachrichtMailBody2 =
                    "Dieses Mail wurde vom " + Rechner2 + " an " + Rechner2Kurz + "\n" +
                    "generiert und versandt!\n" +
                    "Datum: " + AktDate + " / " + Time + " Uhr \n\n" +
                    "SMTP-Server: " + SMTPServer1_2 + "\n" +
                    "Auth-User: ---" + "\n\n" +
                    "IP-Adresse: " + SMTPIpZiel + "\n" +
                    "MAC-Adresse: " + PCMacAdresse;
                }

                string versendet2 = "OK";
                string ProtokollMeldung2 = "";
                if (TestmailVersenden)
                {
                    // A new message and client are created for each server, so credentials set for
                    // server 1 do not carry over.
                    System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                    System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient(SMTPServer1_2);
                    try
                    {
                        // Server 2 sends from its own address at index 3124 to the same
                        // Empfaenger1.
                        message.From = new System.Net.Mail.MailAddress(Rechner1_2, Rechner2 + " an " + Rechner2Kurz);
                        message.To.Add(Empfaenger1);
                        message.Subject = "TestMail";
                        message.Body = NachrichtMailBody2;
                        if (NetwSmtpServerAuthentifizierung2)
                        {
                            SmtpServer.Credentials = new System.Net.NetworkCredential(NetwUserName2, NetwUserKennwort2);
                            SmtpServer.EnableSsl = true;
                            SmtpServer.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                        }
                        SmtpServer.Send(message);
                    }
                    catch (System.Net.Mail.SmtpFailedRecipientException exc)
                    {
                        // The catch order and handling are the same as for server 1; each branch
                        // returns, so a failure here also skips server 3.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Aufruf == "/I")
                        {
                            string nachricht = exc.Message.ToString();
                            MessageBox.Show(nachricht, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            versendet2 = "FEHLER";
                            // The log line is built from server 2's sender, host and user.
                            ProtokollMeldung2 = AktDate + "/" + Time + " Uhr: " + Rechner1_2 + ", " + Empfaenger1 + ", " + SMTPServer1_2 + ", " + NetwUserName2 + ", " + versendet2;
                            cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung2);
                            return;
                        }
                    }
                    catch (System.Net.Mail.SmtpException exc)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + exc.Message + "\n\n" + "Status-Code: " + exc.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet2 = "FEHLER";
                        ProtokollMeldung2 = AktDate + "/" + Time + " Uhr: " + Rechner1_2 + ", " + Empfaenger1 + ", " + SMTPServer1_2 + ", " + NetwUserName2 + ", " + versendet2;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung2);
                        return;
                    }
                    catch (System.ArgumentException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet2 = "FEHLER";
                        ProtokollMeldung2 = AktDate + "/" + Time + " Uhr: " + Rechner1_2 + ", " + Empfaenger1 + ", " + SMTPServer1_2 + ", " + NetwUserName2 + ", " + versendet2;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung2);
                        return;
                    }
                    catch (System.FormatException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet2 = "FEHLER";
                        ProtokollMeldung2 = AktDate + "/" + Time + " Uhr: " + Rechner1_2 + ", " + Empfaenger1 + ", " + SMTPServer1_2 + ", " + NetwUserName2 + ", " + versendet2;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung2);
                        return;
                    }
                    catch (System.Exception)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet2 = "FEHLER";
                        ProtokollMeldung2 = AktDate + "/" + Time + " Uhr: " + Rechner1_2 + ", " + Empfaenger1 + ", " + SMTPServer1_2 + ", " + NetwUserName2 + ", " + versendet2;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung2);
                        return;
                    }
                    finally
                    {
                        message.Dispose();
                        SmtpServer.Dispose();
                    }
                    // This is the success log for server 2, built from its sender, host and user.
                    ProtokollMeldung2 = AktDate + "/" + Time + " Uhr: " + Rechner1_2 + ", " + Empfaenger1 + ", " + SMTPServer1_2 + ", " + NetwUserName2 + ", " + versendet2;
                    cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung2);
                    string EmpfaengerPopUp2 = "";
                    if (Aufruf == "/I")
                    {
                        switch (MailStufe)
                        {
                            case "Normal":
                                EmpfaengerPopUp2 = Empfaenger1;
                                break;
                        }
                        // This reuses the inf declared for the pause at the top of this block.
                        inf = new Info();
                        PopUp popUp1 = new PopUp();
                        inf.PopUp_anzeigen(popUp1, "Mail an " + EmpfaengerPopUp2 + " wurde versandt.", 5);
                    }
                }
                else
                {
                    return;
                }
            }


            // This check runs whether or not server 2 was configured; server 3 is skipped only
            // when an earlier send failed and returned.
            if ((Rechner1_3 != "" && SMTPServer1_3 != ""))
            {
                Info inf = new Info();                                      // Warten, um das PopUp vorher anzuzeigen:
                inf.Pause(5);

                // The body for server 3 is built the same way, from the host at index 3148 and the
                // user at index 3154.
                string NachrichtMailBody3 = "";
                if (NetwSmtpServerAuthentifizierung3 == true)
                {
                    NachrichtMailBody3 =
                    "Dieses Mail wurde vom " + Rechner2 + " an " + Rechner2Kurz + "\n" +
                    "generiert und versandt!\n" +
                    "Datum: " + AktDate + " / " + Time + " Uhr \n\n" +
                    "SMTP-Server: " + SMTPServer1_3 + "\n" +
                    "Auth-User: " + NetwUserName3 + "\n\n" +
                    "IP-Adresse: " + SMTPIpZiel + "\n" +
                    "MAC-Adresse: " + PCMacAdresse;
                }
                else
                {
                    NachrichtMailBody3 =
                    "Dieses Mail wurde vom " + Rechner2 + " an " + Rechner2Kurz + "\n" +
                    "generiert und versandt!\n" +
                    "Datum: " + AktDate + " / " + Time + " Uhr \n\n" +
                    "SMTP-Server: " + SMTPServer1_3 + "\n" +
                    "Auth-User: ---" + "\n\n" +
                    "IP-Adresse: " + SMTPIpZiel + "\n" +
                    "MAC-Adresse: " + PCMacAdresse;
                }

                string versendet3 = "OK";
                string ProtokollMeldung3 = "";
                if (TestmailVersenden)
                {
                    System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                    System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient(SMTPServer1_3);
                    try
                    {
                        // Server 3 sends from its own address at index 3145.
                        message.From = new System.Net.Mail.MailAddress(Rechner1_3, Rechner2 + " an " + Rechner2Kurz);
                        message.To.Add(Empfaenger1);
                        message.Subject = "TestMail";
                        message.Body = NachrichtMailBody3;
                        if (NetwSmtpServerAuthentifizierung3)
                        {
                            SmtpServer.Credentials = new System.Net.NetworkCredential(NetwUserName3, NetwUserKennwort3);
                            SmtpServer.EnableSsl = true;
                            SmtpServer.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                        }
                        SmtpServer.Send(message);
                    }
                    catch (System.Net.Mail.SmtpFailedRecipientException exc)
                    {
                        // Failures here end the method in the same way; since this is the last
                        // server, nothing further is skipped.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Aufruf == "/I")
                        {
                            string nachricht = exc.Message.ToString();
                            MessageBox.Show(nachricht, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            versendet3 = "FEHLER";
                            ProtokollMeldung3 = AktDate + "/" + Time + " Uhr: " + Rechner1_3 + ", " + Empfaenger1 + ", " + SMTPServer1_3 + ", " + NetwUserName3 + ", " + versendet3;
                            cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung3);
                            return;
                        }
                    }
                    catch (System.Net.Mail.SmtpException exc)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + exc.Message + "\n\n" + "Status-Code: " + exc.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet3 = "FEHLER";
                        ProtokollMeldung3 = AktDate + "/" + Time + " Uhr: " + Rechner1_3 + ", " + Empfaenger1 + ", " + SMTPServer1_3 + ", " + NetwUserName3 + ", " + versendet3;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung3);
                        return;
                    }
                    catch (System.ArgumentException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet3 = "FEHLER";
                        ProtokollMeldung3 = AktDate + "/" + Time + " Uhr: " + Rechner1_3 + ", " + Empfaenger1 + ", " + SMTPServer1_3 + ", " + NetwUserName3 + ", " + versendet3;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung3);
                        return;
                    }
                    catch (System.FormatException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet3 = "FEHLER";
                        ProtokollMeldung3 = AktDate + "/" + Time + " Uhr: " + Rechner1_3 + ", " + Empfaenger1 + ", " + SMTPServer1_3 + ", " + NetwUserName3 + ", " + versendet3;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung3);
                        return;
                    }
                    catch (System.Exception)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                        if (Aufruf == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        versendet3 = "FEHLER";
                        ProtokollMeldung3 = AktDate + "/" + Time + " Uhr: " + Rechner1_3 + ", " + Empfaenger1 + ", " + SMTPServer1_3 + ", " + NetwUserName3 + ", " + versendet3;
                        cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung3);
                        return;
                    }
                    finally
                    {
                        message.Dispose();
                        SmtpServer.Dispose();
                    }
                    // This is the final success log; the method ends after the popup.
                    ProtokollMeldung3 = AktDate + "/" + Time + " Uhr: " + Rechner1_3 + ", " + Empfaenger1 + ", " + SMTPServer1_3 + ", " + NetwUserName3 + ", " + versendet3;
                    cmdMail_ProtokollEintrag_erstellen(ProtokollMeldung3);
                    string EmpfaengerPopUp3 = "";
                    if (Aufruf == "/I")
                    {
                        switch (MailStufe)
                        {
                            case "Normal":
                                EmpfaengerPopUp3 = Empfaenger1;
                                break;
                        }
                        inf = new Info();
                        PopUp popUp1 = new PopUp();
                        inf.PopUp_anzeigen(popUp1, "Mail an " + EmpfaengerPopUp3 + " wurde versandt.", 5);
                    }
                }
            }
        }


    }
}
