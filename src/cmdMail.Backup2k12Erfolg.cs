/*
 * Builds and sends the success notice for a finished Windows Server backup. A settings array is
 * read through Ini, and fixed positions in it supply the SMTP server, sender, default recipient,
 * login data, send limits and the last send's hour and day. The method fills up to eight
 * fixed-drive slots, looks up free space for each, and checks the hourly and daily counters. It
 * then writes the updated counters back to the file, builds the mail body with drive space, IP and
 * a masked MAC, and sends it. Every outcome, whether the limit is hit, the send fails or it
 * succeeds, is logged, and most are shown in a dialog.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security;
using System.Management;
using System.Net.NetworkInformation;


namespace ServerUeberwachungLight
{
    partial class cmdMail
    {
         
        /// <summary>
        /// Empfaenger1 is the recipient, or "---" to use the default recipient from the settings.
        /// The method has no return value and ends early, without sending, when a send limit is
        /// exceeded or any step of the SMTP send throws.
        /// </summary>
        public void backup2k12Erfolg_Mail_versenden(string Empfaenger1)     // fürs Ereignisprotkoll: Ereignis-ID: 4  Backup erfolgreich von Windows Server 2012
        {
            // IP, Port, Mail etc. aus ini.txt auslesen
            string[] strInhalt1= new string[300];
            // The same Ini object reads the settings here and writes them back after the limit
            // check, so both calls work on one array with fixed slot positions.
            Ini Schreiben = new Ini();

            // The array is filled by reference. Every later setting is read by its fixed index,
            // and slots the file does not fill stay null.
            Schreiben.INI_einlesen(ref strInhalt1);

            // PC-Name ermitteln
            #region Local_Host_Name
            IPHostEntry host_sbs = Dns.GetHostEntry(System.Environment.MachineName);
            string ServerNameExtern = "";
            try
            {
                // This uses the DNS host name of this machine, which is often the fully qualified
                // name. If reading it throws, the bare machine name is used instead.
                ServerNameExtern = host_sbs.HostName.ToString();

            }
            catch
            {
                ServerNameExtern = System.Environment.MachineName;
            }

            #endregion
            string von = ServerNameExtern;
            // IP_Zielserver is only used as text, in the body, the subject and the sender display
            // name. It is never used to connect.
            string IP_Zielserver = strInhalt1[7];
            string Absender = strInhalt1[52];
            // "---" is the placeholder for "no explicit recipient". In that case slot 64 of the
            // settings supplies the address.
            if (Empfaenger1 == "---")
            {
                Empfaenger1 = strInhalt1[64];
            }
            string Empfaenger = Empfaenger1;
            string SMTPServer = strInhalt1[55];
            string Priority = "Normal";
            string OSVersion = System.Environment.OSVersion.ToString();          // Microsoft Windows NT 6.2.9200.0
            string Betriebssystem = "";

            // Characters 18 to 23 hold the "NT x.y" part: in "Microsoft Windows NT 6.2.9200.0",
            // "Microsoft " and "Windows " take indexes 0 to 17, so Substring(18,6) is "NT 6.2".
            // Any other version leaves Betriebssystem empty, and the mail then reads "unter
            // generiert".
            switch (OSVersion.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1": Betriebssystem = "Windows 7";
                    break;
                case "NT 6.2": Betriebssystem = "Windows 8";
                    break;
            }


            // Authentifizierung (benutzername@domain.de + pwd) falls ein Mailversand bei einem bestimmten Anbieter nur bei Authentifizierung klappt.
            // Das muss der SMTP-Server natürlich auch erlauben (und Ports müssen passen: Port 587 und 25 sind zwischen Absender und SMTP-Server offen)
            bool Authentifizierung;
            string benutzername = "";
            string pwd = "";

            // Only the exact value "J" turns on login. Otherwise no credentials are set, and
            // benutzername stays empty, so it also appears empty in the log lines.
            if (strInhalt1[82]=="J")             // mode_Auth_1_or_2
            {
                Authentifizierung = true;
                benutzername = strInhalt1[85];   // authent_User
                pwd = strInhalt1[88];            // authent_Passw
            }
            else
            {
                Authentifizierung = false;
            }

            // aktuelle Zeit protokollieren
            aktuelleZeit();

            // Aufrufparameter für Message-Box bzw. kein Message_Box
            string StatusanzeigeErforderlich = "/I";    // oder "/N"  "/I" Message-Box wird angezeigt

           // Laufwerke, freier Speicher
            string Laufwerk1 = null;
            string Laufwerk2 = null;
            string Laufwerk3 = null;
            string Laufwerk4 = null;
            string Laufwerk5 = null;
            string Laufwerk6 = null;
            string Laufwerk7 = null;
            string Laufwerk8 = null;

            // Index 0 is never filled by the drive loop. Counting starts at 1, so Laufwerk[i]
            // lines up with Laufwerk1 to Laufwerk8.
            string[] Laufwerk = new string[9];
            Laufwerk[0] = " ";
            Laufwerk[1] = "LW1";
            Laufwerk[2] = "LW2";
            Laufwerk[3] = "LW3";
            Laufwerk[4] = "LW4";
            Laufwerk[5] = "LW5";
            Laufwerk[6] = "LW6";
            Laufwerk[7] = "LW7";
            Laufwerk[8] = "LW8";

            int i = 0;
            #region Life_Drive_ermitteln
            // Only drives of type Fixed are taken, in the order GetDrives returns them. After
            // eight matches, further fixed drives are ignored.
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (d.DriveType.ToString() == "Fixed")
                {
                    if (i < 8)
                    {
                        i = i + 1;
                        // Name is the root path, for example "C:\", and without its backslash it
                        // gives "C:". That form is passed to the free-space lookup and shown in the
                        // mail.
                        Laufwerk[i] = d.Name.TrimEnd('\\');
                    }
                }
            }
            #endregion

            #region Laufwerk_zuordnen
            // i is the number of fixed drives found, at most 8. Every slot above that count gets
            // "---", and the free-space and mail steps skip "---" slots. With three drives, for
            // example, slots 4 to 8 become "---".
            int LaufwerkAnz = i;

            Laufwerk1 = Laufwerk[1];
            if (LaufwerkAnz > 1)
            {
                Laufwerk2 = Laufwerk[2];
            }
            else
            {
                Laufwerk2 = "---";
            }

            if (LaufwerkAnz > 2)
            {
                Laufwerk3 = Laufwerk[3];
            }
            else
            {
                Laufwerk3 = "---";
            }

            if (LaufwerkAnz > 3)
            {
                Laufwerk4 = Laufwerk[4];
            }
            else
            {
                Laufwerk4 = "---";
            }

            if (LaufwerkAnz > 4)
            {
                Laufwerk5 = Laufwerk[5];
            }
            else
            {
                Laufwerk5 = "---";
            }

            if (LaufwerkAnz > 5)
            {
                Laufwerk6 = Laufwerk[6];
            }
            else
            {
                Laufwerk6 = "---";
            }

            if (LaufwerkAnz > 6)
            {
                Laufwerk7 = Laufwerk[7];
            }
            else
            {
                Laufwerk7 = "---";
            }

            if (LaufwerkAnz > 7)
            {
                Laufwerk8 = Laufwerk[8];
            }
            else
            {
                Laufwerk8 = "---";
            }
            #endregion

            // freien Speicher ermitteln
            #region freier_Speicher_ermitteln
            Info was = new Info();

            long Speicher1 = 0;
            long Speicher2 = 0;
            long Speicher3 = 0;
            long Speicher4 = 0;
            long Speicher5 = 0;
            long Speicher6 = 0;
            long Speicher7 = 0;
            long Speicher8 = 0;

            bool Anz_Spei_1 = false;       // Anzeigen freier Speicher
            bool Anz_Spei_2 = false;
            bool Anz_Spei_3 = false;
            bool Anz_Spei_4 = false;
            bool Anz_Spei_5 = false;
            bool Anz_Spei_6 = false;
            bool Anz_Spei_7 = false;
            bool Anz_Spei_8 = false;

            // freien Speicher von allen Datenträgern ermitteln sofern die Laufwerksbezeichnungen sinnvolle Werte beinhalten
            if (Laufwerk1 != "" && Laufwerk1 != "---")
            {
                // The display flag is set before the lookup, so it is true even if the lookup
                // below fails.
                Anz_Spei_1 = true;
                try
                {
                    // If the lookup throws, an error dialog appears and Speicher1 stays 0. The
                    // drive is still listed in the mail, because the mail checks only the drive
                    // name, so a failed lookup shows as "0 MB". The same holds for drives 2 to 8
                    // below.
                    Speicher1 = was.Freien_Speicher_ermitteln(Laufwerk1);
                    Convert.ToDouble(Speicher1);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            if (Laufwerk2 != "" && Laufwerk2 != "---")
            {
                Anz_Spei_2 = true;
                try
                {
                    Speicher2 = was.Freien_Speicher_ermitteln(Laufwerk2);
                    Convert.ToDouble(Speicher2);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            if (Laufwerk3 != "" && Laufwerk3 != "---")
            {
                Anz_Spei_3 = true;
                try
                {
                    Speicher3 = was.Freien_Speicher_ermitteln(Laufwerk3);
                    Convert.ToDouble(Speicher3);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            if (Laufwerk4 != "" && Laufwerk4 != "---")
            {
                Anz_Spei_4 = true;
                try
                {
                    Speicher4 = was.Freien_Speicher_ermitteln(Laufwerk4);
                    Convert.ToDouble(Speicher4);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            if (Laufwerk5 != "" && Laufwerk5 != "---")
            {
                Anz_Spei_5 = true;
                try
                {
                    Speicher5 = was.Freien_Speicher_ermitteln(Laufwerk5);
                    Convert.ToDouble(Speicher5);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            if (Laufwerk6 != "" && Laufwerk6 != "---")
            {
                Anz_Spei_6 = true;
                try
                {
                    Speicher6 = was.Freien_Speicher_ermitteln(Laufwerk6);
                    Convert.ToDouble(Speicher6);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            if (Laufwerk7 != "" && Laufwerk7 != "---")
            {
                Anz_Spei_7 = true;
                try
                {
                    Speicher7 = was.Freien_Speicher_ermitteln(Laufwerk7);
                    Convert.ToDouble(Speicher7);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            if (Laufwerk8 != "" && Laufwerk8 != "---")
            {
                Anz_Spei_8 = true;
                try
                {
                    Speicher8 = was.Freien_Speicher_ermitteln(Laufwerk8);
                    Convert.ToDouble(Speicher8);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            #endregion

            #region Mail_versenden

            // Slots 163 and 166 hold the configured limits per hour and per day. Slots 154 and 160
            // hold the counts so far, and slots 151 and 157 hold the hour and day of the last
            // send.
            string Mail_MaxMailsProStunde = strInhalt1[163];
            string Mail_MaxMailsProTag = strInhalt1[166];

            int Max_Mail_Std = 0;
            int Max_Mail_Tag = 0;


            // bisherige Anzahl Mailversendungen pro Stunde und pro Tag bestimmen
            string anz_Mail_Std = strInhalt1[154];
            string anz_Mail_Tag = strInhalt1[160];

            int Mails_Std = 0;
            int Mails_Tag = 0;
            // All four conversions share one try block. If one value cannot be parsed as a 16-bit
            // integer (for example text, or more than 32767), every value after it keeps 0. An
            // empty or unparsable limit leaves its maximum at 0, and then the check below rejects
            // every send.
            try
            {
                if (anz_Mail_Std != "")
                {
                    Mails_Std = Convert.ToInt16(anz_Mail_Std);
                }
                if (anz_Mail_Tag != "")
                {
                    Mails_Tag = Convert.ToInt16(anz_Mail_Tag);
                }

                if (Mail_MaxMailsProStunde != "")
                {
                    Max_Mail_Std = Convert.ToInt16(Mail_MaxMailsProStunde);               // aktueller Inhalt Mail_MaxMailsProStunde in ini.txt; max.Mailversand pro Stunde
                }
                if (Mail_MaxMailsProTag != "")
                {
                    Max_Mail_Tag = Convert.ToInt16(Mail_MaxMailsProTag);                 // aktueller Inhalt Mail_MaxMailsProTag in ini.txt; max.Mailversand pro Tag
                }
            }
            catch { }

            // Stunde und Tag des letzten Mailversands bestimmen
            string tm_h1 = strInhalt1[151];
            string tm_t1 = strInhalt1[157];

            int tm_hour1 = 0;
            int tm_day1 = 0;
            try
            {
                // Stored hour and day are parsed together. If either fails, both relevant values
                // that have not been set yet stay 0, which the comparison below then treats as a
                // new hour and a new day unless the current value happens to be 0.
                tm_hour1 = Convert.ToInt16(tm_h1);
                tm_day1 = Convert.ToInt16(tm_t1);
            }
            catch (Exception)
            {
            }

            // hm and dm are taken from the same moment as the hour and day used for the limits, so
            // the time in the mail matches the counter check.
            DateTime now = DateTime.Now;
            string hm = now.ToShortTimeString();    // nur Uhrzeit
            string dm = now.ToShortDateString();    // nur Datum

            int tm_hr = now.Hour;
            int tm_d = now.Day;

            // Only the day of the month is compared, not the full date. A different day resets
            // both counters.
            if (tm_day1 != tm_d)        // neuer Tag
            {
                Mails_Tag = 0;          // letzter Tag steht im File auf 1. des akt. Monats --> z.B. aktelle Tag: 24.04 = Wert: 24     letzter Tag im File: 01.04 = Wert: 1   deshalb ist dann Wert 24 <> 1
                Mails_Std = 0;          // neuer Tag also auch neue Stunde
            }

            // Worked example: last send at hour 14 with 3 mails, now 15:05, so the hourly count
            // restarts at 0. If it is still 14:xx, it continues from 3.
            if (tm_hr != tm_hour1)      // neue Stunde seit letzter Mailversendung
            {
                Mails_Std = 0;          // neue Stunde also Wert für Mailversand pro Stunde auf 0 setzen
            }

            // The counts include the current mail before the check. With 3 mails already sent this
            // hour and a limit of 3, Mails_Std becomes 4, 4 > 3, and the mail is refused. With 2
            // already sent it becomes 3, and 3 > 3 is false, so it is sent.
            Mails_Std = Mails_Std + 1;  // jeder Aufruf von mail_versenden ist ein neuer Mailversand
            Mails_Tag = Mails_Tag + 1;

            // prüfen ob max. Anzahl an Mails pro Stunde oder pro Tag erreicht worden ist
            if (Mails_Std > Max_Mail_Std || Mails_Tag > Max_Mail_Tag)
            {
                // A separate log entry is written for each limit that is exceeded, so both can
                // appear for one attempt.
                Info info = new Info();

                if (Mails_Std > Max_Mail_Std)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                }
                if (Mails_Tag > Max_Mail_Tag)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                }
                // The method leaves before the file is written, so a refused attempt does not
                // raise the stored counters, and nothing is sent.
                return;
            }
            else                        //  Max.Mailversendungen pro Std. und pro Tag  wurde noch nicht überschritten
            {
                // The current hour, day and new counts replace the stored ones. The next call
                // compares against these values.
                strInhalt1[151] = Convert.ToString(tm_hr);
                strInhalt1[154] = Convert.ToString(Mails_Std);

                strInhalt1[157] = Convert.ToString(tm_d);
                strInhalt1[160] = Convert.ToString(Mails_Tag);



                // The whole array is written back, with every other setting unchanged. This
                // happens before sending, so an attempt that later fails at the SMTP stage still
                // counts against the limits.
                Schreiben.INI_neu_schreiben(ref strInhalt1);

                // LocalIP ermitteln
                string LocalIP = null;
                IPHostEntry hb = Dns.GetHostEntry(Dns.GetHostName());

                try
                {
                    // The second address of the host entry is preferred. If the list has only one
                    // entry, the index throws and the first address is used.
                    LocalIP = hb.AddressList[1].ToString();
                }
                catch
                {
                    LocalIP = hb.AddressList[0].ToString();
                }

                // MAC ermitteln
                string localMAC = null;
                // The first interface with a six-byte MAC address (12 hex digits) is used.
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nics)
                {
                    localMAC = adapter.GetPhysicalAddress().ToString();
                    if (localMAC.Length == 12) break;
                }

                // The inserts assume the 12 hex digits of a six-byte address. Example:
                // "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E", with each insert placed after the
                // colon just added.
                localMAC = localMAC.Insert(2, ":");
                localMAC = localMAC.Insert(5, ":");
                localMAC = localMAC.Insert(8, ":");
                localMAC = localMAC.Insert(11, ":");
                localMAC = localMAC.Insert(14, ":");

                // In "00:1A:2B:3C:4D:5E", index 12 starts "4D" and index 15 starts "5E". These are
                // the last two bytes.
                string MacTeil1 = localMAC.Substring(12, 2);
                string MacTeil2 = localMAC.Substring(15, 2);

                // Only the last two bytes are kept. The first four are always replaced by fixed
                // letters, giving "AA:BB:CC:DD:4D:5E" for the example above.
                localMAC = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;


              

                // AktDate is a member of the class. It is not set in this method, and it is read
                // after the call to aktuelleZeit above.
                string Text_1 = "Backup an " + IP_Zielserver + " wurde " +" e r f o l g r e i c h "
                                + " durchgeführt!\n\nNähere Infos in der Ereignisanzeige: " + "\n  Protkollname: Microsoft-Windows-Backup/Betriebsbereit" +
                                "\n  Ereignis-ID: 4"
                                + "\n\nDieses Mail wurde von " + ServerNameExtern
                                + " unter "
                                + Betriebssystem
                                + " generiert und versandt!" 
                                + "\nDatum: "
                                + AktDate + " / " + hm + " Uhr" 
                                + "\n";

                // Each drive line uses the same test as the free-space step. "---" slots are left
                // out, so the mail lists exactly the fixed drives found.
                if (Laufwerk1 != "" && Laufwerk1 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk1 + " = " + Speicher1 + " MB";
                }

                if (Laufwerk2 != "" && Laufwerk2 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk2 + " = " + Speicher2 + " MB";
                }

                if (Laufwerk3 != "" && Laufwerk3 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk3 + " = " + Speicher3 + " MB";
                }

                if (Laufwerk4 != "" && Laufwerk4 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk4 + " = " + Speicher4 + " MB";
                }

                if (Laufwerk5 != "" && Laufwerk5 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk5 + " = " + Speicher5 + " MB";
                }

                if (Laufwerk6 != "" && Laufwerk6 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk6 + " = " + Speicher6 + " MB";
                }


                if (Laufwerk7 != "" && Laufwerk7 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk7 + " = " + Speicher7 + " MB";
                }

                if (Laufwerk8 != "" && Laufwerk8 != "---")
                {
                    Text_1 = Text_1 + "\n" + "Freier Speicher LW " + Laufwerk8 + " = " + Speicher8 + " MB";
                }

                // The IP and the masked MAC are always added after the drive lines, even when no
                // drive line was written.
                Text_1 = Text_1 + "\n\n"
                                 + "IP-Adresse: " + LocalIP
                                 + "\n"
                                 + "MAC-Adresse: " + localMAC;

                // Beginn des Versendens der Mail

                string Sendestatus = "OK";
                // Sendestatus stays "OK" unless a catch block runs. Every catch block sets
                // "FEHLER", logs and returns, so the success log below is reached only after Send
                // returns.
                string Protokolleintrag = "";


                if (true)           // falls eine Art Mailserver vorgeschaltet wurde an den auf andrem Wege (/i) die Mail geschickt wird, dann umsetzen in  if (IP_Info != "/I") 
                {

                    MailMessage msg = new MailMessage();

                    string smtpServer = SMTPServer;                 // strInhalt1[55];
                    // The client uses the configured host name with the default SMTP port, because
                    // no port is set here.
                    SmtpClient client2 = new SmtpClient(smtpServer);
                    try
                    {
                        // The display name combines this server's name and the configured target
                        // name, for example "srv01.domain.local an Backup-NAS".
                        msg.From = new MailAddress(Absender, von + " an " + IP_Zielserver);
                        // The MailAddress constructor above and To.Add below throw
                        // ArgumentException for an empty address and FormatException for a
                        // malformed one. Both are handled by their own catch blocks.
                        msg.To.Add(Empfaenger);
                        msg.Subject = "Erfolgreiches Backup an " + IP_Zielserver;
                        msg.Body = Text_1;

                        // Authentifizierung benutzername@domain.de mit pwd falls Mailversand bei bestimmten Provider nur bei Authentifizierung klappt
                        // Das muss der SMTP-Server natürlich auch erlauben (und Ports müssen passen: Port 587 und 25 sind zwischen Absender und SMTP-Server offen)
                        if (Authentifizierung == true)
                        {
                            // Credentials are attached only when login is turned on. Without them
                            // the client sends without logging in.
                            client2.Credentials = new System.Net.NetworkCredential(benutzername, pwd);
                            client2.EnableSsl = true;
                            

                            client2.DeliveryMethod = SmtpDeliveryMethod.Network;
                        }
                        // Send blocks until the server accepts the message or an exception is
                        // thrown.
                        client2.Send(msg);      // warten bis Send-Vorgang abgeschlossen ist

                    }
                    catch (SmtpFailedRecipientException e)
                    {
                        // This block must come before the SmtpException block, because
                        // SmtpFailedRecipientException derives from SmtpException and would
                        // otherwise be caught there. Because StatusanzeigeErforderlich is always
                        // "/I" in this method, this branch always shows the dialog, logs and
                        // returns.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (StatusanzeigeErforderlich == "/I")
                        {
                            string fehlertext = e.Message.ToString();
                            System.Windows.Forms.MessageBox.Show(fehlertext, "Probleme mit Mailversand", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            Sendestatus = "FEHLER";
                            // The log line records sender, recipient, server, user name and
                            // status, but no password.
                            Protokolleintrag = AktDate + "/" + hm + " Uhr: " + Absender + ", " + Empfaenger + ", " + SMTPServer + ", " + benutzername + ", " + Sendestatus;
                            cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);
                            return;
                        }
                    }

                    catch (SmtpException ex)                // Abbruch falls Mail wegen falscher Angaben nicht versandt werden kann
                    {
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        if (StatusanzeigeErforderlich == "/I")
                        {
                            // StatusCode is the SMTP status reported with the failure and is shown
                            // to help tell a refused login from an unreachable server.
                            System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + ex.Message + "\n\nStatus-Code: " + ex.StatusCode, "Probleme mit Mailversand ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        Sendestatus = "FEHLER";
                        Protokolleintrag = AktDate + "/" + hm + " Uhr: " + Absender + ", " + Empfaenger + ", " + SMTPServer + ", " + benutzername + ", " + Sendestatus;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);
                        return;
                    }

                    catch (ArgumentException)
                    {
                        // Two entries are written: one in the transfer-error log, and one that
                        // points to missing or wrong settings.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                        if (StatusanzeigeErforderlich == "/I")
                        {
                            System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        Sendestatus = "FEHLER";
                        Protokolleintrag = AktDate + "/" + hm + " Uhr: " + Absender + ", " + Empfaenger + ", " + SMTPServer + ", " + benutzername + ", " + Sendestatus;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);
                        return;
                    }

                    catch (FormatException)
                    {
                        // MailAddress throws FormatException for a malformed sender or recipient
                        // address, even though this text names a network problem.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                        if (StatusanzeigeErforderlich == "/I")
                        {
                            System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!","Probleme mit Mailversand ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        Sendestatus = "FEHLER";
                        Protokolleintrag = AktDate + "/" + hm + " Uhr: " + Absender + ", " + Empfaenger + ", " + SMTPServer + ", " + benutzername + ", " + Sendestatus;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);
                        return;
                    }
                    catch (Exception)
                    {
                        // This is the fallback for every other exception from building or sending
                        // the mail. It follows the same pattern: log, show a dialog, write a
                        // FEHLER entry, and leave.
                        UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                        NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                        if (StatusanzeigeErforderlich == "/I")
                        {
                            System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        Sendestatus = "FEHLER";
                        Protokolleintrag = AktDate + "/" + hm + " Uhr: " + Absender + ", " + Empfaenger + ", " + SMTPServer + ", " + benutzername + ", " + Sendestatus;
                        cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);
                        return;
                    }
                    finally
                    {
                        msg.Dispose();
                        client2.Dispose();
                    }

                    // Success is logged with the same fields as the failure entries, with
                    // Sendestatus still "OK".
                    Protokolleintrag = AktDate + "/" + hm + " Uhr: " + Absender + ", " + Empfaenger + ", " + SMTPServer + ", " + benutzername + ", " + Sendestatus;
                    cmdMail_ProtokollEintrag_erstellen(Protokolleintrag);

                    // MessageBox OK oder nicht
                    string ersterEmpfaenger = "";
                    if (StatusanzeigeErforderlich == "/I")
                    {
                        switch (Priority)
                        {
                            // Priority is always "Normal" in this method, so this case always runs
                            // and the popup names the single recipient.
                            case "Normal":          // deshalb nur eine Message-Box (nicht eine auch für Mailempfänger2)
                                ersterEmpfaenger = Empfaenger;
                                break;
                        }

                        Info info = new Info();
                        PopUp OK = new PopUp();

                        OK = new PopUp();
                        // The popup is shown only after the success log entry has been written.
                        info.PopUp_anzeigen(OK, "Mail an " + ersterEmpfaenger + " wurde versandt!", 5); // schließt nach 5 Sekunden Automatisch

                    }

                }           // Ende Mailversand
            } // Ende Max.Mailversendungen pro Std. und pro Tag  wurde noch nicht überschritten
            #endregion
        }
    }
}
