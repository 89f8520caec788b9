/*
 * Sends up to three test e-mails to one recipient, each through its own SMTP server with its own
 * sender and optional login, all read from the settings array that the Ini class loads. The single
 * method runs a fixed sequence: load the settings, resolve the host name and recipient, ask for
 * confirmation and a callback choice, check and store the hourly and daily mail counters, collect
 * the IP and a masked MAC address, then send mails 1, 2 and 3 in that order. Each send attempt
 * writes one result line through cmdMail_ProtokollEintrag_erstellen. Any failure logs, shows a
 * dialog and returns, so later servers are not tried. The counter entries are the only settings
 * written back, through INI_neu_schreiben.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace ServerUeberwachungLight
{
    partial class cmdMail
    {
        /// <summary>
        /// Empfaenger1 is the recipient address; the value "---" makes the method use settings
        /// entry 64 instead. The method returns early on a No answer, on an exceeded mail limit, or
        /// on the first failed send, and shows modal message boxes along the way.
        /// </summary>
        public void cmd_TestMail_3SMTPi_versenden(string Empfaenger1)
        {
            // Subroutine zum Versand von Standardmails via 3 mögl. SMTP-Server
            
            // Parameter
            string[] Parameter_ini = new string[6000];
            
            // Parameter einlesen
            Ini INI1 = new Ini();
            // INI_einlesen fills the 300-slot array by reference, and every index lookup below
            // depends on it. The same array, with only the counter slots changed, is written back
            // after the limit check, so the other settings are saved with the values just read.
            INI1.INI_einlesen(ref Parameter_ini);

            bool Rueckruf = false;

            string Hostname2 = "";
            // A failure of this DNS lookup is thrown out of the method, because the try below
            // covers only reading HostName, with the bare machine name as its fallback.
            System.Net.IPHostEntry myIpHost = System.Net.Dns.GetHostEntry(Environment.MachineName);
            try
            {
                Hostname2 = myIpHost.HostName.ToString();
            }
            catch
            {
                Hostname2 = Environment.MachineName;
            };
            string Hostname = Hostname2;
            // Empfänger-Adresse aus INI-Datei unten

            string Mitteilungsinhalt = Parameter_ini[7];

            string Prioritaet = "Normal";

            // "---" acts as the marker for the configured default recipient; any other string,
            // including an empty one, is used as given and is checked only when MailAddress parses
            // it.
            if (Empfaenger1 == "---")
            {
                Empfaenger1 = Parameter_ini[64];
            }

            // Aufbau des Mails für Normalfall
            string Absender = Parameter_ini[52]; //SMTP1

            // The first server takes its sender from entry 52, its host from entry 55 and its
            // login and password from entries 85 and 88. Entry 82 must be exactly "J", with case
            // and no spaces, for the credentials to be used. Any other value sends without login
            // and leaves Mail_login empty in the log line.
            string Ziel_SMTP = Parameter_ini[55];
            bool Authentifiziert = false;
            string Mail_login = "";
            string Passwort = "";
            if (Parameter_ini[82] == "J")
            {
                Authentifiziert = true;
                Mail_login = Parameter_ini[85];
                Passwort = Parameter_ini[88];
            }

            // Aufbau des Mails für Fehlerfall1 
            string Absender_2 = Parameter_ini[3124]; //SMTP2

            // Server 2 uses the same layout as server 1, shifted to entries 3124 to 3136, and uses
            // its credentials only when entry 3130 is "J".
            string Ziel_SMTP_2 = Parameter_ini[3127];
            bool Authentifiziert_2 = false;
            string Mail_login2 = "";
            string Passwort2 = "";
            if (Parameter_ini[3130] == "J")
            {
                Authentifiziert_2 = true;
                Mail_login2 = Parameter_ini[3133];
                Passwort2 = Parameter_ini[3136];
            }

            //Aufbau des Mails für Fehlerfall2 
            string Absender_3 = Parameter_ini[3145]; //SMTP3

            // Server 3 follows the same layout in entries 3145 to 3157, with entry 3151 as its "J"
            // switch.
            string Ziel_SMTP_3 = Parameter_ini[3148];
            bool Authentifiziert_3 = false;
            string Mail_login3 = "";
            string Passwort3 = "";
            if (Parameter_ini[3151] == "J")
            {
                Authentifiziert_3 = true;
                Mail_login3 = Parameter_ini[3154];
                Passwort3 = Parameter_ini[3157];
            }

            // aktuelleZeit is called here, before AktDate appears in any mail body or log line
            // below.
            aktuelleZeit();

            // Anzahl Mailings
            int AnzahlMailings = 1;
            // This count only chooses the wording of the confirmation dialog, and it looks at the
            // senders alone. Sender 2 alone or sender 3 alone gives 2, and both give 3. Whether a
            // mail really goes out later also needs the matching server entry, so the dialog can
            // announce more mails than are sent.
            if (Absender_2 != "")
            {
                AnzahlMailings = 2;
            }

            if (Absender_3 != "")
            {
                AnzahlMailings = 2;
            }

            if ((Absender_2 != "") && (Absender_3 != ""))
            {
                AnzahlMailings = 3;
            }

            // MessageBox
            if (AnzahlMailings == 1)
            {
                // Yes continues. No shows a cancel notice and returns before any counter is
                // changed or any setting is rewritten.
                switch (MessageBox.Show("Es wird versucht werden, ein Testmail an " + Empfaenger1 + " zu versenden. Wollen Sie das jetzt tun?", "Versenden eines Testmails",

                MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    case DialogResult.Yes: break;
                    case DialogResult.No:
                        MessageBox.Show("Abbruch - kein Testmail wird versendet werden!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                }
            }

            // MessageBox
            if (AnzahlMailings > 1)
            {
                // This dialog works the same way as the single-mail one but shows the count, for
                // example "2 Testmails".
                switch (MessageBox.Show("Es wird versucht werden, " + AnzahlMailings + " Testmails an " + Empfaenger1 + " zu versenden. Wollen Sie das jetzt tun?", "Versenden von Testmails",

                MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    case DialogResult.Yes: break;
                    case DialogResult.No:
                        MessageBox.Show("Abbruch - kein Testmail wird versendet werden!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                }
            }

            // MessageBox
            var setRueckruf = MessageBox.Show("Soll der Empfänger Sie zurückrufen, wenn er das oder die Testmails erhalten hat?", "Rückruf erwünscht?",

                                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            // Rueckruf changes only the first mail's body. Mails 2 and 3 never carry the callback
            // line, whatever the answer.
            if (setRueckruf == DialogResult.Yes)
            {
                Rueckruf = true;
            }

            // Mailanzahl pro Stunde
            string Stunde1 = Parameter_ini[163];
            // Entries 163 and 166 hold the hourly and daily limits, and entries 154 and 160 the
            // current hourly and daily counts. An empty string skips the conversion and leaves the
            // value at 0.
            string Tag1 = Parameter_ini[166];
            int Stunde2 = 0;
            int Tag2 = 0;
            string Mailzaehler = Parameter_ini[154];
            string Mailzaehl_Tag = Parameter_ini[160];
            int Mailzaehler2 = 0;
            int Mailzaehl_Tag2 = 0;
            // All four conversions share one try. The first entry that is not numeric, or that
            // lies outside the Int16 range, ends the block and leaves itself and every later value
            // at 0, without any message.
            try
            {
                if(Mailzaehler != "")
                {
                    Mailzaehler2 = Convert.ToInt16(Mailzaehler);
                }
                if(Mailzaehl_Tag != "")
                {
                    Mailzaehl_Tag2 = Convert.ToInt16(Mailzaehl_Tag);
                }                
                if (Stunde1 != "")
                {
                    Stunde2 = Convert.ToInt16(Stunde1);
                }
                if (Tag1 != "")
                {
                    Tag2 = Convert.ToInt16(Tag1);
                }
            }
            catch
            { }


            // Entries 151 and 157 hold the hour and the day of month when the counters were last
            // stored. Comparing them with the current time decides whether the stored counts still
            // belong to the current period.
            string Stunde_P = Parameter_ini[151];
            string Tag_P = Parameter_ini[157];
            int Stunde_P2 = 0;
            int Tag_P2 = 0;

            // If the stored hour fails to convert, the stored day is never read, and both stay 0.
            // Because the day of month is never 0, both counters are then reset below.
            try
            {
                Stunde_P2 = Convert.ToInt16(Stunde_P);
                Tag_P2 = Convert.ToInt16(Tag_P);
            }
            catch (Exception) { }
            

            // Uhrzeit ermitteln
            System.DateTime aktzeit;
            // The current time is read once. Its hour and day feed the limit check, and the short
            // time string is reused in every body and log line, so all mails of one call show the
            // same time.
            aktzeit = DateTime.Now;
            string Uhrzeit = aktzeit.ToShortTimeString();
            int Stunde3 = aktzeit.Hour;
            int Tag3 = aktzeit.Day;            

            // A different day of month resets both counts. Only the day number is compared, so the
            // same day number in a later month is treated as the same day.
            if (Tag_P2 != Tag3)
            {
                Mailzaehl_Tag2 = 0;
                Mailzaehler2 = 0;
            }

            // A different hour resets only the hourly count. Example: stored hour 14 with count 3,
            // and now 15:10; the hourly count becomes 0 here and 1 below, while the daily count
            // keeps growing.
            if (Stunde_P2 != Stunde3)
            {
                Mailzaehler2 = 0;
            }


            // Each call counts as one mail against both limits, however many of the three servers
            // are then used.
            Mailzaehler2++;
            Mailzaehl_Tag2++;

            // Example: hourly limit 5 and a stored count of 5 in the same hour gives 6 > 5. The
            // matching protocol entry is written and the call returns before the settings are
            // rewritten, so the stored count stays at 5. With an empty or zero limit, the first
            // increment to 1 already exceeds it, and nothing is ever sent.
            if ((Mailzaehler2 > Stunde2) || (Mailzaehl_Tag2 > Tag2))
            {
                // Protokolleintrag erstellen
                Info info = new Info();
                // Both checks run on their own, so when both limits are exceeded, both protocol
                // entries are written.
                if (Mailzaehler2 > Stunde2)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                }

                if (Mailzaehl_Tag2 > Tag2)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                }

                return;
            }

            // Werte im INI-File aktualisieren
            Parameter_ini[151] = Stunde3.ToString();
            Parameter_ini[154] = Mailzaehler2.ToString();
            Parameter_ini[157] = Tag3.ToString();
            Parameter_ini[160] = Mailzaehl_Tag2.ToString();

            // The whole array is written back by reference, the four counter slots included.
            INI1.INI_neu_schreiben(ref Parameter_ini);

            // Ermittle die IP-Adresse des Rechners im Netzwerk
            string IP_Adresse = "/I";  //Debugmode
            string ip = null;
            // The address list is indexed, not filtered by address family. The second entry is
            // preferred, and if the list has only one address, the index exception falls back to
            // the first. An empty list throws again inside the catch, and that exception leaves
            // the method.
            IPHostEntry host2 = Dns.GetHostEntry(Dns.GetHostName());
            try
            {
                ip = host2.AddressList[1].ToString().ToString();      // Verwenden der 2. Ziffer 
            }
            catch
            {
                ip = host2.AddressList[0].ToString().ToString();     // Verwenden der 1.Ziffer             
            }

            // Ermittle die MAC-Adresse des Rechners im Netzwerk
            string MAC_Adresse = null;
            // The first interface with a six-byte MAC address (12 hex digits) is used.
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface adapter in nics)
            {
                MAC_Adresse = adapter.GetPhysicalAddress().ToString();
                if (MAC_Adresse.Length == 12) break;
            }
            // The inserts assume a 12-digit hexadecimal string, as PhysicalAddress.ToString
            // produces without separators. Afterwards it has the form XX:XX:XX:XX:XX:XX with 17
            // characters.
            MAC_Adresse = MAC_Adresse.Insert(2, ":");
            MAC_Adresse = MAC_Adresse.Insert(5, ":");
            MAC_Adresse = MAC_Adresse.Insert(8, ":");
            MAC_Adresse = MAC_Adresse.Insert(11, ":");
            MAC_Adresse = MAC_Adresse.Insert(14, ":");

            // Example: "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E". Substring(12,2) gives "4D" and
            // Substring(15,2) gives "5E", so the mail shows "AA:BB:CC:DD:4D:5E". Only the last two
            // bytes of the real address are kept.
            string MacTeil1 = MAC_Adresse.Substring(12, 2);
            string MacTeil2 = MAC_Adresse.Substring(15, 2);
            MAC_Adresse = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;



            // Message in Abhängigkeit von Authentifizierung
            string Mailtext = "";
            // The two bodies differ only in the Auth-User line, which shows the login name when
            // entry 82 is "J" and "---" otherwise. Only this first body ends with the receipt line
            // naming the first sender.
            if (Authentifiziert == true)
            {
                Mailtext = "Dieses Mail wurde vom " + Hostname + " an " + Mitteilungsinhalt + "\n" + "generiert und versandt!" + "\n" + "Datum: " + AktDate + " / " + Uhrzeit + " Uhr " + "\n\n" +
                            "SMTP-Server: " + Ziel_SMTP + "\n" + "Auth-User: " + Mail_login + "\n\n" + "IP-Adresse: " + ip + "\n" + "MAC-Adresse: " + MAC_Adresse + "\n" + "\n" + "Bestätigung über Erhalt des Mails: " + Absender;

            }
            else
            {
                Mailtext = "Dieses Mail wurde vom " + Hostname + " an " + Mitteilungsinhalt + "\n" + "generiert und versandt!" + "\n" + "Datum: " + AktDate + " / " + Uhrzeit + " Uhr " + "\n\n" +
                            "SMTP-Server: " + Ziel_SMTP + "\n" + "Auth-User: ---" + "\n\n" + "IP-Adresse: " + ip + "\n" + "MAC-Adresse: " + MAC_Adresse + "\n" + "\n" + "Bestätigung über Erhalt des Mails: " + Absender;
            }
            if (Rueckruf)
            {
                Mailtext = Mailtext + "\n\n" + "Bitte um  R ü c k r u f!";
            }

            // These two values hold the result line written after the first attempt. Its format is
            // "<AktDate>/<time> Uhr: sender, recipient, server, login, result".
            string Testergebnis = "OK";
            string Protokolleintrag = "";

            // All three send blocks test this flag, and nothing in the method changes it after
            // this assignment.
            var versand_1 = true;
            if (versand_1)
            {
                // instantiate a new MailMessage 
                MailMessage mMailMessage = new MailMessage();

                // Smtp-Server auswählen + ziel2
                string smtpuebermitt;
                smtpuebermitt = Ziel_SMTP;
                // instantiate a new Smtp client               
                SmtpClient mSmtpClient = new SmtpClient(smtpuebermitt);



                // MailAddress throws FormatException for a malformed address and ArgumentException
                // for an empty one. These reach the matching catch blocks below and are logged
                // like send failures.
                try
                {
                    // set the sender address of the mail message 
                    mMailMessage.From = new MailAddress(Absender, Hostname + " an " + Mitteilungsinhalt);

                    // set the recipient address of the mail message 
                    mMailMessage.To.Add(new MailAddress(Empfaenger1));

                    // set the subject of the mail message 
                    mMailMessage.Subject = "TestMail";


                    // set the body of the mail message 
                    mMailMessage.Body = Mailtext;

                    //SMTP-Versand
                    if (Authentifiziert)
                    {
                        string login;
                        string pass;
                        login = Mail_login;
                        pass = Passwort;
                        // Credentials and network delivery are set only for servers whose flag is
                        // "J". Otherwise the client keeps its default settings.
                        mSmtpClient.Credentials = new NetworkCredential(login, pass);
                        mSmtpClient.EnableSsl = true;
                        mSmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    // Send blocks until the server accepts or rejects the message. Only after it
                    // returns does control reach the OK log entry below the catches.
                    mSmtpClient.Send(mMailMessage);
                   
                }
                catch (SmtpFailedRecipientException Message)
                {
                    // SmtpFailedRecipientException derives from SmtpException, so this handler has
                    // to come before the SmtpException one to be reached. IP_Adresse is set to
                    // "/I" at the start and never changed, so the nested block, with its log line
                    // and return, always runs.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        if (IP_Adresse == "/I")
                    {
                        MessageBox.Show(Message.Message, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Testergebnis = "FEHLER";
                        Protokolleintrag = AktDate + "/" + Uhrzeit + " Uhr: " + Absender + ", " + Empfaenger1 + ", " + Ziel_SMTP + ", " + Mail_login + ", " + Testergebnis;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);
                        return;
                    }
                    
                   
                }
                catch (SmtpException Name)
                {
                    // A general SMTP failure shows the library message and the StatusCode value,
                    // then logs FEHLER with the same fields as a success line.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                    if (IP_Adresse == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + Name.Message + "\n\n" + "Status-Code: " + Name.StatusCode, "Probleme mit Mailversand ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //Protokolleintrag
                    Testergebnis = "FEHLER";
                    Protokolleintrag = AktDate + "/" + Uhrzeit + " Uhr: " + Absender + ", " + Empfaenger1 + ", " + Ziel_SMTP + ", " + Mail_login + ", " + Testergebnis;
                    cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);

                    return;
                }
                catch (ArgumentException)
                {
                    // Invalid or empty addresses write an extra network-protocol entry besides the
                    // transfer-error entry, so one failure produces three log writes.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

                    if (IP_Adresse == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //Protokolleintrag
                    Testergebnis = "FEHLER";
                    Protokolleintrag = AktDate + "/" + Uhrzeit + " Uhr: " + Absender + ", " + Empfaenger1 + ", " + Ziel_SMTP + ", " + Mail_login + ", " + Testergebnis;
                    cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);

                    return;
                }
                catch (FormatException)
                {
                    // A malformed address, through MailAddress, lands here and is logged as a
                    // network problem.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

                    if (IP_Adresse == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //Protokolleintrag
                    Testergebnis = "FEHLER";
                    Protokolleintrag = AktDate + "/" + Uhrzeit + " Uhr: " + Absender + ", " + Empfaenger1 + ", " + Ziel_SMTP + ", " + Mail_login + ", " + Testergebnis;
                    cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);

                    return;
                }
                catch (Exception)
                {
                    // Any other exception ends the same way. Since every handler returns, a failed
                    // first mail means mails 2 and 3 are never attempted.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

                    if (IP_Adresse == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //Protokolleintrag
                    Testergebnis = "FEHLER";
                    Protokolleintrag = AktDate + "/" + Uhrzeit + " Uhr: " + Absender + ", " + Empfaenger1 + ", " + Ziel_SMTP + ", " + Mail_login + ", " + Testergebnis;
                    cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);

                    return;
                }
                finally
                {
                    mMailMessage.Dispose();
                    mSmtpClient.Dispose();
                }
                // This is reached only after a successful Send, and writes the same fields with
                // the result OK.
                Testergebnis = "OK";
                Protokolleintrag = AktDate + "/" + Uhrzeit + " Uhr: " + Absender + ", " + Empfaenger1 + ", " + Ziel_SMTP + ", " + Mail_login + ", " + Testergebnis;
                cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);


                //Log-PopUp-Anzeige

                string Bestaetigung1 = "";

                // Both conditions are fixed by the assignments at the top of the method, so the
                // popup appears after every successful send. It gets the recipient text and the
                // value 5.
                if ((IP_Adresse == "/I") && (Prioritaet == "Normal"))
                {
                    Bestaetigung1 = Empfaenger1;
                   
                    Info PopUp1 = new Info();
                    PopUp PU1 = new PopUp();
                    PopUp1.PopUp_anzeigen(PU1, "Mail an " + Bestaetigung1 + " wurde versandt.", 5);


                }

            }

            // Mail 2 needs both sender 2 and server 2. If either is empty, this block is skipped
            // and control moves on to mail 3.
            if ((Absender_2 != "") && (Ziel_SMTP_2 != ""))
            {
                Info PopUp1 = new Info();
                // Info.Pause(5) is called between two sends, before the next body is built.
                PopUp1.Pause(5);
                string Mailtext2 = "";
                // Message in Abhängigkeit von Authentifizierung
                if (Authentifiziert_2 == true)
                {
                    // The second body has no callback request and no receipt line. It reuses the
                    // host, time, IP and masked MAC captured for the first mail, and differs only
                    // in the server and login lines.
                    Mailtext2 = "Dieses Mail wurde vom " + Hostname + " an " + Mitteilungsinhalt + "\n" + "generiert und versandt!" + "\n" + "Datum: " + AktDate + " / " + Uhrzeit + " Uhr " + "\n\n" +
                            "SMTP-Server: " + Ziel_SMTP_2 + "\n" + "Auth-User: " + Mail_login2 + "\n\n" + "IP-Adresse: " + ip + "\n" + "MAC-Adresse: " + MAC_Adresse;
                }
                else
                {
                    Mailtext2 = "Dieses Mail wurde vom " + Hostname + " an " + Mitteilungsinhalt + "\n" + "generiert und versandt!" + "\n" + "Datum: " + AktDate + " / " + Uhrzeit + " Uhr " + "\n\n" +
                            "SMTP-Server: " + Ziel_SMTP_2 + "\n" + "Auth-User: ---" + "\n\n" + "IP-Adresse: " + ip + "\n" + "MAC-Adresse: " + MAC_Adresse;
                }
                string Testergebnis2 = "OK";
                string Protokolleintrag2 = "";

                if (versand_1 == true)
                {
                    // instantiate a new MailMessage 
                    MailMessage mMailMessage2 = new MailMessage();

                    // Smtp-Server auswählen + ziel2
                    string smtpuebermitt2;
                    smtpuebermitt2 = Ziel_SMTP_2;
                    // instantiate a new Smtp client               
                    SmtpClient mSmtpClient2 = new SmtpClient(smtpuebermitt2);



                    // Errors are handled as for mail 1. Every catch logs and returns, which also
                    // skips mail 3.
                    try
                    {
                        // set the sender address of the mail message 
                        mMailMessage2.From = new MailAddress(Absender_2, Hostname + " an " + Mitteilungsinhalt);

                        // set the recipient address of the mail message 
                        mMailMessage2.To.Add(new MailAddress(Empfaenger1));

                        // set the subject of the mail message 
                        mMailMessage2.Subject = "TestMail";

                                               
                        // set the body of the mail message 
                        mMailMessage2.Body = Mailtext2;

                        //SMTP-Versand
                        if (Authentifiziert_2)
                        {
                            string login;
                            string pass;
                            login = Mail_login2;
                            pass = Passwort2;
                            mSmtpClient2.Credentials = new NetworkCredential(login, pass);
                            mSmtpClient2.EnableSsl = true;
                            mSmtpClient2.DeliveryMethod = SmtpDeliveryMethod.Network;
                        }
                        // Mail 1 has already been logged OK at this point. A failure here
                        // therefore leaves both OK for server 1 and FEHLER for server 2 from a
                        // single call.
                        mSmtpClient2.Send(mMailMessage2);
                    }
                    catch (SmtpFailedRecipientException Message)
                    {
                        // The protocol line here and in the handlers below names sender 2, server
                        // 2 and login 2, not the values of the first server.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show(Message.Message, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            Testergebnis2 = "FEHLER";
                            Protokolleintrag2 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_2 + ", " + Empfaenger1 + ", " + Ziel_SMTP_2 + ", " + Mail_login2 + ", " + Testergebnis2;
                            cmdMail_ProtokollEintrag_erstellen(Protokolleintrag2);
                            return;
                        }
                        
                    }
                    catch (SmtpException Name)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + Name.Message + "\n\n" + "Status-Code: " + Name.StatusCode, "Probleme mit Mailversand ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag 
                        Testergebnis2 = "FEHLER";
                        Protokolleintrag2 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_2 + ", " + Empfaenger1 + ", " + Ziel_SMTP_2 + ", " + Mail_login2 + ", " + Testergebnis2;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag2);

                        return;
                    }
                    catch (ArgumentException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag 
                        Testergebnis2 = "FEHLER";
                        Protokolleintrag2 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_2 + ", " + Empfaenger1 + ", " + Ziel_SMTP_2 + ", " + Mail_login2 + ", " + Testergebnis2;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag2);

                        return;
                    }
                    catch (FormatException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag
                        Testergebnis2 = "FEHLER";
                        Protokolleintrag2 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_2 + ", " + Empfaenger1 + ", " + Ziel_SMTP_2 + ", " + Mail_login2 + ", " + Testergebnis2;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag2);

                        return;
                    }
                    catch (Exception)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag
                        Testergebnis2 = "FEHLER";
                        Protokolleintrag2 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_2 + ", " + Empfaenger1 + ", " + Ziel_SMTP_2 + ", " + Mail_login2 + ", " + Testergebnis2;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag2);

                        return;
                    }
                    finally
                    {
                        mMailMessage2.Dispose();
                        mSmtpClient2.Dispose();
                    }

                    // The success entry for the second server uses Absender_2, Ziel_SMTP_2 and
                    // Mail_login2. Mail_login2 is empty when entry 3130 is not "J".
                    Testergebnis2 = "OK";
                    Protokolleintrag2 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_2 + ", " + Empfaenger1 + ", " + Ziel_SMTP_2 + ", " + Mail_login2 + ", " + Testergebnis2;
                    cmdMail_ProtokollEintrag_erstellen(Protokolleintrag2);


                    //Log-PopUp-Anzeige

                    string Bestaetigung2 = "";

                   // The popup after mail 2 follows the same fixed conditions as after mail 1, so
                   // it also appears on every success.
                   if ((IP_Adresse == "/I") && (Prioritaet == "Normal"))
                    {
                        Bestaetigung2 = Empfaenger1;
                        PopUp1 = new Info();
                        PopUp PU1 = new PopUp();
                        PopUp1.PopUp_anzeigen(PU1, "Mail an " + Bestaetigung2 + " wurde versandt.", 5);
                    }

                }
                else
                {
                    return;
                }
            }

            // Mail 3 is tried only when mail 2 succeeded or was not configured, because every
            // failure above returns. Like mail 2, it needs both its sender and its server entry.
            if ((Absender_3 != "") && (Ziel_SMTP_3 != ""))
            {
                Info PopUp1 = new Info();
                // The same Info.Pause(5) call separates the second and third sends, or the first
                // and third when mail 2 is skipped.
                PopUp1.Pause(5);
                string Mailtext3 = "";
                // Message in Abhängigkeit von Authentifizierung
                if (Authentifiziert_3 == true)
                {
                    // The third body is built like the second: the same header and device data,
                    // with only the server and Auth-User lines taken from the third configuration.
                    Mailtext3 = "Dieses Mail wurde vom " + Hostname + " an " + Mitteilungsinhalt + "\n" + "generiert und versandt!" + "\n" + "Datum: " + AktDate + " / " + Uhrzeit + " Uhr " + "\n\n" +
                            "SMTP-Server: " + Ziel_SMTP_3 + "\n" + "Auth-User: " + Mail_login3 + "\n\n" + "IP-Adresse: " + ip + "\n" + "MAC-Adresse: " + MAC_Adresse;
                }
                else
                {
                    Mailtext3 = "Dieses Mail wurde vom " + Hostname + " an " + Mitteilungsinhalt + "\n" + "generiert und versandt!" + "\n" + "Datum: " + AktDate + " / " + Uhrzeit + " Uhr " + "\n\n" +
                            "SMTP-Server: " + Ziel_SMTP_3 + "\n" + "Auth-User: ---" + "\n\n" + "IP-Adresse: " + ip + "\n" + "MAC-Adresse: " + MAC_Adresse;
                }
                string Testergebnis3= "OK";
                string Protokolleintrag3 = "";

                if (versand_1 == true)
                {
                    // instantiate a new MailMessage 
                    MailMessage mMailMessage3 = new MailMessage();

                    // Smtp-Server auswählen 
                    string smtpuebermitt3;
                    smtpuebermitt3 = Ziel_SMTP_3;
                    // instantiate a new Smtp client               
                    SmtpClient mSmtpClient3 = new SmtpClient(smtpuebermitt3);



                    // Address parsing, credential setup and sending all happen inside this try, so
                    // a bad sender 3 or an empty recipient ends in the ArgumentException or
                    // FormatException handler.
                    try
                    {
                        // set the sender address of the mail message 
                        mMailMessage3.From = new MailAddress(Absender_3, Hostname + " an " + Mitteilungsinhalt);

                        // set the recipient address of the mail message 
                        mMailMessage3.To.Add(new MailAddress(Empfaenger1));

                        // set the subject of the mail message 
                        mMailMessage3.Subject = "TestMail";

                        // set the body of the mail message 
                        mMailMessage3.Body = Mailtext3;

                       
                        //SMTP-Übermittlung
                        if (Authentifiziert_3)
                        {
                            string login;
                            string pass;
                            login = Mail_login3;
                            pass = Passwort3;
                            mSmtpClient3.Credentials = new NetworkCredential(login, pass);
                            mSmtpClient3.EnableSsl = true;
                            mSmtpClient3.DeliveryMethod = SmtpDeliveryMethod.Network;
                        }
                        // This is the last send. Nothing after it changes the settings; only the
                        // log entry and the popup follow.
                        mSmtpClient3.Send(mMailMessage3);

                    }
                    catch (SmtpFailedRecipientException Message)
                    {
                        // As for the other servers, rejected recipients are caught before the
                        // general SmtpException handler. Its nested block always runs, because
                        // IP_Adresse is still "/I".
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show(Message.Message, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            Testergebnis3 = "FEHLER";
                            Protokolleintrag3 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_3 + ", " + Empfaenger1 + ", " + Ziel_SMTP_3 + ", " + Mail_login3 + ", " + Testergebnis3;
                            cmdMail_ProtokollEintrag_erstellen(Protokolleintrag3);
                            return;
                        }
                        
                    }
                    catch (SmtpException Name)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + Name.Message + "\n\n" + "Status-Code: " + Name.StatusCode, "Probleme mit Mailversand ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag 
                        Testergebnis3 = "FEHLER";
                        Protokolleintrag3 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_3 + ", " + Empfaenger1 + ", " + Ziel_SMTP_3 + ", " + Mail_login3 + ", " + Testergebnis3;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag3);

                        return;
                    }
                    catch (ArgumentException)
                    {
                        // An invalid sender 3 or an invalid recipient writes the transfer-error
                        // entry, a network entry and a FEHLER line naming server 3.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag 
                        Testergebnis3 = "FEHLER";
                        Protokolleintrag3 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_3 + ", " + Empfaenger1 + ", " + Ziel_SMTP_3 + ", " + Mail_login3 + ", " + Testergebnis3;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag3);

                        return;
                    }
                    catch (FormatException)
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag
                        Testergebnis3 = "FEHLER";
                        Protokolleintrag3 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_3 + ", " + Empfaenger1 + ", " + Ziel_SMTP_3 + ", " + Mail_login3 + ", " + Testergebnis3;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag3);

                        return;
                    }
                    catch (Exception)
                    {
                        // Every failure path for mail 3 returns as well. The return is the last
                        // statement, so it only makes the exit explicit.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

                        if (IP_Adresse == "/I")
                        {
                            MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Log-Eintrag
                        Testergebnis3 = "FEHLER";
                        Protokolleintrag3 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_3 + ", " + Empfaenger1 + ", " + Ziel_SMTP_3 + ", " + Mail_login3 + ", " + Testergebnis3;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag3);

                        return;
                    }
                    finally
                    {
                        mMailMessage3.Dispose();
                        mSmtpClient3.Dispose();
                    }

                    // The success entry for server 3 has the same format as those for servers 1
                    // and 2, with the third sender, server and login.
                    Testergebnis3 = "OK";
                    Protokolleintrag3 = AktDate + "/" + Uhrzeit + " Uhr: " + Absender_3 + ", " + Empfaenger1 + ", " + Ziel_SMTP_3 + ", " + Mail_login3 + ", " + Testergebnis3;
                    cmdMail_ProtokollEintrag_erstellen(Protokolleintrag3);


                    //Log-PopUp-Anzeige

                    string Bestaetigung3 = "";

                    // The popup after mail 3 closes the sequence. The method then ends without any
                    // further dialog or logging.
                    if ((IP_Adresse == "/I") && (Prioritaet == "Normal"))
                    {
                        Bestaetigung3 = Empfaenger1;
                        PopUp1 = new Info();
                        PopUp PU1 = new PopUp();
                        PopUp1.PopUp_anzeigen(PU1, "Mail an " + Bestaetigung3 + " wurde versandt.", 5);
                    }

                }
            }
        }
    }
}
