/*
 * Sends a test mail through the second or third sender account; the two methods differ only in
 * which INI slots supply the sender address, SMTP server and login. Each run reads the whole INI
 * into a 300-entry array, checks the hourly and daily counters, writes the updated counters back,
 * and then builds a body with host name, IP address and a masked MAC address. Every send failure
 * writes log entries, shows a message box and adds a FEHLER line to the mail log, while a success
 * adds an OK line and shows a pop-up. Both methods read and write the same counter slots, so mails
 * from either account count against one shared hourly and daily limit.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    partial class cmdMail
    {
        //Die Methoden der Klasse cmdMail werden vom cmd-Programm aufgerufen.
        //Diese kann per Scheduler (als Task) geplant oder direkt aufgerufen werden.

        public void cmd_TestMail_Abs2_versenden(string Empfaenger1)  //Mail wird über den 2. Absender versandt
        {
            // Each setting sits at a fixed index in this array. INI_einlesen fills it by
            // reference, and INI_neu_schreiben later writes the whole array back, so every index
            // read or written here must stay where it is.
            string[] ZeileINI = new string[6000];
            Ini rini = new Ini();
            rini.INI_einlesen(ref ZeileINI);

            //Basiseinstellungen
            if (ZeileINI[3124] == "")
            {
                // Without a sender address in slot 3124 the method stops here, before any counter
                // is changed or any log entry is written.
                MessageBox.Show("Die alternative Absenderadresse wurde nicht konfiguriert. Das Mail kann daher nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Versandart ermitteln (Primär-, Sekundär- oder Tertiärkonto)
            System.Net.IPHostEntry ipHostInfo = System.Net.Dns.GetHostEntry(System.Environment.MachineName);
            string HostName = "";
            try
            {
                // The machine name is resolved through DNS to its full host name; if reading
                // HostName throws, the plain machine name is used. The result is used as the
                // sender display name and in the body text.
                HostName = ipHostInfo.HostName.ToString();
            }
            catch
            {
                HostName = System.Environment.MachineName;
            }

            string quelle = HostName;             //Sender/Absender
            string ziel = ZeileINI[7];            //Empfänger --> Alert 4.0
            
            string from = ZeileINI[3124];          //Absenderadresse --> Alert 4.0
            // The literal "---" means no recipient was passed in, and it is replaced by the
            // default recipient from slot 64; any other value is used as the recipient exactly as
            // given.
            if (Empfaenger1 == "---")             //kein Empfänger übergeben --> voreingestellter Empfänger
                Empfaenger1 = ZeileINI[64];
            string body;                          //Text des eMails
            string smtpclient = ZeileINI[3127];    //alternativer SMTP-Server --> Alert 4.0
            string alarmtyp = "Normal";

            string authUser = "";
            string authPass = "";
            bool mitAuth = false;
            // Authentication is used only when slot 3130 holds exactly "J". Any other value,
            // including an empty one, sends without credentials, and authUser then stays empty in
            // the body and in the log line.
            if (ZeileINI[3130] == "J")
            {
                mitAuth = true;
                authUser = ZeileINI[3133];
                authPass = ZeileINI[3136];
            }

            //Mailanzahl der aktuellen Stunde und des aktuellen Tages ermitteln
            aktuelleZeit();

            // Limits and counters are stored as text, and an empty value leaves the number at 0.
            // Convert.ToInt16 throws at the first value it cannot parse, so every value after it
            // in the order below also stays 0, and the empty catch lets the method carry on. A
            // limit that stays 0 refuses every mail, because the counter is at least 1 when it is
            // checked.
            string Mail_hMax = ZeileINI[163];
            string Mail_dMax = ZeileINI[166];
            int Mailanzahl_hMax = 0;
            int Mailanzahl_dMax = 0;
            string Mail_h = ZeileINI[154];
            string Mail_d = ZeileINI[160];
            int Mailanzahl_h = 0;
            int Mailanzahl_d = 0;
            try
            {
                if (Mail_h != "")
                    Mailanzahl_h = Convert.ToInt16(Mail_h);
                if (Mail_d != "")
                    Mailanzahl_d = Convert.ToInt16(Mail_d);
                if (Mail_hMax != "")
                    Mailanzahl_hMax = Convert.ToInt16(Mail_hMax);
                if (Mail_dMax != "")
                    Mailanzahl_dMax = Convert.ToInt16(Mail_dMax);
            }
            catch { }
            // Slots 151 and 157 hold the hour and the day of the month of the last counted mail.
            // If the hour cannot be parsed, the day is never converted and stays 0 as well.
            string Mailzeit_h = ZeileINI[151];
            string Mailzeit_d = ZeileINI[157];
            int Mailzeit_Stunde = 0;
            int Mailzeit_Tag = 0;
            try
            {
                Mailzeit_Stunde = Convert.ToInt16(Mailzeit_h);
                Mailzeit_Tag = Convert.ToInt16(Mailzeit_d);
            }
            catch (Exception)
            {
            }

            // aktuell_D is the short time text used in the body and in the log lines; the hour and
            // the day are compared with the stored values.
            var dt = DateTime.Now;
            string aktuell_D = dt.ToShortTimeString();
            int aktuell_h = dt.Hour;
            int aktuell_T = dt.Day;
            // Example: stored day 5 and today 6 set both counters to 0, so after the increment
            // below this mail counts as hour 1 and day 1.
            if (Mailzeit_Tag != aktuell_T)
            {
                Mailanzahl_d = 0;
                Mailanzahl_h = 0;
            }
            // Same day, stored hour 13 and current hour 14: only the hourly count starts again,
            // and the daily count keeps running.
            if (Mailzeit_Stunde != aktuell_h)
                Mailanzahl_h = 0;
            // The counters are raised before the check, so the check asks whether this mail would
            // go over a limit. Example: with 3 stored for the current hour and an hourly limit of
            // 3, the count becomes 4 and the mail is refused.
            Mailanzahl_h++;
            Mailanzahl_d++;
            //Anzahl der erlaubten Alert-Mails wurde überschritten
            if (Mailanzahl_h > Mailanzahl_hMax || Mailanzahl_d > Mailanzahl_dMax)
            {
                // One log entry is written for each limit that is exceeded, so both are logged if
                // both are over. The method then returns before the INI is written, so a refused
                // attempt never raises the stored counters.
                var MailProtokoll = new Info();
                if (Mailanzahl_h > Mailanzahl_hMax)
                    MailProtokoll.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                if (Mailanzahl_d > Mailanzahl_dMax)
                    MailProtokoll.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                return;
            }
            // The counters and their hour and day are saved before the send. A mail that later
            // fails at the SMTP stage therefore still counts against both limits.
            ZeileINI[151] = Convert.ToString(aktuell_h);
            ZeileINI[154] = Convert.ToString(Mailanzahl_h);
            ZeileINI[157] = Convert.ToString(aktuell_T);
            ZeileINI[160] = Convert.ToString(Mailanzahl_d);
            rini.INI_neu_schreiben(ref ZeileINI);

            // Aufruf is fixed to "/I", so every check against it below is true and every
            // message box and the pop-up are shown.
            string Aufruf = "/I";

            //Die IP-Adresse des Arbeitsplatzes ermitteln                           
            string LocalIp = null;
            // Index 1 is used when the host has at least two addresses. With only one address,
            // that index throws and the first address is taken instead.
            System.Net.IPHostEntry HostInfo = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            try
            {
                LocalIp = HostInfo.AddressList[1].ToString();
            }
            catch
            {
                LocalIp = HostInfo.AddressList[0].ToString();
            }

            //MAC-Adresse ermitteln
            string MACAdress = null;
            // The first interface with a six-byte MAC address (12 hex digits) is used.
            foreach (NetworkInterface iface in NetworkInterface.GetAllNetworkInterfaces())
            {
                MACAdress = iface.GetPhysicalAddress().ToString();
                if (MACAdress.Length == 12) break;
            }
            // PhysicalAddress.ToString returns twelve hex digits with no separators. Each Insert
            // places a colon after the next pair, and its index counts the colons already added.
            // Example: 001A2B3C4D5E becomes 00:1A:2B:3C:4D:5E.
            MACAdress = MACAdress.Insert(2, ":");
            MACAdress = MACAdress.Insert(5, ":");
            MACAdress = MACAdress.Insert(8, ":");
            MACAdress = MACAdress.Insert(11, ":");
            MACAdress = MACAdress.Insert(14, ":");
            // In the colon form, the fifth octet starts at index 12 and the sixth at index 15. In
            // the example these are 4D and 5E, so the mail shows AA:BB:CC:DD:4D:5E and only the
            // last two octets come from the real address.
            string MacTeil1 = MACAdress.Substring(12, 2);
            string MacTeil2 = MACAdress.Substring(15, 2);
            MACAdress = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;

            //Mailtext zusammensetzen

            if (mitAuth) body = "Dieses Mail wurde vom " + quelle + " an " + ziel + "\n" +
                       "generiert und versandt!" + "\n" +
                       "Datum: " + AktDate + " / " + aktuell_D + " Uhr " + "\n" +
                       "\n" + "SMTP-Server: " + smtpclient +
                       "\n" + "Auth-User: " + authUser +
                       "\n\n" + "IP-Adresse: " + LocalIp + "\n" + "MAC-Adresse: " + MACAdress;
            else body = "Dieses Mail wurde vom " + quelle + " an " + ziel + "\n" +
                       "generiert und versandt!" + "\n" +
                       "Datum: " + AktDate + " / " + aktuell_D + " Uhr " + "\n" +
                       "\n" + "SMTP-Server: " + smtpclient +
                       "\n" + "Auth-User: ---" +
                       "\n\n" + "IP-Adresse: " + LocalIp + "\n" + "MAC-Adresse: " + MACAdress;
            
            //Statusinformationen für die Protokollierung bereitstellen
            string Meldung_Mail = "OK";
            // Meldungstext becomes the comma-separated mail-log line: time, sender, recipient,
            // server, login name and status. Meldung_Mail stays OK unless a catch block sets it to
            // FEHLER.
            string Meldungstext = "";

            // machen is always true, so the send block below always runs.
            bool machen = true;

            //Mail versenden
            if (machen)
            {
                //Mail erstellen
                MailMessage TestMail = new MailMessage();

                //Kommunikation mit dem Mailserver herstellen
                //SMTPClient-Infos übermitteln
                // The client gets only the host name from slot 3127; no port or encryption is set
                // here, so SmtpClient uses its own settings for those.
                SmtpClient serverUnterVerbindung = new SmtpClient(smtpclient);

                //Versandvorbereitungen
                try
                {
                    //SMTP
                    TestMail.From = new MailAddress(from, quelle + " an " + ziel);
                    // An empty address makes MailAddress or To.Add throw ArgumentException, and a
                    // malformed one makes them throw FormatException; each has its own catch block
                    // below.
                    TestMail.To.Add(Empfaenger1);
                    TestMail.Subject = "TestMail";
                    TestMail.Body = body;

                    //Konfig.
                    if (mitAuth)
                    {
                        // The password goes only to the client's credentials and never into the
                        // body or a log line, while the login name appears in both.
                        serverUnterVerbindung.Credentials = new NetworkCredential(authUser, authPass);
                        serverUnterVerbindung.EnableSsl = true;
                        serverUnterVerbindung.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    //Mail versenden
                    serverUnterVerbindung.Send(TestMail);

                }
                catch (SmtpFailedRecipientException exSmtpFlrcNt)
                {
                    // SmtpFailedRecipientException derives from SmtpException, so this catch must
                    // stay above the SmtpException catch or it would never be reached. Its FEHLER
                    // log line and its return sit inside the /I check, which always holds here.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        string s = exSmtpFlrcNt.Message.ToString();
                        MessageBox.Show(s, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Meldung_Mail = "FEHLER";
                        Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                        cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                        return;
                    }
                }
                catch (SmtpException exSmtp)
                {
                    // For other SMTP errors the message box also shows the status code from the
                    // server reply. The logging and the return run whatever Aufruf holds.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + exSmtp.Message + "\n\n" + "Status-Code: " + exSmtp.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                catch (System.ArgumentException)
                {
                    // Empty address fields lead here, so an extra network-log entry asks the user
                    // to check for missing or wrong settings.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    //*.rtf-Fenster soll "eingeklappt werden" - Tickbox darf nicht akiviert sein
                    if (Aufruf == "/I")
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                catch (System.FormatException)
                {
                    // A malformed address leads here; it is logged in the network log as a network
                    // problem.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    //*.rtf-Fenster soll "eingeklappt werden" - Tickbox darf nicht akiviert sein
                    if (Aufruf == "/I")
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                catch (Exception)
                {
                    // Any exception not matched above ends here, with the same transfer-log entry
                    // and a generic message.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                finally
                {
                    TestMail.Dispose();
                    serverUnterVerbindung.Dispose();
                }

                //Weitere Protkolleinträge
                Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                // Reached only after Send returned without an exception, because every catch block
                // returns; the line written here ends with OK.
                cmdMail_ProtokollEintrag_erstellen(Meldungstext);

                //Infofenster abfeuern
                string vEmpfaenger = "";
                if (Aufruf == "/I")
                {
                    string z = alarmtyp;
                    string NormalerTestMail = z;

                    // alarmtyp is always "Normal", so the pop-up always names the recipient that
                    // was actually used, including the default one from slot 64.
                    if (z != null && NormalerTestMail == "Normal")
                    {
                        vEmpfaenger = Empfaenger1;
                    }
                    var Meldung = new Info();
                    var ToolTip = new PopUp();
                    ToolTip = new PopUp();
                    Meldung.PopUp_anzeigen(ToolTip, "Mail an " + vEmpfaenger + " wurde versandt.", 5);
                }
            }
        }
        /// <summary>
        /// Same flow as the second-account method, but the sender address, SMTP server,
        /// authentication flag, user and password come from slots 3145, 3148, 3151, 3154 and 3157. The
        /// default recipient and the counter slots 151 to 166 are shared, so mails from both
        /// accounts count against one limit.
        /// </summary>
        public void cmd_TestMail_Abs3_versenden(string Empfaenger1)  //Mail wird über den 3. Absender versandt
        {
            //Falls für den abweichenden Empfänger aus der Console kein Empfänger übergeben wird, wird der voreingestellte aus den Einstellungen verwendet.

            string[] ZeileINI = new string[6000];
            Ini rini = new Ini();
            rini.INI_einlesen(ref ZeileINI);

            //Basiseinstellungen
            if (ZeileINI[3145] == "")
            {
                // An empty slot 3145 stops the method before any counter or log change.
                MessageBox.Show("Die alternative Absenderadresse wurde nicht konfiguriert. Das Mail kann daher nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Versandart ermitteln (Primär-, Sekundär- oder Tertiärkonto)
            System.Net.IPHostEntry ipHostInfo = System.Net.Dns.GetHostEntry(System.Environment.MachineName);
            string HostName = "";
            try
            {
                // If reading the resolved HostName throws, the plain machine name is used for the
                // sender display name and the body.
                HostName = ipHostInfo.HostName.ToString();
            }
            catch
            {
                HostName = System.Environment.MachineName;
            }

            string quelle = HostName;             //Sender/Absender
            string ziel = ZeileINI[7];            //Empfänger --> Alert 4.0

            string from = ZeileINI[3145];          //Absenderadresse --> Alert 4.0
            // Only the exact literal "---" triggers the default recipient; any other value is
            // passed to To.Add unchanged.
            if (Empfaenger1 == "---")
                Empfaenger1 = ZeileINI[64];
            string body;                          //Text des eMails
            string smtpclient = ZeileINI[3148];    //alternativer SMTP-Server --> Alert 4.0
            string alarmtyp = "Normal";

            string authUser = "";
            string authPass = "";
            bool mitAuth = false;
            // Only an exact "J" in slot 3151 turns authentication on; otherwise the user and
            // password slots are never read.
            if (ZeileINI[3151] == "J")
            {
                mitAuth = true;
                authUser = ZeileINI[3154];
                authPass = ZeileINI[3157];
            }

            //Mailanzahl der aktuellen Stunde und des aktuellen Tages ermitteln
            aktuelleZeit();

            string Mail_hMax = ZeileINI[163];
            string Mail_dMax = ZeileINI[166];
            int Mailanzahl_hMax = 0;
            int Mailanzahl_dMax = 0;
            string Mail_h = ZeileINI[154];
            string Mail_d = ZeileINI[160];
            int Mailanzahl_h = 0;
            int Mailanzahl_d = 0;
            // Parsing stops at the first value that cannot be parsed, leaving it and every later
            // value at 0. A limit left at 0 refuses every mail.
            try
            {
                if (Mail_h != "")
                    Mailanzahl_h = Convert.ToInt16(Mail_h);
                if (Mail_d != "")
                    Mailanzahl_d = Convert.ToInt16(Mail_d);
                if (Mail_hMax != "")
                    Mailanzahl_hMax = Convert.ToInt16(Mail_hMax);
                if (Mail_dMax != "")
                    Mailanzahl_dMax = Convert.ToInt16(Mail_dMax);
            }
            catch { }
            string Mailzeit_h = ZeileINI[151];
            string Mailzeit_d = ZeileINI[157];
            int Mailzeit_Stunde = 0;
            int Mailzeit_Tag = 0;
            // An unparsable stored hour leaves the stored day at 0 too, which then always differs
            // from today and resets both counters.
            try
            {
                Mailzeit_Stunde = Convert.ToInt16(Mailzeit_h);
                Mailzeit_Tag = Convert.ToInt16(Mailzeit_d);
            }
            catch (Exception)
            {
            }

            var dt = DateTime.Now;
            string aktuell_D = dt.ToShortTimeString();
            int aktuell_h = dt.Hour;
            int aktuell_T = dt.Day;
            // A change of the day of the month resets both counters, because the hourly count
            // belongs to the same day.
            if (Mailzeit_Tag != aktuell_T)
            {
                Mailanzahl_d = 0;
                Mailanzahl_h = 0;
            }
            if (Mailzeit_Stunde != aktuell_h)
                Mailanzahl_h = 0;
            // The increment comes before the check. With the daily count at 20 and a daily limit
            // of 20, this mail becomes 21 and is refused.
            Mailanzahl_h++;
            Mailanzahl_d++;
            //Anzahl der erlaubten Alert-Mails wurde überschritten
            if (Mailanzahl_h > Mailanzahl_hMax || Mailanzahl_d > Mailanzahl_dMax)
            {
                // Refused mails are logged and return without saving, so the stored counts stay at
                // the limit.
                var MailProtokoll = new Info();
                if (Mailanzahl_h > Mailanzahl_hMax)
                    MailProtokoll.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                if (Mailanzahl_d > Mailanzahl_dMax)
                    MailProtokoll.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                return;
            }
            // Saving before the send means a failed SMTP attempt still uses up one slot of the
            // hourly and the daily limit.
            ZeileINI[151] = Convert.ToString(aktuell_h);
            ZeileINI[154] = Convert.ToString(Mailanzahl_h);
            ZeileINI[157] = Convert.ToString(aktuell_T);
            ZeileINI[160] = Convert.ToString(Mailanzahl_d);
            rini.INI_neu_schreiben(ref ZeileINI);

            string Aufruf = "/I";

            //Die IP-Adresse des Arbeitsplatzes ermitteln                           
            string LocalIp = null;
            // The second address is preferred; a host with only one address falls back to index 0
            // through the caught exception.
            System.Net.IPHostEntry HostInfo = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            try
            {
                LocalIp = HostInfo.AddressList[1].ToString();
            }
            catch
            {
                LocalIp = HostInfo.AddressList[0].ToString();
            }

            //MAC-Adresse ermitteln
            string MACAdress = null;
            // The first interface with a six-byte MAC address (12 hex digits) is used.
            foreach (NetworkInterface iface in NetworkInterface.GetAllNetworkInterfaces())
            {
                MACAdress = iface.GetPhysicalAddress().ToString();
                if (MACAdress.Length == 12) break;
            }
            // Each colon is inserted after the next two hex digits, counting the colons already
            // added, which gives the usual six-pair form.
            MACAdress = MACAdress.Insert(2, ":");
            MACAdress = MACAdress.Insert(5, ":");
            MACAdress = MACAdress.Insert(8, ":");
            MACAdress = MACAdress.Insert(11, ":");
            MACAdress = MACAdress.Insert(14, ":");
            // Indexes 12 and 15 are the starts of the fifth and sixth pairs; the first four pairs
            // are replaced by the fixed AA:BB:CC:DD prefix.
            string MacTeil1 = MACAdress.Substring(12, 2);
            string MacTeil2 = MACAdress.Substring(15, 2);
            MACAdress = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;

            //Mailtext zusammensetzen

            if (mitAuth) body = "Dieses Mail wurde vom " + quelle + " an " + ziel + "\n" +
                       "generiert und versandt!" + "\n" +
                       "Datum: " + AktDate + " / " + aktuell_D + " Uhr " + "\n" +
                       "\n" + "SMTP-Server: " + smtpclient +
                       "\n" + "Auth-User: " + authUser +
                       "\n\n" + "IP-Adresse: " + LocalIp + "\n" + "MAC-Adresse: " + MACAdress;
            else body = "Dieses Mail wurde vom " + quelle + " an " + ziel + "\n" +
                       "generiert und versandt!" + "\n" +
                       "Datum: " + AktDate + " / " + aktuell_D + " Uhr " + "\n" +
                       "\n" + "SMTP-Server: " + smtpclient +
                       "\n" + "Auth-User: ---" +
                       "\n\n" + "IP-Adresse: " + LocalIp + "\n" + "MAC-Adresse: " + MACAdress;
            
            //Statusinformationen für die Protokollierung bereitstellen
            string Meldung_Mail = "OK";
            string Meldungstext = "";

            // machen is always true, so the mail is always built and sent.
            bool machen = true;

            //Mail versenden
            if (machen)
            {
                //Mail erstellen
                MailMessage TestMail = new MailMessage();

                //Kommunikation mit dem Mailserver herstellen
                //SMTPClient-Infos übermitteln
                // Only the host from slot 3148 is given; port and encryption are left to
                // SmtpClient's own settings.
                SmtpClient serverUnterVerbindung = new SmtpClient(smtpclient);

                //Versandvorbereitungen
                try
                {
                    //SMTP
                    TestMail.From = new MailAddress(from, quelle + " an " + ziel);
                    // Address errors here are caught as ArgumentException or FormatException below
                    // and lead to different log texts.
                    TestMail.To.Add(Empfaenger1);
                    TestMail.Subject = "TestMail";
                    TestMail.Body = body;

                    //Konfig.
                    if (mitAuth)
                    {
                        // Credentials are set only when authentication is on; the password is
                        // never written to the body or a log.
                        serverUnterVerbindung.Credentials = new NetworkCredential(authUser, authPass);
                        serverUnterVerbindung.EnableSsl = true;
                        serverUnterVerbindung.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    //Mail versenden
                    serverUnterVerbindung.Send(TestMail);

                }
                catch (SmtpFailedRecipientException exSmtpFlrcNt)
                {
                    // This catch must stay above the SmtpException catch because it is a subclass
                    // of it. The log line and the return depend on the /I check, which always
                    // holds here.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        string s = exSmtpFlrcNt.Message.ToString();
                        MessageBox.Show(s, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Meldung_Mail = "FEHLER";
                        Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                        cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                        return;
                    }
                }
                catch (SmtpException exSmtp)
                {
                    // The message box adds the SMTP status code; the log line and the return do
                    // not depend on Aufruf.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + exSmtp.Message + "\n\n" + "Status-Code: " + exSmtp.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                catch (System.ArgumentException)
                {
                    // An empty address leads here, with an extra network-log entry asking for
                    // missing or wrong settings.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    //*.rtf-Fenster soll "eingeklappt werden" - Tickbox darf nicht akiviert sein
                    if (Aufruf == "/I")
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                catch (System.FormatException)
                {
                    // A malformed address leads here and is recorded in the network log as a
                    // network problem.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    //*.rtf-Fenster soll "eingeklappt werden" - Tickbox darf nicht akiviert sein
                    if (Aufruf == "/I")
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                catch (Exception)
                {
                    // Any remaining exception is logged with the generic text "Netzwerkproblem 3".
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Meldung_Mail = "FEHLER";
                    Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                    cmdMail_ProtokollEintrag_erstellen(Meldungstext);
                    return;
                }
                finally
                {
                    TestMail.Dispose();
                    serverUnterVerbindung.Dispose();
                }

                //Weitere Protkolleinträge
                Meldungstext = AktDate + "/" + aktuell_D + " Uhr: " + from + ", " + Empfaenger1 + ", " + smtpclient + ", " + authUser + ", " + Meldung_Mail;
                // Only successful sends reach this line, so the mail log records them with status
                // OK.
                cmdMail_ProtokollEintrag_erstellen(Meldungstext);

                //Infofenster abfeuern
                string vEmpfaenger = "";
                if (Aufruf == "/I")
                {
                    string z = alarmtyp;
                    string NormalerTestMail = z;

                    // Since alarmtyp is fixed to "Normal", vEmpfaenger always holds the recipient
                    // used, and the pop-up names it.
                    if (z != null && NormalerTestMail == "Normal")
                    {
                        vEmpfaenger = Empfaenger1;
                    }
                    var Meldung = new Info();
                    var ToolTip = new PopUp();
                    ToolTip = new PopUp();
                    Meldung.PopUp_anzeigen(ToolTip, "Mail an " + vEmpfaenger + " wurde versandt.", 5);
                }
            }
        }
    }
}
