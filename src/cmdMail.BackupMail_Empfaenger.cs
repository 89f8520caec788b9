/*
 * backup_Mail_versenden runs as one straight pass. It loads the whole settings array through Ini
 * and gathers host, Windows and drive data. It then checks and advances the hourly and daily mail
 * counters kept in that same array, and writes the array back before any mail goes out. Only after
 * the limits pass does it read the IP and hardware address, build the body and hand a MailMessage
 * to SmtpClient. Every send attempt ends in one cmdMail_ProtokollEintrag_erstellen line marked OK
 * or FEHLER, so callers learn the result only from the log and the windows.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO;  // für Zugriffe auf freien Festplattenspeicher
using System.Net;
using System.Net.Mail;

namespace ServerUeberwachungLight
{
    partial class cmdMail
    {
        
        #region Backup Info Mail versenden

        /// <summary>
        /// Empfaenger1 is the recipient address, and the text "---" stands for the default
        /// recipient from the settings. Send failures are caught inside and end the method, while
        /// the steps before the send are outside those handlers.
        /// </summary>
        public void backup_Mail_versenden(string Empfaenger1)  // Sendet Backup laeuft Info Mail an berufenen Empfaenger
        {
            // The array is sized 300 and filled in place by INI_einlesen. The highest slot read
            // below is 166.
            string[] INI_settings = new string[300];  // Array für Einstellungswerte der INI-Datei
            // This same Ini instance writes the updated counters back further down, so the whole
            // array goes out again through INI_neu_schreiben.
            Ini INI_Lesen = new Ini();
            INI_Lesen.INI_einlesen(ref INI_settings);  // weil INI-einlesen Prozedur die Einstellungswerte als ref-Parameter übergeben haben will

            // Systemdaten ermitteln
            System.Net.IPHostEntry iphostentry = System.Net.Dns.GetHostEntry(System.Environment.MachineName);
            string computername = "";
            // Only reading HostName is guarded here, with the bare machine name as fallback.
            try
            {
                computername = iphostentry.HostName.ToString();
            }
            catch
            {
                computername = System.Environment.MachineName;
            }
            
            string muster_gui_computername = computername;
            string muster_gui_externestellung = INI_settings[7];  // Einrichtung
            string muster_gui_absender = INI_settings[52];
            // "---" is the placeholder that switches to the recipient stored in settings slot 64.
            if (Empfaenger1 == "---")
            {
                Empfaenger1 = INI_settings[64];
            }
            string muster_gui_smtppadresse = INI_settings[55];
            // This value is never changed, so the popup below always names Empfaenger1.
            string Anzeige_Einstellung = "Normal";  // Anzeige Einstellung bestimmt die sichtbarkeit der Fenster
            string windowsversion = System.Environment.OSVersion.ToString();
            string windows = "";
            // This takes six characters from offset 18 of the OSVersion text. For a text like
            // "Microsoft Windows NT 6.1.7601 Service Pack 1" that is "NT 6.1", giving "Windows 7".
            // Any other version leaves windows empty in the mail text.
            switch (windowsversion.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1":
                    windows = "Windows 7";
                    break;
                case "NT 6.2":
                    windows = "Windows 8";
                    break;
            }
            bool PasswortNotwendig = false;
            string muster_gui_accountname = "";
            string muster_gui_passwort = "";
            // Only the exact value "J" turns on login. Otherwise the mail is sent without
            // credentials, and the account name stays empty in the log lines.
            if (INI_settings[82] == "J")
            {
                PasswortNotwendig = true;
                muster_gui_accountname = INI_settings[85];
                muster_gui_passwort = INI_settings[88];
            }
            aktuelleZeit();
            // Aufruf is fixed to "/I", so every message box and popup branch that tests it runs.
            string Aufruf = "/I";

            // ermitteln der bis zu 8 Laufwerke
            string LW1, LW2, LW3, LW4, LW5, LW6, LW7, LW8; LW1 = null; LW2 = null; LW3 = null; LW4 = null; LW5 = null; LW6 = null; LW7 = null; LW8 = null;
            // Slot 0 is a placeholder so that the drive counter doubles as the array index.
            string[] Laufwerke = {" ", "LW1", "LW2", "LW3", "LW4", "LW5", "LW6", "LW7", "LW8" };
            System.IO.DriveInfo[] drive = System.IO.DriveInfo.GetDrives();
            int lw_zaehler = 0;
            foreach (System.IO.DriveInfo d in drive)
            {              
                // The drive type is compared by its enum name, and at most eight fixed drives are
                // taken. TrimEnd turns a root like "C:\" into "C:".
                if (d.DriveType.ToString() == "Fixed" && lw_zaehler < 8)
                {
                    lw_zaehler++;
                    Laufwerke[lw_zaehler] =  d.Name.TrimEnd('\\');  
                }
            }
            int haeufigkeit = lw_zaehler;
            // LW1 is always taken from slot 1; the others become "---" when fewer drives were
            // found. Example: with fixed drives C: and D:, LW1 is "C:", LW2 is "D:" and LW3 to LW8
            // are "---".
            LW1 = Laufwerke[1]; if (haeufigkeit > 1) { LW2 = Laufwerke[2]; } else { LW2 = "---"; }
            if (haeufigkeit > 2) { LW3 = Laufwerke[3]; } else { LW3 = "---"; }
            if (haeufigkeit > 3) { LW4 = Laufwerke[4]; } else { LW4 = "---"; }
            if (haeufigkeit > 4) { LW5 = Laufwerke[5]; } else { LW5 = "---"; }
            if (haeufigkeit > 5) { LW6 = Laufwerke[6]; } else { LW6 = "---"; }
            if (haeufigkeit > 6) { LW7 = Laufwerke[7]; } else { LW7 = "---"; }
            if (haeufigkeit > 7) { LW8 = Laufwerke[8]; } else { LW8 = "---"; }

            // Freien Speicher auf angegebenem Laufwerk ermitteln
            Info i = new Info();
            long spLW1 = 0; long spLW2 = 0; long spLW3 = 0; long spLW4 = 0; long spLW5 = 0; long spLW6 = 0; long spLW7 = 0; long spLW8 = 0;
            bool LW1bool = false; bool LW2bool = false; bool LW3bool = false; bool LW4bool = false; bool LW5bool = false; bool LW6bool = false; bool LW7bool = false; bool LW8bool = false;
            // The flag is set before the lookup, so a drive whose lookup throws still appears in
            // the mail, showing 0 MB after the error box.
            if ((LW1 != "") && (LW1 != "---")) { LW1bool = true; try { spLW1 = i.Freien_Speicher_ermitteln(LW1); Convert.ToDouble(spLW1); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
            if ((LW2 != "") && (LW2 != "---")) { LW2bool = true;  try { spLW2 = i.Freien_Speicher_ermitteln(LW2); Convert.ToDouble(spLW2); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
            if ((LW3 != "") && (LW3 != "---")) { LW3bool = true; try { spLW3 = i.Freien_Speicher_ermitteln(LW3); Convert.ToDouble(spLW3); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
            if ((LW4 != "") && (LW4 != "---")) { LW4bool = true; try { spLW4 = i.Freien_Speicher_ermitteln(LW4); Convert.ToDouble(spLW4); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
            if ((LW5 != "") && (LW5 != "---")) { LW5bool = true; try { spLW5 = i.Freien_Speicher_ermitteln(LW5); Convert.ToDouble(spLW5); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
            if ((LW6 != "") && (LW6 != "---")) { LW6bool = true; try { spLW6 = i.Freien_Speicher_ermitteln(LW6); Convert.ToDouble(spLW6); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
            if ((LW7 != "") && (LW7 != "---")) { LW7bool = true; try { spLW7 = i.Freien_Speicher_ermitteln(LW7); Convert.ToDouble(spLW7); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
            if ((LW8 != "") && (LW8 != "---")) { LW8bool = true; try { spLW8 = i.Freien_Speicher_ermitteln(LW8); Convert.ToDouble(spLW8); } catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); } }
           
            // Limits come from slots 163 and 166, and the current counters from slots 154 and 160.
            // An empty setting leaves the value at 0.
            string beschraenkung_Stunde = INI_settings[163];
            string beschraenkung_Tag = INI_settings[166];
            int h_max = 0; int t_max = 0;
            string haeufigkeitmail = INI_settings[154];
            string taegliche_haeufigkeitmail = INI_settings[160];

            int h_mail = 0; int t_mail = 0;
            // All four conversions share one try. The first one that fails, either on text that is
            // not a number or on a value above 32767, skips the rest, and those keep 0 without any
            // message.
            try
            {
                if (haeufigkeitmail != "") { h_mail = System.Convert.ToInt16(haeufigkeitmail); }
                if (taegliche_haeufigkeitmail != "") { t_mail = System.Convert.ToInt16(taegliche_haeufigkeitmail); }
                if (beschraenkung_Stunde != "") { h_max = System.Convert.ToInt16(beschraenkung_Stunde); }
                if (beschraenkung_Tag != "") { t_max = System.Convert.ToInt16(beschraenkung_Tag); }
            }
            catch { }
            // Slots 151 and 157 hold the hour and the day of month of the last counted mail.
            string stunde_mail = INI_settings[151]; string tag_mail = INI_settings[157];
            int stunde = 0; int tag = 0;
            try
            {
                stunde = System.Convert.ToInt16(stunde_mail);
                tag = System.Convert.ToInt16(tag_mail);
            }
            catch (Exception) { }

            DateTime dt = DateTime.Now;
            string zeit = dt.ToShortTimeString();
            string datum = dt.ToShortDateString();
            int stunde1 = dt.Hour;
            int tag1 = dt.Day;
            // Only the day of the month and the hour of the day are compared. Example: stored hour
            // 14 with counter 2 and now 14:40 on the same day gives h_mail 3. At 15:05 the counter
            // resets to 0 and becomes 1 below.
            if (tag != tag1) { t_mail = 0; h_mail = 0; }
            if (stunde != stunde1) { h_mail = 0; }

            // The counters include this mail, so a limit of N allows N mails per period. An empty
            // limit stays 0, and then 1 > 0 blocks every mail.
            h_mail++; t_mail++;
            
            #region Einschraenkung1

            // When refused, one log entry is written per exceeded limit. The method then returns
            // without a mail, a popup or a counter write.
            if (h_mail > h_max || t_mail > t_max)
            {
                i = new Info();
                if (h_mail > h_max) { i.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten."); }
                if (t_mail > t_max) { i.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten."); }
                return;
            }
            else
            {
                // The counters are saved before sending, so an attempt that fails later still uses
                // up quota.
                INI_settings[151] = stunde1.ToString(); INI_settings[154] = h_mail.ToString()+"";
                INI_settings[157] = tag1.ToString(); INI_settings[160] = t_mail.ToString()+"";
                INI_Lesen.INI_neu_schreiben(ref INI_settings);
            }

            #endregion 0

            string eigene_IP = null;
            System.Net.IPHostEntry LAdressen = null;
            // The second address in the list is preferred. When only one exists, the index error
            // falls back to the first.
            LAdressen = Dns.GetHostEntry(Dns.GetHostName());
            try { eigene_IP = LAdressen.AddressList[1].ToString(); }
            catch { eigene_IP = LAdressen.AddressList[0].ToString(); }
            string MAC_adresse = null;
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            // The first interface with a six-byte MAC address (12 hex digits) is used.
            foreach (NetworkInterface adapter in nics)
            {
                MAC_adresse = adapter.GetPhysicalAddress().ToString();
                if (MAC_adresse.Length == 12) break;
            }
            // The colons turn twelve hex digits into pairs. Example: "001122334455" becomes
            // "00:11:22:33:44:55". Then Substring(12, 2) is "44" and Substring(15, 2) is "55".
            MAC_adresse = MAC_adresse.Insert(2, ":");
            MAC_adresse = MAC_adresse.Insert(5, ":");
            MAC_adresse = MAC_adresse.Insert(8, ":");
            MAC_adresse = MAC_adresse.Insert(11, ":");
            MAC_adresse = MAC_adresse.Insert(14, ":");
            string MacTeil1 = MAC_adresse.Substring(12, 2);
            string MacTeil2 = MAC_adresse.Substring(15, 2);
            // The first four octets are replaced by fixed text, so the mail shows
            // "AA:BB:CC:DD:44:55" for the example above.
            MAC_adresse = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;
            // The body starts with the facility, host, Windows name and date/time, then adds one
            // line per flagged drive, then IP and MAC.
            string Text = "Backup an " + muster_gui_externestellung + " wurde durchgeführt!\nDieses Mail wurde von " + muster_gui_computername + " unter " + windows + " generiert und versandt!\nDatum: " + AktDate + " / " + zeit + " Uhr\n";
            if (LW1bool) Text = Text + "\nFreier Speicher LW " + LW1 + " = " + spLW1 + " MB";
            if (LW2bool) Text = Text + "\nFreier Speicher LW " + LW2 + " = " + spLW2 + " MB";
            if (LW3bool) Text = Text + "\nFreier Speicher LW " + LW3 + " = " + spLW3 + " MB";
            if (LW4bool) Text = Text + "\nFreier Speicher LW " + LW4 + " = " + spLW4 + " MB";
            if (LW5bool) Text = Text + "\nFreier Speicher LW " + LW5 + " = " + spLW5 + " MB";
            if (LW6bool) Text = Text + "\nFreier Speicher LW " + LW6 + " = " + spLW6 + " MB";
            if (LW7bool) Text = Text + "\nFreier Speicher LW " + LW7 + " = " + spLW7 + " MB";
            if (LW8bool) Text = Text + "\nFreier Speicher LW " + LW8 + " = " + spLW8 + " MB";
            Text = Text + "\n\nIP-Adresse: " + eigene_IP + "\nMAC-Adresse: " + MAC_adresse; 
            string gemailt = "OK";
            string protokolltext = "";
            // sende is always true here, so the send block always runs.
            bool sende = true;
            if (sende == true)
            {
                 MailMessage mail = new MailMessage();
                // The SMTP host comes from settings slot 55 via muster_gui_smtppadresse.
                SmtpClient SmtpServer = new SmtpClient(muster_gui_smtppadresse);
                try
                {
                    // The display name combines the host name and the facility.
                    mail.From = new MailAddress(muster_gui_absender, muster_gui_computername + " an " + muster_gui_externestellung);
                    mail.To.Add(Empfaenger1);
                    mail.Subject = "BackupInfo " + muster_gui_externestellung;
                    mail.Body = Text;

                    if (PasswortNotwendig == true)  // Anmeldeinformationen notwendig?
                    {
                        // The network delivery method is set only on this login path; without
                        // login the client keeps its default.
                        SmtpServer.Credentials = new System.Net.NetworkCredential(muster_gui_accountname, muster_gui_passwort);
                        SmtpServer.EnableSsl = true;
                        SmtpServer.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    }
                    // Send is synchronous and blocks until the server accepts the mail or an
                    // exception is raised.
                    SmtpServer.Send(mail);
                }
                catch (System.Net.Mail.SmtpFailedRecipientException ex3)
                {
                    // SmtpFailedRecipientException derives from SmtpException, so this handler has
                    // to come before the general SMTP one to be reached.
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        string fehler = ex3.Message.ToString();
                        System.Windows.Forms.MessageBox.Show(fehler, "Probleme mit Mailversand", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        gemailt = "FEHLER";
                        protokolltext = AktDate + "/" + zeit + " Uhr: " + muster_gui_absender + ", " + Empfaenger1 + ", " + muster_gui_smtppadresse + ", " + muster_gui_accountname + ", " + gemailt;
                        cmdMail_ProtokollEintrag_erstellen(protokolltext);

                        return;
                    }
                }
                catch (System.Net.Mail.SmtpException ex4)
                {
                    // The status code from the SMTP server is shown next to the message to help
                    // tell server refusals apart.
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + ex4.Message + "\n\nStatus-Code: " + ex4.StatusCode, "Probleme mit Mailversand ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    gemailt = "FEHLER";
                    protokolltext = AktDate + "/" + zeit + " Uhr: " + muster_gui_absender + ", " + Empfaenger1 + ", " + muster_gui_smtppadresse + ", " + muster_gui_accountname + ", " + gemailt;
                    cmdMail_ProtokollEintrag_erstellen(protokolltext);

                    return;
                }
                catch (System.ArgumentException)
                {
                    // An empty sender or recipient address raises ArgumentException in MailAddress
                    // or in To.Add, which ends up here.
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    this.NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    gemailt = "FEHLER";
                    protokolltext = AktDate + "/" + zeit + " Uhr: " + muster_gui_absender + ", " + Empfaenger1 + ", " + muster_gui_smtppadresse + ", " + muster_gui_accountname + ", " + gemailt;
                    cmdMail_ProtokollEintrag_erstellen(protokolltext);

                    return;
                }
                catch (System.FormatException)
                {
                    // A malformed sender or recipient address raises FormatException.
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    this.NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    gemailt = "FEHLER";
                    protokolltext = AktDate + "/" + zeit + " Uhr: " + muster_gui_absender + ", " + Empfaenger1 + ", " + muster_gui_smtppadresse + ", " + muster_gui_accountname + ", " + gemailt;
                    cmdMail_ProtokollEintrag_erstellen(protokolltext);

                    return;
                }
                catch (System.Exception)  // muss als letztes stehen
                {
                    // Anything not matched above ends here, such as the InvalidOperationException
                    // that SmtpClient raises when no host is set.
                    this.UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    this.NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    gemailt = "FEHLER";
                    protokolltext = AktDate + "/" + zeit + " Uhr: " + muster_gui_absender + ", " + Empfaenger1 + ", " + muster_gui_smtppadresse + ", " + muster_gui_accountname + ", " + gemailt;
                    cmdMail_ProtokollEintrag_erstellen(protokolltext);

                    return;
                }
                finally
                {
                    mail.Dispose();
                    SmtpServer.Dispose();
                }
                // This is reached only after Send returned, so gemailt is still "OK". The line
                // reads like "date/time Uhr: sender, recipient, host, account, OK" and never
                // includes the password.
                protokolltext = AktDate + "/" + zeit + " Uhr: " + muster_gui_absender + ", " + Empfaenger1 + ", " + muster_gui_smtppadresse + ", " + muster_gui_accountname + ", " + gemailt;
                cmdMail_ProtokollEintrag_erstellen(protokolltext);
                string Empfaenger = "";
                if (Aufruf == "/I")
                {
                    
                    
                    switch (Anzeige_Einstellung)
                    {
                        case "Normal":
                            Empfaenger = Empfaenger1;
                            break;
                    }
                    #region PopUp anzeigen

                    i = new Info();
                    PopUp pop = new PopUp();
                    // The popup names the recipient. The value 5 is passed on to PopUp_anzeigen as
                    // given.
                    i.PopUp_anzeigen(pop, "Mail an " + Empfaenger + " wurde versandt!", 5);
                    
                    #endregion
                }
            }
        }
        #endregion
    }
}
