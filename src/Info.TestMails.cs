/*
 * Sends e-mail over SMTP with System.Net.Mail and turns each failure into log entries and error
 * message boxes. Mail_versenden sends a finished MailMessage from the caller and reports failure
 * through a ref flag. The test senders either read their settings from fixed slots of an array
 * handed to Ini.INI_einlesen, or take them as parameters. Each one builds its own body, sends
 * once, writes exactly one line to the mail test log on success or failure, and then confirms
 * success to the user. AktDate and AktZeit appear in bodies and log lines only after
 * aktuelleZeit() has run in the same call.
 */
using System;
using System.Net.Mail;
using System.Management;
using System.Windows.Forms;



/* ****************************************************************************
*  Projekt: ServerUeberwachung
*  ***************************************************************************/
namespace ServerUeberwachungLight
{
    partial class Info
    {
        #region Mail versenden

        /// <summary>
        /// Sends msg through smtpHost, logging in with SMTP_User and SMTP_KW only when Auth is
        /// true. Aufruf decides whether the user sees a message box: only the value "/I" shows one.
        /// SendError is only ever set to true here and never reset, so the caller must clear it
        /// before the call if it wants a per-call result. No exception leaves this method, because
        /// the last catch takes any Exception.
        /// </summary>
        public void Mail_versenden(MailMessage msg, string smtpHost, bool Auth, string SMTP_User, string SMTP_KW, string Aufruf, ref bool SendError)
        {
            // A new client is created on every call, so credentials set on one call never carry
            // over to the next.
            SmtpClient smtp = new SmtpClient(smtpHost);

   
            try
            {
                // Without Auth the client sends with no credentials set on it.
                if (Auth)
                {
                    smtp.Credentials = new System.Net.NetworkCredential(SMTP_User, SMTP_KW);
                    smtp.EnableSsl = true;
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                }

                // A send to several recipients where some are refused can raise
                // SmtpFailedRecipientException, which is handled first below.
                smtp.Send(msg);
            }

            catch (SmtpFailedRecipientException err)
            {
                // SmtpFailedRecipientException derives from SmtpException, so this catch must stay
                // above the SmtpException catch, or C# rejects it as unreachable. The server's own
                // message is shown so the user can see which recipient was refused.
                if (Aufruf == "/I")
                {
                    string nachricht = err.Message.ToString();
                    MessageBox.Show(nachricht, "Probleme mit Mailversand",  MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                SendError = true;

            }

            catch (SmtpException err)
            {
                if (Aufruf == "/I")
                {
                    MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This branch sets SendError whether or not a message box was shown.
                SendError = true;

            }

            catch (ArgumentException err)
            {
                // An ArgumentException here means a required value was missing or empty, so a hint
                // about wrong settings goes to the network error log.
                NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                if (Aufruf == "/I")
                {
                    MessageBox.Show("Testmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                SendError = true;

            }

            catch (FormatException err)
            {
                // FormatException is what MailAddress raises for an address string it cannot
                // parse, even though the log text names a network problem.
                NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                if (Aufruf == "/I")
                {
                    MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                SendError = true;

            }

            catch (Exception err)
            {
                // Catch-all for anything the specific catches above did not match; it must stay
                // last in the chain.
                NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                if (Aufruf == "/I")
                {
                    MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                SendError = true;
            }
            finally
            {
                smtp.Dispose();
            }
        }

        #endregion

        #region Testmail versenden

        /// <summary>
        /// Sends a test mail using only stored settings: sender, server, login and up to three
        /// recipients. Prioritaet decides how many recipients get the mail. On failure it logs,
        /// shows an error and returns early. On success it writes an "OK" log line and shows a
        /// popup that names the recipients.
        /// </summary>
        public void Test_Mail_versenden()
        {
            // The array is sized for slots up to 5999, since the highest index read below is 3172.
            string[] INI_werte = new string[6000];
            Ini Ini_Datei = new Ini();
            // The array goes in by ref, and the fixed indices below are read from it afterwards.
            Ini_Datei.INI_einlesen(ref INI_werte);

            string Standort;
            string Geraet;
            string EmpfaengerAdresse;
            string EmpfaengerAdresse2;
            string EmpfaengerAdresse3;
            string AbsenderAdresse;
           
            string MailServer;
            string Prioritaet;

            bool Auth = false;
            string User = "";
            string KW = "";



            Standort = INI_werte[4];
            Geraet = INI_werte[7];

            // The second and third recipient slots may hold "---" or "" for an unused address; the
            // send step below skips both.
            AbsenderAdresse = INI_werte[3103];
            EmpfaengerAdresse = INI_werte[3166];
            EmpfaengerAdresse2 = INI_werte[3169];
            EmpfaengerAdresse3 = INI_werte[3172];

            MailServer = INI_werte[3106];
            Prioritaet = INI_werte[2716];

            #region Optionen

            // Login data is read only when this slot is exactly "J". Otherwise User stays "" and
            // the log line gets an empty user field.
            if (INI_werte[3109] == "J")
            {
                Auth = true;
                User = INI_werte[3112];
                KW = INI_werte[3115];
            }


            #endregion


            // Must come before the body and log texts are built, because they read AktDate and
            // AktZeit.
            aktuelleZeit();


            #region zu sendeten EMail Variablen zuweisen

            // Fixed to "/I", so every branch below that depends on Aufruf always shows its message
            // box.
            string Aufruf = "/I";
       

            string mailtext1 = "";

            string Ergebnis;
            string Protokolleintrag;


            // With login the body also names the auth user, so the recipient can tell which
            // account sent it. The password is never put in the body.
            if (Auth)
            {
                
                mailtext1 = "Dieses Mail wurde vom " + Standort + " an " + Geraet + "\nzu Testzwecken generiert und versandt!\n\n" + 
                             "SMTP-Server: " + MailServer + "\n" + 
                             "Auth-User: " + User +"\n\n"
                             + "Datum: " + AktDate + " / " + AktZeit + " Uhr";
            }

            else
            {

                mailtext1 = "Dieses Mail wurde vom " + Standort + " an " + Geraet + "\nzu Testzwecken generiert und versandt!\n\n" +
                             "SMTP-Server: " + MailServer 
                             +"\n\n"
                             + "Datum: " + AktDate + " / " + AktZeit + " Uhr";
            
            }


            // Starts as "OK" and is changed to "FEHLER" only inside a catch, so the line after the
            // try block always logs "OK".
            Ergebnis = "OK";
            Protokolleintrag = "";

            #endregion

            bool p = true;

            if (p)
            {

                #region zu sendeneMail vorbereiten


                MailMessage msg = new MailMessage();

                
                #endregion



                #region zu verwendetenSMTPServer verbinden

                // The client is created before the try, but the host string is not checked until
                // the send.
                SmtpClient smtp = new SmtpClient(MailServer);
                #endregion


                #region Mail versenden
                try
                {
                    // A null or empty sender raises ArgumentException and a malformed one raises
                    // FormatException, which the catches below handle. The display name shows
                    // location and device, joined by " an ".
                    msg.From = new System.Net.Mail.MailAddress(AbsenderAdresse, Standort + " an " + Geraet);
                    msg.To.Add(EmpfaengerAdresse);

                    // Extra recipients depend on priority. "Wichtig" and "Heiß" add the second
                    // address, and only "Heiß" adds the third. For example, with Prioritaet
                    // "Heiß", address 2 "---" and address 3 "c@x", the mail goes to address 1 and
                    // c@x.
                    if ((Prioritaet == "Wichtig" || Prioritaet == "Heiß") && EmpfaengerAdresse2 != "---" && EmpfaengerAdresse2 != "")
                        msg.To.Add(EmpfaengerAdresse2);

                    if (Prioritaet == "Heiß" && EmpfaengerAdresse3 != "---" && EmpfaengerAdresse3 != "")
                        msg.To.Add(EmpfaengerAdresse3);

                    msg.Subject = "Testmail";
                    msg.Body = mailtext1;

                    if (Auth)
                    {
                        smtp.Credentials = new System.Net.NetworkCredential(User, KW);
                        smtp.EnableSsl = true;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    // Any exception from building the message or sending it skips the success log
                    // and popup below.
                    smtp.Send(msg);
                }

                catch (SmtpFailedRecipientException err)
                {
                    // Every failure branch writes to the transfer error log first, then shows the
                    // message box, then writes the "FEHLER" line to the mail test log and returns.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");

                    if (Aufruf == "/I")
                    {
                        // Shows the server's text so the refused recipient can be seen.
                        string nachricht = err.Message.ToString();
                        MessageBox.Show(nachricht, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Ergebnis = "FEHLER";
                        // Log line format: date/time, then sender, first recipient, server, user,
                        // result, joined by ", ". Only the first recipient is logged, even when
                        // more were added.
                        Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                        MailtestProtokollEintrag_erstellen(Protokolleintrag);
                        // Returning here keeps the success log line and the popup from running
                        // after a failure.
                        return;

                    }

                }

                catch (SmtpException err)
                {
                    // SmtpException covers server, connection and login failures that are not tied
                    // to one recipient.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;
                }

                catch (ArgumentException err)
                {
                    // Unlike the SMTP branches, this one writes to both the transfer error log and
                    // the network error log.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }

                catch (FormatException err)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }

                catch (Exception err)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }
                finally
                {
                    msg.Dispose();
                    smtp.Dispose();
                }
                // Reached only when the send threw nothing, so Ergebnis is still "OK" here.
                Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                MailtestProtokollEintrag_erstellen(Protokolleintrag);

                string email = "";
                if (Aufruf == "/I")
                {
                    // Builds the recipient list for the popup to match the priority rule used when
                    // sending. For example, "Wichtig" with a@x and b@x gives "a@x u. b@x". Any
                    // priority not listed leaves email as "", so the popup then names no
                    // recipient.
                    switch (Prioritaet)
                    {
                        case "Normal":
                            email = EmpfaengerAdresse;
                            break;

                        case "Wichtig":
                            email = EmpfaengerAdresse;
                            if (EmpfaengerAdresse2 != "---" && EmpfaengerAdresse2 != "")
                                email = EmpfaengerAdresse + " u. " + EmpfaengerAdresse2;
                            break;

                        case "Heiß":
                            email = EmpfaengerAdresse;
                            if (EmpfaengerAdresse2 != "---" && EmpfaengerAdresse2 != "")
                                email = EmpfaengerAdresse + " u. " + EmpfaengerAdresse2;
                            if (EmpfaengerAdresse3 != "---" && EmpfaengerAdresse3 != "")
                                email = email + " u. " + EmpfaengerAdresse3;
                            break;
                    }

                    // The popup is shown through a new Info instance rather than this one.
                    Info InfoKlasse = new Info();
                    PopUp p1 = new PopUp();
                    // The last argument, 5, is passed to PopUp_anzeigen together with the message
                    // text.
                    InfoKlasse.PopUp_anzeigen(p1, "Mail an " + email + " wurde versandt!", 5);
                }
                #endregion

            }
        }

        #endregion

        #region Testmail manuell versenden

        /// <summary>
        /// Sends a test mail to the single address MailAdresse. It ignores the stored recipients
        /// but still reads sender, server, login and priority from the settings. Failure handling
        /// and logging follow the same pattern as Test_Mail_versenden.
        /// </summary>
        public void Test_Mail_versenden_manuell(string MailAdresse)
        {
            string[] INI_werte = new string[6000];
            Ini Ini_Datei = new Ini();
            Ini_Datei.INI_einlesen(ref INI_werte);

            string Standort;
            string Geraet;
            string EmpfaengerAdresse;
            string AbsenderAdresse;

            string MailServer;
            string Prioritaet;

            bool Auth = false;
            string User = "";
            string KW = "";



            Standort = INI_werte[4];
            Geraet = INI_werte[7];

            AbsenderAdresse = INI_werte[3103];
            // The entered address replaces the stored first recipient, and the log line records
            // this address.
            EmpfaengerAdresse = MailAdresse;


            MailServer = INI_werte[3106];
            Prioritaet = INI_werte[2716];

            #region Optionen         

            // Login is used only when the settings slot is exactly "J", as in the stored-recipient
            // test.
            if (INI_werte[3109] == "J")
            {
                Auth = true;
                User = INI_werte[3112];
                KW = INI_werte[3115];
            }


            #endregion


            // Must come before the body and log texts are built, because they read AktDate and
            // AktZeit.
            aktuelleZeit();


            #region zu sendeten EMail Variablen zuweisen

            string Aufruf = "/I";


            string mailtext1 = "";

            string Ergebnis;
            string Protokolleintrag;


            // This body leaves out the server and user lines that Test_Mail_versenden adds.
            mailtext1 = "Dieses Mail wurde vom " + Standort + " an " + Geraet + "\nzu Testzwecken generiert und versandt!\n" +
                         "Datum: " + AktDate + " / " + AktZeit + " Uhr";


            Ergebnis = "OK";
            Protokolleintrag = "";

            #endregion

            bool p = true;

            if (p)
            {

                #region zu sendeneMail vorbereiten


                MailMessage msg = new MailMessage();

                
                #endregion



                #region zu verwendetenSMTPServer verbinden

                SmtpClient smtp = new SmtpClient(MailServer);
                #endregion


                #region Mail versenden
                try
                {
                    msg.From = new System.Net.Mail.MailAddress(AbsenderAdresse, Standort + " an " + Geraet);
                    // An empty or malformed MailAdresse fails here, before any connection, and
                    // lands in the ArgumentException or FormatException catch.
                    msg.To.Add(EmpfaengerAdresse);

                    msg.Subject = "Testmail";
                    msg.Body = mailtext1;

                    if (Auth)
                    {
                        smtp.Credentials = new System.Net.NetworkCredential(User, KW);
                        smtp.EnableSsl = true;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    smtp.Send(msg);
                }

                catch (SmtpFailedRecipientException err)
                {
                    // Every failure branch writes to the transfer error log, shows a message box,
                    // logs "FEHLER" to the mail test log and returns before the popup.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");

                    if (Aufruf == "/I")
                    {
                        string nachricht = err.Message.ToString();
                        MessageBox.Show(nachricht, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Ergebnis = "FEHLER";
                        // Log line format: date/time, sender, entered address, server, user,
                        // result.
                        Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                        MailtestProtokollEintrag_erstellen(Protokolleintrag);
                        // Returning keeps the success log and popup from running after a failure.
                        return;

                    }

                }

                catch (SmtpException err)
                {
                    // Covers server, connection and login failures that are not tied to one
                    // recipient.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;
                }

                catch (ArgumentException err)
                {
                    // Both error logs get an entry for missing or malformed input.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }

                catch (FormatException err)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }

                catch (Exception err)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }
                finally
                {
                    msg.Dispose();
                    smtp.Dispose();
                }
                // Reached only after a send that threw nothing, so Ergebnis is "OK".
                Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse + ", " + EmpfaengerAdresse + ", " + MailServer + ", " + User + ", " + Ergebnis;

                MailtestProtokollEintrag_erstellen(Protokolleintrag);

                string email = "";
                if (Aufruf == "/I")
                {
                    // The popup text takes the address only when Prioritaet is "Normal"; any other
                    // value leaves email as "".
                    if (Prioritaet == "Normal")
                        email = EmpfaengerAdresse;

                    Info InfoKlasse = new Info();
                    PopUp p1 = new PopUp();
                    // The popup goes through a new Info instance, as in Test_Mail_versenden.
                    InfoKlasse.PopUp_anzeigen(p1, "Mail an " + email + " wurde versandt!", 5);
                }

        
                #endregion

            }
        }


        #endregion

        #region Testmail manuell versenden

        /// <summary>
        /// Sends a test mail using only the values passed in, with no reading of the settings
        /// array. It suits checking entries before they are saved. Login is used whenever User is
        /// not empty. Success is confirmed with a message box instead of a popup.
        /// </summary>
        public void Test_Mail_versenden_manuell(string Standort, string Geraet, string EmpfaengerAdresse, string AbsenderAdresse, string MailServer, string User, string KW)
        {
            string Standort1 = Geraet;
            string Geraet1 = Standort;
            string AbsenderAdresse1 = AbsenderAdresse;
            string EmpfaengerAdresse1 = EmpfaengerAdresse;
            string MailServer1 = MailServer;


             bool Auth = false;
             // An empty User turns login off even if KW holds a value, and KW is then not used.
             if (User != "")
                 Auth = true;

            string User1 = "";
            string KW1 = "";


                if (Auth)
                {
                    User1 = User;
                    KW1 = KW;
                }
           
            // Must come before the body and log texts are built, because they read AktDate and
            // AktZeit.
            aktuelleZeit();


            #region zu sendeten EMail Variablen zuweisen

            string Aufruf = "/I";


            string mailtext1 = "";


            mailtext1 = "Dieses Mail wurde vom " + Standort1 + " an " + Geraet1 + "\nzu Testzwecken generiert und versandt!\n" +
                         "Datum: " + AktDate + " / " + AktZeit + " Uhr";


            // Stays "OK" unless a catch changes it before returning.
            string Ergebnis = "OK";
            string Protokolleintrag = "";

            #endregion

            bool p = true;

            if (p)
            {

                #region zu sendeneMail vorbereiten


                MailMessage msg = new MailMessage();

                

                #endregion



                #region zu verwendetenSMTPServer verbinden

                // MailServer1 is a copy of MailServer, so the host sent to and the server named in
                // the log lines are the same string.
                SmtpClient smtp = new SmtpClient(MailServer1);
                #endregion


                #region Mail versenden
                try
                {
                    // The sender address and recipient come straight from the caller, so empty or
                    // malformed input fails here with ArgumentException or FormatException.
                    msg.From = new System.Net.Mail.MailAddress(AbsenderAdresse1, Standort1 + " an " + Geraet1);
                    msg.To.Add(EmpfaengerAdresse1);

                    msg.Subject = "Testmail";
                    msg.Body = mailtext1;

                    // Auth is true only when User is not empty, so credentials are set just in
                    // that case.
                    if (Auth)
                    {
                        smtp.Credentials = new System.Net.NetworkCredential(User1, KW1);
                        smtp.EnableSsl = true;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }

                    smtp.Send(msg);

                    // Runs only if Send returned, so the box confirms a message the server
                    // accepted.
                    MessageBox.Show("Testmail wurde an " + EmpfaengerAdresse1 + " versandt!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                catch (SmtpFailedRecipientException err)
                {
                    // Failure branches write to the transfer error log, show an error box, log
                    // "FEHLER" with the entered values and return.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");

                    if (Aufruf == "/I")
                    {
                        string nachricht = err.Message.ToString();
                        MessageBox.Show(nachricht, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Ergebnis = "FEHLER";
                        // The log uses the MailServer and User parameters as passed; User is ""
                        // when no login was used.
                        Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse1 + ", " + EmpfaengerAdresse1 + ", " + MailServer + ", " + User + ", " + Ergebnis;

                        MailtestProtokollEintrag_erstellen(Protokolleintrag);
                        // Returning skips the final "OK" log line.
                        return;

                    }

                }

                catch (SmtpException err)
                {
                    // Covers server, connection and login failures that are not tied to one
                    // recipient.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse1 + ", " + EmpfaengerAdresse1 + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;
                }

                catch (ArgumentException err)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    // This text asks about incomplete input, because every value here is typed in
                    // by the caller.
                    NetzwerkFehlerprotokollEintrag_erstellen("Unvollständige oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Unvollständige oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse1 + ", " + EmpfaengerAdresse1 + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }

                catch (FormatException err)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse1 + ", " + EmpfaengerAdresse1 + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }

                catch (Exception err)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Ergebnis = "FEHLER";

                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse1 + ", " + EmpfaengerAdresse1 + ", " + MailServer + ", " + User + ", " + Ergebnis;

                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;

                }
                finally
                {
                    msg.Dispose();
                    smtp.Dispose();
                }
                // Reached only after a send that threw nothing, so this line always records "OK".
                // No popup follows, since the message box above already confirmed the send.
                Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + AbsenderAdresse1 + ", " + EmpfaengerAdresse1 + ", " + MailServer + ", " + User + ", " + Ergebnis;

                MailtestProtokollEintrag_erstellen(Protokolleintrag);

              
                #endregion

            }
        }

        #endregion

        }
}
