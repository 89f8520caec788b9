/*
 * Each of the three public methods reads the configuration array through Ini.INI_einlesen and
 * takes sender, server and authentication values from fixed slots. It builds a German text body
 * stamped with AktDate and AktZeit and sends one MailMessage through SmtpClient.Send. Every
 * outcome, success or each kind of caught failure, ends in a one-line transfer record passed to
 * cmdMail_ProtokollEintrag_erstellen. Failures also go to
 * UebermittlungsfehlerProtokollEintrag_erstellen and, for exceptions that are not SMTP errors, to
 * NetzwerkFehlerprotokollEintrag_erstellen. AnzeigeArt decides per method whether message boxes
 * and the popup appear.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    internal partial class cmdMail
    {
        /// <summary>
        /// Sends the backup notice using the sender in slot 3103, the server in 3106 and the
        /// recipient in 3166, with backupSchule.log and backupSOS.log from LogPath attached; it
        /// returns nothing and reports its outcome only through log entries and dialogs.
        /// </summary>
        public void backup_Mail2A_versenden()
        {
            string[] ConfigAry = new string[300];
            Ini INILib = new Ini();
            // The array is passed by ref so INI_einlesen can fill it before any slot below is
            // read.
            INILib.INI_einlesen(ref ConfigAry);


            string Prog = ConfigAry[4];
            string LogprotLeer = ConfigAry[7];
            string SenderMail = ConfigAry[3103];
            string EMpfaenger = ConfigAry[3166];
            string SMTPserver = ConfigAry[3106];
            string MailAnzeige = ConfigAry[2716];

            string OS;
            string OSVers = System.Environment.OSVersion.ToString();
            // OSVersion.ToString() yields text like "Microsoft Windows NT 6.1.7601 Service Pack
            // 1"; the 18 characters of "Microsoft Windows " are skipped and the next six, here "NT
            // 6.1", give "Windows 7". Any other version leaves OS empty, so the body then reads
            // "unter  generiert".
            switch (OSVers.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1":
                    OS = "Windows 7";
                    break;
                case "NT 6.2":
                    OS = "Windows 8";
                    break;
                default:
                    OS = "";
                    break;
            }

            bool SMTPAuth = false;
            string SMTPUser = "";
            string SMTPPW = "";                                                    // SMTP Authentifizierungs Parameter
            // Only the exact value "J" switches authentication on; anything else, including "j" or
            // an empty slot, sends without credentials and leaves SMTPUser empty, which then shows
            // as an empty field in the log line.
            if (ConfigAry[3109] == "J")   // Benutzer muss sich anmelden mit Username/ Password beim Server
            {
                SMTPAuth = true;
                SMTPUser = ConfigAry[3112];
                SMTPPW = ConfigAry[3115];
            }
          
            // aktuelleZeit runs before Nachricht is built because AktDate and AktZeit are read
            // there and in every log line; nothing later in this method calls it again, so all
            // records of one attempt carry the same values.
            aktuelleZeit();
            // "/I" turns on the message boxes and the success popup below; this method always sets
            // it, so every failure branch shows a dialog.
            string AnzeigeArt = "/I";
            string Nachricht = "Backup an " + LogprotLeer + " wurde durchgeführt!\nDieses Mail wurde von " + Prog + " unter " + OS + " generiert und versandt!\nDatum: " + AktDate + " / " + AktZeit + " Uhr";
            string MailLogStatus = "OK";
            string Uebermittlung = "";

            // Both paths are joined to LogPath with a backslash, so for LogPath "C:\Log" the first
            // becomes "C:\Log\backupSchule.log".
            string BackupSchulLog = LogPath + @"\backupSchule.log";
            string BackupSOSLog = LogPath + @"\backupSOS.log";

            bool send_Mail = true;
            // send_Mail is set to true just above, so this block always runs.
            if (send_Mail == true)
            {
                MailMessage msg = new MailMessage();

                // The client gets only the host name from the configuration; port and other
                // connection settings come from SmtpClient's own defaults.
                SmtpClient smtp = new SmtpClient(SMTPserver);
                try
                {
                    // The attachments are added before the addresses are set, and the mail carries
                    // both files in this order. A missing log ends in the catches below.
                    msg.Attachments.Add(new System.Net.Mail.Attachment(BackupSchulLog));
                    msg.Attachments.Add(new System.Net.Mail.Attachment(BackupSOSLog));
                    // The display name joins program and target, so Prog "Monitor" and LogprotLeer
                    // "Server1" give "Monitor an Server1". An empty or malformed SenderMail makes
                    // MailAddress throw ArgumentException or FormatException, which the catches
                    // below handle.
                    msg.From = new MailAddress(SenderMail, Prog + " an " + LogprotLeer);

                    msg.To.Add(EMpfaenger);

                    msg.Subject = "BackupInfo " + LogprotLeer;
                    msg.Body = Nachricht;

                    // Credentials are attached only when authentication is switched on; otherwise
                    // the client sends without them.
                    if (SMTPAuth == true)
                    {
                        smtp.Credentials = new System.Net.NetworkCredential(SMTPUser, SMTPPW);
                        smtp.EnableSsl = true;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    // Send blocks until the server accepts the message or the call fails; only
                    // then does control reach the success record or one of the catches.
                    smtp.Send(msg);            // Mail versenden!!!
                }
                catch (SmtpFailedRecipientException e)
                {
                    // This catch must stay ahead of the SmtpException catch because
                    // SmtpFailedRecipientException derives from it, and C# rejects a clause that
                    // an earlier one makes unreachable. The record and the return sit inside the
                    // "/I" branch, which always holds in this method, so it still logs FEHLER and
                    // stops.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (AnzeigeArt == "/I")
                    {
                        string errMessage = e.Message.ToString();
                        MessageBox.Show(errMessage, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MailLogStatus = "FEHLER";
                        Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                        cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                        return;
                    }

                }
                catch (SmtpException e)
                {
                    // Handles any other SMTP failure; the dialog adds the exception's StatusCode.
                    // The record then reads "<date>/<time> Uhr: sender, recipient, server, user,
                    // FEHLER".
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + e.Message + "\n\nStatus-Code: " + e.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                catch (ArgumentException)
                {
                    // Reached when an address is empty, since MailAddress and To.Add reject an
                    // empty string with ArgumentException. Besides the transfer-error entry, the
                    // network log gets a hint about missing or wrong settings.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }

                catch (FormatException)
                {
                    // A FormatException comes from a From or To string that is not a valid mail
                    // address; it is logged under a network-problem text.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                catch (System.Exception)
                {
                    // Catches every remaining exception and must stay last, after the more
                    // specific clauses.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    smtp.Dispose();
                }
                
                // Reached only when Send returned, since every catch returns; MailLogStatus is
                // still "OK", so the record reads "<date>/<time> Uhr: sender, recipient, server,
                // user, OK".
                Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                cmdMail_ProtokollEintrag_erstellen(Uebermittlung);

                string EMpfaengerAnzeige = "";

                if (AnzeigeArt == "/I")
                {
                    // Only the value "Normal" in slot 2716 fills EMpfaengerAnzeige; with any other
                    // value the popup text ends after "an " with no address, while the message box
                    // still names EMpfaenger.
                    switch (MailAnzeige)
                    {
                        case "Normal":
                            EMpfaengerAnzeige = EMpfaenger;
                            break;
                    }
                    MessageBox.Show("Mail wurde versendet an " + EMpfaenger + "!", "Erfolg ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    // The popup appears only after the user closes the success box, because
                    // MessageBox.Show blocks until then.
                    Info Anzeige = new Info();
                    PopUp popupAnzeige;
                    popupAnzeige = new PopUp();
                    Anzeige.PopUp_anzeigen(popupAnzeige, "Mail wurde versandt an " + EMpfaengerAnzeige, 5);
                }
            }
        }

        /// <summary>
        /// Follows the same flow and uses the same configuration slots as the backup sender, but
        /// with a single Copy2RemoteLog.txt attachment and its own subject and body.
        /// </summary>
        public void bcc2r_Mail1A_versenden()
        {
            string[] ConfigAry = new string[300];
            Ini INILib = new Ini();
            INILib.INI_einlesen(ref ConfigAry);
            
            string Prog = ConfigAry[4];
            string LogprotLeer = ConfigAry[7];
            string SenderMail = ConfigAry[3103];
            string EMpfaenger = ConfigAry[3166];
            string SMTPserver = ConfigAry[3106];
            string MailAnzeige = ConfigAry[2716];

            string OS;
            string OSVers = System.Environment.OSVersion.ToString();
            // Same version test as in the backup sender: "NT 6.1" and "NT 6.2" are named, and any
            // other version leaves OS empty.
            switch (OSVers.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1":
                    OS = "Windows 7";
                    break;
                case "NT 6.2":
                    OS = "Windows 8";
                    break;
                default:
                    OS = "";
                    break;
            }

            bool SMTPAuth = false;
            string SMTPUser = "";
            string SMTPPW = "";                                                    // SMTP Authentifizierungs Parameter
            if (ConfigAry[3109] == "J")   // Benutzer muss sich anmelden mit Username/ Password beim Server
            {
                SMTPAuth = true;
                SMTPUser = ConfigAry[3112];
                SMTPPW = ConfigAry[3115];
            }
          
            aktuelleZeit();
            // AnzeigeArt is empty here, so none of the dialogs and not the popup below appear; the
            // outcome shows only in the log entries.
            string AnzeigeArt = "";
            string Nachricht = "BCC2R an " + LogprotLeer + " wurde durchgeführt!\nDieses Mail wurde von " + Prog + " unter " + OS + " generiert und versandt!\nDatum: " + AktDate + " / " + AktZeit + " Uhr";
            string MailLogStatus = "OK";
            string Uebermittlung = "";

            // For LogPath "C:\Log" this gives "C:\Log\Copy2RemoteLog.txt".
            string Copy2RemoteLog = LogPath + @"\Copy2RemoteLog.txt";

            bool send_Mail = true;
            if (send_Mail == true)
            {
                MailMessage msg = new MailMessage();

                SmtpClient smtp = new SmtpClient(SMTPserver);
                try
                {
                    msg.Attachments.Add(new System.Net.Mail.Attachment(Copy2RemoteLog));

                    msg.From = new MailAddress(SenderMail, Prog + " an " + LogprotLeer);

                    msg.To.Add(EMpfaenger);

                    // For LogprotLeer "Server1" the subject reads "BC-Copy2Remote an Server1".
                    msg.Subject = "BC-Copy2Remote an " + LogprotLeer;
                    msg.Body = Nachricht;

                    if (SMTPAuth == true)
                    {
                        smtp.Credentials = new System.Net.NetworkCredential(SMTPUser, SMTPPW);
                        smtp.EnableSsl = true;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    smtp.Send(msg);            // Mail versenden!!!
                }
                catch (SmtpFailedRecipientException e)
                {
                    // Unlike the backup sender, status and record are set outside the "/I" test,
                    // so this failure is logged as FEHLER even with dialogs off.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (AnzeigeArt == "/I")
                    {
                        string errMessage = e.Message.ToString();
                        MessageBox.Show(errMessage, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                catch (SmtpException e)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + e.Message + "\n\nStatus-Code: " + e.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                catch (ArgumentException)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    // As in the backup sender, an empty sender or recipient from slots 3103 or
                    // 3166 lands here.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }

                catch (FormatException)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                catch (System.Exception)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    smtp.Dispose();
                }
                
                // Written the same way as the backup sender's success record; with AnzeigeArt
                // empty the block below is skipped and nothing is displayed.
                Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                cmdMail_ProtokollEintrag_erstellen(Uebermittlung);

                string EMpfaengerAnzeige = "";

                if (AnzeigeArt == "/I")
                {
                    switch (MailAnzeige)
                    {
                        case "Normal":
                            EMpfaengerAnzeige = EMpfaenger;
                            break;
                    }
                    MessageBox.Show("Mail wurde versendet an " + EMpfaenger + "!", "Erfolg ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    Info Anzeige = new Info();
                    PopUp popupAnzeige;
                    popupAnzeige = new PopUp();
                    Anzeige.PopUp_anzeigen(popupAnzeige, "Mail wurde versandt an " + EMpfaengerAnzeige, 5);
                }
            }
        }
        
        

        /// <summary>
        /// Sends a test mail without attachments to MailAdresse, reading sender, server and
        /// authentication from slots 52, 55, 82, 85 and 88 rather than the slots the other two
        /// methods use, so a test goes through that set of settings.
        /// </summary>
        public void cmd_Mail_versenden(string MailAdresse)
        {
            string[] ConfigAry = new string[300];
            Ini INILib = new Ini();
            INILib.INI_einlesen(ref ConfigAry);


            string Prog = ConfigAry[4];
            string LogprotLeer = ConfigAry[7];
            string SenderMail = ConfigAry[52];
            // The caller's address goes straight into To.Add; an empty string lands in the
            // ArgumentException branch and an invalid one in the FormatException branch.
            string EMpfaenger = MailAdresse;
            string SMTPserver = ConfigAry[55];

            bool SMTPAuth = false;
            string SMTPUser = "";
            string SMTPPW = "";                        // SMTP Authentifizierungs Parameter
            if (ConfigAry[82] == "J")             // Benutzer muss sich anmelden mit Username/ Password beim Server
            {
                SMTPAuth = true;
                SMTPUser = ConfigAry[85];
                SMTPPW = ConfigAry[88];
            }

            aktuelleZeit();
            string AnzeigeArt = "/I";
            // This body has no OS part, so no version test is done here.
            string Nachricht = "Dieses Mail wurde vom " + Prog + " an " + LogprotLeer + "\ngeneriert und versandt!\nDatum: " + AktDate + " / " + AktZeit + " Uhr";
            string MailLogStatus = "OK";
            string Uebermittlung = "";

            bool send_Mail = true;
            if (send_Mail == true)
            {
                MailMessage msg = new MailMessage();

                SmtpClient smtp = new SmtpClient(SMTPserver);

                try
                {

                    msg.From = new MailAddress(SenderMail, Prog + " an " + LogprotLeer);
                    msg.To.Add(EMpfaenger);
                    msg.Subject = "TestMail";
                    msg.Body = Nachricht;

                    if (SMTPAuth == true)
                    {
                        smtp.Credentials = new System.Net.NetworkCredential(SMTPUser, SMTPPW);
                        smtp.EnableSsl = true;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    smtp.Send(msg);            // Mail versenden!!!
                }
                catch (SmtpFailedRecipientException e)
                {
                    // AnzeigeArt is "/I", so this branch always shows the recipient error, logs
                    // FEHLER and returns.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (AnzeigeArt == "/I")
                    {
                        string errMessage = e.Message.ToString();
                        MessageBox.Show(errMessage, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MailLogStatus = "FEHLER";
                        Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                        cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                        return;
                    }

                }
                catch (SmtpException e)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + e.Message + "\n\nStatus-Code: " + e.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                catch (ArgumentException)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                
                catch (FormatException)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                catch (System.Exception)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (AnzeigeArt == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    MailLogStatus = "FEHLER";
                    Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                    cmdMail_ProtokollEintrag_erstellen(Uebermittlung);
                    return;
                }
                finally
                {
                    msg.Dispose();
                    smtp.Dispose();
                }

                // MailAnzeige is fixed to "Normal" just below, so the popup always names the
                // recipient; unlike the other methods, no success message box comes before it.
                Uebermittlung = AktDate + "/" + AktZeit + " Uhr: " + SenderMail + ", " + EMpfaenger + ", " + SMTPserver + ", " + SMTPUser + ", " + MailLogStatus;
                cmdMail_ProtokollEintrag_erstellen(Uebermittlung);

                string EMpfaengerAnzeige = "";
                string MailAnzeige = "Normal";

                if (AnzeigeArt == "/I")
                {
                    switch (MailAnzeige)
                    {
                        case "Normal":
                            EMpfaengerAnzeige = EMpfaenger;
                            break;
                    }
                    Info Anzeige = new Info();
                    PopUp popupAnzeige;
                    popupAnzeige = new PopUp();
                    Anzeige.PopUp_anzeigen(popupAnzeige, "Mail wurde versandt an " + EMpfaengerAnzeige, 5);
                }
            }
        }

    }
}
