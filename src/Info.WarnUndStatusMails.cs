/*
 * Builds and sends notification mails with System.Net.Mail. Every method reads the sender, up to
 * three recipient addresses, the SMTP host and optional login data from fixed positions of the
 * INI_Werte string array, fills one MailMessage, picks recipients from the severity string
 * MailStufe ("Normal", "Wichtig", "Heiß") and calls SmtpClient.Send once. The two
 * Warn_Mail_versenden overloads use the array as passed and add every recipient the severity asks
 * for. Shutdown_StatusMail_versenden and the Status_Mail_versenden overloads first pass the array
 * through Ini.INI_einlesen, append a timestamp to the body, and skip extra recipients that are
 * empty or "---". No exception leaves a send step: failures become log entries, and when Aufruf is
 * "/I" a message box reports the error, or after success a popup names the recipients.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net;

namespace ServerUeberwachungLight
{

    partial class Info
    {

#pragma warning disable CS0168 // Variable wird deklariert, aber niemals verwendet

        /// <summary>
        /// Sends a warning mail without attachment and returns nothing. Subject and body are used
        /// unchanged, with no timestamp, and the settings array is not re-read, so the caller must
        /// pass it already filled. Every exception raised while building or sending the message
        /// ends in one of the handlers below, so the caller cannot tell a sent mail from a failed
        /// one.
        /// </summary>
        public void Warn_Mail_versenden(string WarnMailSubject, string WarnMailText, string[] INI_Werte, string Aufruf, string MailStufe)
        {

            #region Stammdaten
            // These reads happen before the try block. An array too short for the highest index
            // read here therefore raises IndexOutOfRangeException to the caller instead of being
            // logged.
            String StationName = INI_Werte[4];
            String Unit = INI_Werte[7];
            String AbsenderEmail = INI_Werte[3103];
            String Empfaenger1Email = INI_Werte[3166];
            String Empfaenger2Email = INI_Werte[3169];
            String Empfaenger3Email = INI_Werte[3172];
            String SMTPServer = INI_Werte[3106];

            bool NetzwerkAuth = false;
            String NetzwerkAuthUser = ""; String NetzwerkAuthPassword = "";
            // Login data is taken only when the flag entry is exactly "J", compared
            // case-sensitively. Any other value, including "j" or an empty string, leaves
            // NetzwerkAuth false and the user and password strings empty.
            if (INI_Werte[3109] == "J")
            {
                NetzwerkAuth = true;  //  U.U. nicht "auth="login" und auch kein Benutzername/Passwort (z.B. Provider vodafone) 
                NetzwerkAuthUser = INI_Werte[3112];
                NetzwerkAuthPassword = INI_Werte[3115];
            }
            #endregion

            bool AllesGut = true;
            if (AllesGut == true)
            {
                // A new message and client are created on every call, so nothing carries over
                // between mails. Send is the call that actually contacts the host named here, and
                // connection problems surface from it inside the try.
                MailMessage msg = new MailMessage();
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(SMTPServer);

                try
                {

                    // The display name joins station and unit: StationName "S1" and Unit "U2" give
                    // "S1 an U2". An empty or malformed sender address makes the MailAddress
                    // constructor throw, which the ArgumentException or FormatException handler
                    // below catches.
                    msg.From = new MailAddress(AbsenderEmail, StationName + " an " + Unit);
                    msg.Subject = WarnMailSubject;
                    msg.Body = WarnMailText;
                    //-----------------------------------------------------
                    if (NetzwerkAuth == true)
                    {
                        // Credentials are set only when login is switched on. Otherwise
                        // Credentials stays unset and the server is contacted without a login.
                        client.Credentials = new System.Net.NetworkCredential(NetzwerkAuthUser, NetzwerkAuthPassword); //  Anmeldung am SMTP-Server
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    //-----------------------------------------------------
                    switch (MailStufe)
                    {
                        // "Normal" adds recipient 1, "Wichtig" recipients 1 and 2, and "Heiß" all
                        // three; recipients 2 and 3 are left out when they hold "" or "---", as in
                        // the status mails. An empty recipient 1 makes To.Add throw
                        // ArgumentException and nothing is sent. Any other MailStufe string adds nobody, and Send then fails with
                        // InvalidOperationException because the message has no recipient; the
                        // general handler logs that.
                        case "Normal":
                            msg.To.Add(Empfaenger1Email);
                            break;
                        
                        case "Wichtig":
                            msg.To.Add(Empfaenger1Email);
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            break;
                       
                        case "Heiß":
                            msg.To.Add(Empfaenger1Email);
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            if (Empfaenger3Email != "---" && Empfaenger3Email != "") msg.To.Add(Empfaenger3Email);
                            break;
                    }
                    //-----------------------------------------------------
                    client.Send(msg); // Mail versenden
                }
                catch (System.Net.Mail.SmtpFailedRecipientException Ex)
                {
                    // SmtpFailedRecipientException derives from SmtpException, so this handler
                    // must stay ahead of the SmtpException one, or it would never be reached. The
                    // log detail is a fixed text and does not include the subject.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    if (Aufruf == "/I") MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Net.Mail.SmtpException SMTPEx)
                {
                    // Server and transport errors from Send are only logged here. No message box
                    // is shown, even in interactive mode.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                }
                catch (System.ArgumentException ArgEx)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    // Reached when an address is empty, either in MailAddress or in To.Add. In
                    // interactive mode the box names missing or wrong settings as the likely
                    // cause.
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.FormatException FormatEx)
                {
                    // FormatException does not derive from ArgumentException, so it needs its own
                    // handler. It catches addresses that are present but not well-formed.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    if (Aufruf == "/I") MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Exception Ex)
                {
                    // Catch-all for everything not matched above, for example the
                    // InvalidOperationException from Send when MailStufe matched no case. Nothing
                    // is rethrown.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    if (Aufruf == "/I") MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    msg.Dispose();
                    client.Dispose();
                }
            }
        }

        /// <summary>
        /// Same flow as the overload above, with one file attached when Anhang is not empty. The
        /// path is not checked for existence first: a missing or unreadable file makes the
        /// Attachment constructor throw, and the whole mail is dropped, not just the attachment.
        /// </summary>
        public void Warn_Mail_versenden(string WarnMailSubject, string WarnMailText, string[] INI_Werte, string Aufruf, string Anhang, string MailStufe)
        {

            #region Stammdaten
            // The same fixed indexes as in every other method in this class. These reads also run
            // before the try block, so the handlers below do not cover them.
            String StationName = INI_Werte[4];
            String Unit = INI_Werte[7];
            String AbsenderEmail = INI_Werte[3103];
            String Empfaenger1Email = INI_Werte[3166];
            String Empfaenger2Email = INI_Werte[3169];
            String Empfaenger3Email = INI_Werte[3172];
            String SMTPServer = INI_Werte[3106];

            bool NetzwerkAuth = false;
            String NetzwerkAuthUser = ""; String NetzwerkAuthPassword = "";
            if (INI_Werte[3109] == "J")
            {
                NetzwerkAuth = true;  //  U.U. nicht "auth="login" und auch kein Benutzername/Passwort (z.B. Provider vodafone) 
                NetzwerkAuthUser = INI_Werte[3112];
                NetzwerkAuthPassword = INI_Werte[3115];
            }
            #endregion

            bool AllesGut = true;
            if (AllesGut == true)
            {
                MailMessage msg = new MailMessage();
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(SMTPServer);

                try
                {

                    // Sender, subject and body are set before the attachment. An exception from
                    // Attachment therefore leaves a half-filled message that is simply discarded.
                    msg.From = new MailAddress(AbsenderEmail, StationName + " an " + Unit);
                    msg.Subject = WarnMailSubject;
                    msg.Body = WarnMailText;
                    // Only the empty string skips the attachment. Any other value, including null,
                    // goes to the Attachment constructor.
                    if (Anhang != "") msg.Attachments.Add(new Attachment(Anhang));
                    //-----------------------------------------------------
                    if (NetzwerkAuth == true)
                    {
                        client.Credentials = new System.Net.NetworkCredential(NetzwerkAuthUser, NetzwerkAuthPassword); //  Anmeldung am SMTP-Server
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    //-----------------------------------------------------
                    switch (MailStufe)
                    {
                        // The recipient rules are the same as in the first overload; an unknown
                        // severity leaves the recipient list empty.
                        case "Normal":
                            msg.To.Add(Empfaenger1Email);
                            break;
                        
                        case "Wichtig":
                            msg.To.Add(Empfaenger1Email);
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            break;
                        
                        case "Heiß":
                            msg.To.Add(Empfaenger1Email);
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            if (Empfaenger3Email != "---" && Empfaenger3Email != "") msg.To.Add(Empfaenger3Email);
                            break;
                    }
                    // One Send call delivers to every address in To. A rejection of one or more
                    // recipients arrives as SmtpFailedRecipientException, or its derived
                    // multi-recipient form, and the first handler catches both.
                    client.Send(msg); // Mail versenden
                }
                catch (System.Net.Mail.SmtpFailedRecipientException Ex)
                {
                    // The log text is fixed, and the interactive box shows a generic message
                    // rather than the exception text.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    if (Aufruf == "/I") MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Net.Mail.SmtpException SMTPEx)
                {
                    // Only logged; this overload shows no box for general SMTP errors either.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                }
                catch (System.ArgumentException ArgEx)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    // Also reached when Anhang is null, because Attachment rejects a null path
                    // with ArgumentNullException, which derives from ArgumentException.
                    if (Aufruf == "/I") MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.FormatException FormatEx)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    if (Aufruf == "/I") MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Exception Ex)
                {
                    // A missing attachment file, or one that cannot be read, ends here together
                    // with anything else not matched above.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Warnmail konnte nicht versandt werden");
                    if (Aufruf == "/I") MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    client.Dispose();
                }
            }
        }
        /// <summary>
        /// Sends a status mail with at most one attachment; its body follows the same steps as the
        /// first Status_Mail_versenden overload. Unlike the warning methods, it re-reads the
        /// settings and appends a timestamp. It always addresses recipient 1, skips blank or "---"
        /// extra recipients and a missing attachment file, and logs the subject instead of a fixed
        /// text. In interactive mode it confirms a successful send with a popup.
        /// </summary>
        public void Shutdown_StatusMail_versenden(string MailSubject, string MailText, string Anhang, string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIEinlesen = new Ini();
            // INI_Werte is passed by ref, so INI_einlesen may replace the array as well as change
            // its contents. Every index below is read only after this call, and the caller's
            // variable refers to the same result afterwards.
            INIEinlesen.INI_einlesen(ref INI_Werte);

            #region Stammdaten
            String StationName = INI_Werte[4];
            String Unit = INI_Werte[7];
            String AbsenderEmail = INI_Werte[3103];
            String Empfaenger1Email = INI_Werte[3166];
            String Empfaenger2Email = INI_Werte[3169];
            String Empfaenger3Email = INI_Werte[3172];
            String SMTPServer = INI_Werte[3106];

            bool NetzwerkAuth = false;
            String NetzwerkAuthUser = ""; String NetzwerkAuthPassword = "";
            if (INI_Werte[3109] == "J")
            {
                NetzwerkAuth = true;  //  U.U. nicht "auth="login" und auch kein Benutzername/Passwort (z.B. Provider vodafone) 
                NetzwerkAuthUser = INI_Werte[3112];
                NetzwerkAuthPassword = INI_Werte[3115];
            }
            #endregion


            aktuelleZeit();
            // The body is MailText, an empty line, then "Testzeitpunkt: " with AktDate and AktZeit
            // joined by " / " and followed by " Uhr". AktDate and AktZeit are class members, read
            // right after aktuelleZeit() has run.
            string MailTemp = MailText + "\n\nTestzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
            bool AllesGut = true;
            if (AllesGut == true)
            {
                MailMessage msg = new MailMessage();
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(SMTPServer);

                try
                {
                    msg.From = new MailAddress(AbsenderEmail, StationName + " an " + Unit);
                    // Recipient 1 is added unconditionally, before any severity check, so every
                    // status mail goes to it. If that address is empty, ArgumentException stops
                    // the send.
                    msg.To.Add(Empfaenger1Email);
                    msg.Subject = MailSubject;
                    msg.Body = MailTemp;
                    // When the path is empty or the file does not exist, the attachment is left
                    // out silently and the mail still goes out. The short-circuit && skips
                    // File.Exists for an empty path.
                    if (Anhang != "" && File.Exists(Anhang)) msg.Attachments.Add(new Attachment(Anhang));
                    //-----------------------------------------------------
                    if (NetzwerkAuth == true)
                    {
                        client.Credentials = new System.Net.NetworkCredential(NetzwerkAuthUser, NetzwerkAuthPassword); //  Anmeldung am SMTP-Server
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    //-----------------------------------------------------
                    switch (MailStufe)
                    {
                        // Severity only adds extra recipients here. "Normal" adds none, "Wichtig"
                        // adds recipient 2, and "Heiß" adds recipients 2 and 3, each only if its
                        // entry is neither empty nor the "---" placeholder. An unknown severity
                        // behaves like "Normal".
                        case "Normal":
                            break;
                        case "Wichtig":
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            break;
                        case "Heiß":
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            if (Empfaenger3Email != "---" && Empfaenger3Email != "") msg.To.Add(Empfaenger3Email);
                            break;
                    }
                    // When Send returns normally, control falls past the handlers to the
                    // confirmation block. Every handler ends with return, so the popup appears
                    // only after a successful send.
                    client.Send(msg); //  Mail versenden
                }
                catch (System.Net.Mail.SmtpFailedRecipientException smtpex)
                {
                    // The subject becomes the log detail, so the entry shows which status mail
                    // failed. In interactive mode the box shows the exception's own message
                    // instead of a fixed text.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    #region M_FehlerMail
                    if (Aufruf == "/I") MessageBox.Show(smtpex.Message.ToString(), "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);  //  Debug
                    #endregion
                    return;
                }
                catch (System.Net.Mail.SmtpException ex)
                {
                    // In interactive mode, general SMTP errors here do show a box, unlike in the
                    // warning methods.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.ArgumentException aex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // Settings errors are recorded twice: in the transmission log with the
                    // subject, and in the network error log with a hint at missing or wrong
                    // settings.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.FormatException formex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // A malformed address is also written to the network error log under a
                    // network-problem text, in addition to the transmission entry.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.Exception exc)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // The catch-all writes its own "Netzwerkproblem 3" text, which tells it apart
                    // from the FormatException entry in the network log.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    client.Dispose();
                }
                // The confirmation text is built only in interactive mode; other modes end
                // silently after a successful send.
                string Empfaengerliste = "";
                if (Aufruf == "/I")
                {
                    // The popup list is rebuilt from the settings rather than from msg.To, and
                    // only empty strings are left out. With recipient 1 "a@x", recipient 2 "b@x"
                    // and "Wichtig", it reads "a@x u. b@x". A "---" entry, which got no mail, is
                    // still listed as it stands. An unknown severity leaves the list empty.
                    switch (MailStufe)
                    {
                        case "Normal":
                            Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Wichtig":
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Heiß":
                            // With recipient 2 empty and recipient 3 "c@x", "Heiß" yields "a@x u.
                            // c@x". With both empty, it yields "a@x" alone.
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            if (Empfaenger3Email != "") Empfaengerliste = Empfaengerliste + " u. " + Empfaenger3Email;
                            break;
                    }

					// The popup is shown through a new Info instance rather than the current one.
					Info Inf = new Info();
                    PopUp P = new PopUp();
                    {
                        PopUp P2 = new PopUp();
                        // With the list from above, the message reads "Mail an a@x u. b@x wurde
                        // versandt!". It goes to PopUp_anzeigen together with the fresh PopUp
                        // object P2 and the value 5.
                        Inf.PopUp_anzeigen(P2, "Mail an " + Empfaengerliste + " wurde versandt!", 5);
                    }
                }
            }
        }

        /// <summary>
        /// Status mail with at most one attachment; the steps are the same as in
        /// Shutdown_StatusMail_versenden. The settings are refreshed, the body is stamped, and the
        /// mail goes to recipient 1 plus extras chosen by severity. Failures are logged with the
        /// subject, and interactive runs get a confirmation. The overloads share no helper, so a
        /// change to the mail logic has to be made in each of them.
        /// </summary>
        public void Status_Mail_versenden(string MailSubject, string MailText, string Anhang, string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIEinlesen = new Ini();
            // The array is re-read before any index below is used, and the ref argument lets
            // INI_einlesen hand back a different array.
            INIEinlesen.INI_einlesen(ref INI_Werte);

            #region Stammdaten
            String StationName = INI_Werte[4];
            String Unit = INI_Werte[7];
            String AbsenderEmail = INI_Werte[3103];
            String Empfaenger1Email = INI_Werte[3166];
            String Empfaenger2Email = INI_Werte[3169];
            String Empfaenger3Email = INI_Werte[3172];
            String SMTPServer = INI_Werte[3106];

            bool NetzwerkAuth = false;
            String NetzwerkAuthUser = ""; String NetzwerkAuthPassword = "";
            if (INI_Werte[3109] == "J")
            {
                NetzwerkAuth = true;  //  U.U. nicht "auth="login" und auch kein Benutzername/Passwort (z.B. Provider vodafone) 
                NetzwerkAuthUser = INI_Werte[3112];
                NetzwerkAuthPassword = INI_Werte[3115];
            }
            #endregion


            aktuelleZeit();
            // The timestamp suffix is built exactly as in Shutdown_StatusMail_versenden, so both
            // mail types end with the same "Testzeitpunkt" line.
            string MailTemp = MailText + "\n\nTestzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
            bool AllesGut = true;
            if (AllesGut == true)
            {
                MailMessage msg = new MailMessage();
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(SMTPServer);

                try
                {
                    msg.From = new MailAddress(AbsenderEmail, StationName + " an " + Unit);
                    // Recipient 1 goes into To before subject and body are set, so an empty
                    // address stops building the message right here.
                    msg.To.Add(Empfaenger1Email);
                    msg.Subject = MailSubject;
                    msg.Body = MailTemp;
                    // A missing file is skipped rather than reported, so the receiver gets the
                    // text even when the attachment was never created.
                    if (Anhang != "" && File.Exists(Anhang)) msg.Attachments.Add(new Attachment(Anhang));
                    //-----------------------------------------------------
                    if (NetzwerkAuth == true)
                    {
                        client.Credentials = new System.Net.NetworkCredential(NetzwerkAuthUser, NetzwerkAuthPassword); //  Anmeldung am SMTP-Server
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    //-----------------------------------------------------
                    switch (MailStufe)
                    {
                        // The severity table is the same as in Shutdown_StatusMail_versenden; an
                        // unrecognised value sends to recipient 1 only.
                        case "Normal":
                            break;
                        case "Wichtig":
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            break;
                        case "Heiß":
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            if (Empfaenger3Email != "---" && Empfaenger3Email != "") msg.To.Add(Empfaenger3Email);
                            break;
                    }
                    client.Send(msg); //  Mail versenden
                }
                catch (System.Net.Mail.SmtpFailedRecipientException smtpex)
                {
                    // A rejected recipient is logged with the subject, and in interactive mode the
                    // exception text is shown before returning.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    #region M_FehlerMail
                    if (Aufruf == "/I") MessageBox.Show(smtpex.Message.ToString(), "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);  //  Debug
                    #endregion
                    return;
                }
                catch (System.Net.Mail.SmtpException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.ArgumentException aex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // The ArgumentException path also covers a null attachment path or an empty
                    // recipient 1, and it writes both log entries.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.FormatException formex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.Exception exc)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // The catch-all logs the same "Netzwerkproblem 3" text as in the other status
                    // methods, so the log cannot tell which status method failed.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    client.Dispose();
                }
                // The confirmation runs only after Send returned normally, because each handler
                // above ends with return.
                string Empfaengerliste = "";
                if (Aufruf == "/I")
                {
                    switch (MailStufe)
                    {
                        case "Normal":
                            Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Wichtig":
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Heiß":
                            // Trace for "Heiß": recipient 2 "b@x" and recipient 3 "c@x" give "a@x
                            // u. b@x u. c@x".
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            if (Empfaenger3Email != "") Empfaengerliste = Empfaengerliste + " u. " + Empfaenger3Email;
                            break;
                    }

                    Info Inf = new Info();
                    PopUp P = new PopUp();
                    {
                        PopUp P2 = new PopUp();
                        // The popup text names the configured addresses, not the addresses the
                        // server confirmed.
                        Inf.PopUp_anzeigen(P2, "Mail an " + Empfaengerliste + " wurde versandt!", 5);
                    }
                }
            }
        }

        /// <summary>
        /// Status mail with up to two attachments. Each is included only if its path is non-empty
        /// and the file exists, so either, both or none may be sent. Its recipient-rejection
        /// handler works differently from the other overloads. In interactive mode it shows the
        /// exception text and returns without logging. Otherwise it logs, then continues past the
        /// catch, where the "/I" test skips the confirmation.
        /// </summary>
        public void Status_Mail_versenden(string MailSubject, string MailText, string Anhang1, string Anhang2, string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIEinlesen = new Ini();
            // Both attachment paths are passed in by the caller; only the settings array is
            // refreshed here.
            INIEinlesen.INI_einlesen(ref INI_Werte);

            #region Stammdaten
            String StationName = INI_Werte[4];
            String Unit = INI_Werte[7];
            String AbsenderEmail = INI_Werte[3103];
            String Empfaenger1Email = INI_Werte[3166];
            String Empfaenger2Email = INI_Werte[3169];
            String Empfaenger3Email = INI_Werte[3172];
            String SMTPServer = INI_Werte[3106];

            bool NetzwerkAuth = false;
            String NetzwerkAuthUser = ""; String NetzwerkAuthPassword = "";
            if (INI_Werte[3109] == "J")
            {
                NetzwerkAuth = true;  //  U.U. nicht "auth="login" und auch kein Benutzername/Passwort (z.B. Provider vodafone) 
                NetzwerkAuthUser = INI_Werte[3112];
                NetzwerkAuthPassword = INI_Werte[3115];
            }
            #endregion


            aktuelleZeit();
            // The same timestamp suffix as in the other status overloads.
            string MailTemp = MailText + "\n\nTestzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
            bool AllesGut = true;
            if (AllesGut == true)
            {
                MailMessage msg = new MailMessage();
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(SMTPServer);

                try
                {
                    msg.From = new MailAddress(AbsenderEmail, StationName + " an " + Unit);
                    msg.To.Add(Empfaenger1Email);
                    msg.Subject = MailSubject;
                    msg.Body = MailTemp;
                    // The two attachments are checked independently: a missing first file does not
                    // stop the second, and their order in the mail follows the argument order.
                    if (Anhang1 != "" && File.Exists(Anhang1)) msg.Attachments.Add(new Attachment(Anhang1));
                    if (Anhang2 != "" && File.Exists(Anhang2)) msg.Attachments.Add(new Attachment(Anhang2));
                    //-----------------------------------------------------
                    if (NetzwerkAuth == true)
                    {
                        client.Credentials = new System.Net.NetworkCredential(NetzwerkAuthUser, NetzwerkAuthPassword); //  Anmeldung am SMTP-Server
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    //-----------------------------------------------------
                    switch (MailStufe)
                    {
                        case "Normal":
                            break;
                        case "Wichtig":
                            // Recipient 2 is added only for "Wichtig" and "Heiß", and only when it
                            // is neither empty nor "---".
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            break;
                        case "Heiß":
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            if (Empfaenger3Email != "---" && Empfaenger3Email != "") msg.To.Add(Empfaenger3Email);
                            break;
                    }
                    client.Send(msg); //  Mail versenden
                }
                catch (System.Net.Mail.SmtpFailedRecipientException smtpex)
                {
                    // In interactive mode this handler returns right after the box and writes no
                    // log entry. Only non-interactive runs reach the logging call below the box.
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show(smtpex.Message.ToString(), "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);  //  Debug
                        return;
                    }
                    //-----------------------------------------------------
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                }
                catch (System.Net.Mail.SmtpException ex)
                {
                    // From here on, the handlers match the single-attachment overload: log with
                    // the subject, box when interactive, then return.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.ArgumentException aex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // The second log entry goes to the network error log with the settings hint.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.FormatException formex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.Exception exc)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    client.Dispose();
                }
                // Non-interactive runs also reach this point after a recipient rejection, because
                // that handler does not return for them. The "/I" test below then ends the method
                // without a popup.
                string Empfaengerliste = "";
                if (Aufruf == "/I")
                {
                    switch (MailStufe)
                    {
                        case "Normal":
                            Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Wichtig":
                            // Only empty strings are skipped when building the list; "---" is
                            // listed as it stands.
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Heiß":
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            if (Empfaenger3Email != "") Empfaengerliste = Empfaengerliste + " u. " + Empfaenger3Email;
                            break;
                    }

                    Info Inf = new Info();
                    PopUp P = new PopUp();
                    {
                        PopUp P2 = new PopUp();
                        // The confirmation text is built exactly as in the other status overloads.
                        Inf.PopUp_anzeigen(P2, "Mail an " + Empfaengerliste + " wurde versandt!", 5);
                    }
                }
            }
        }
        /// <summary>
        /// Status mail with up to three attachments; otherwise the same as the one-attachment
        /// overload. For a rejected recipient, it also logs first and then shows the exception text
        /// in interactive mode.
        /// </summary>
        public void Status_Mail_versenden(string MailSubject, string MailText, string Anhang1, string Anhang2, string Anhang3, string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIEinlesen = new Ini();
            // The settings array is refreshed before the fixed indexes below are read, as in every
            // status overload.
            INIEinlesen.INI_einlesen(ref INI_Werte);

            #region Stammdaten
            String StationName = INI_Werte[4];
            String Unit = INI_Werte[7];
            String AbsenderEmail = INI_Werte[3103];
            String Empfaenger1Email = INI_Werte[3166];
            String Empfaenger2Email = INI_Werte[3169];
            String Empfaenger3Email = INI_Werte[3172];
            String SMTPServer = INI_Werte[3106];

            bool NetzwerkAuth = false;
            String NetzwerkAuthUser = ""; String NetzwerkAuthPassword = "";
            if (INI_Werte[3109] == "J")
            {
                NetzwerkAuth = true;  //  U.U. nicht "auth="login" und auch kein Benutzername/Passwort (z.B. Provider vodafone) 
                NetzwerkAuthUser = INI_Werte[3112];
                NetzwerkAuthPassword = INI_Werte[3115];
            }
            #endregion


            aktuelleZeit();
            // The timestamp suffix is the same as above.
            string MailTemp = MailText + "\n\nTestzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
            bool AllesGut = true;
            if (AllesGut == true)
            {
                MailMessage msg = new MailMessage();
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(SMTPServer);

                try
                {
                    msg.From = new MailAddress(AbsenderEmail, StationName + " an " + Unit);
                    msg.To.Add(Empfaenger1Email);
                    msg.Subject = MailSubject;
                    msg.Body = MailTemp;
                    // Each of the three paths is tested on its own with the short-circuit && of an
                    // empty check and File.Exists. With Anhang1 "", Anhang2 existing and Anhang3
                    // missing, exactly one file is attached.
                    if (Anhang1 != "" && File.Exists(Anhang1)) msg.Attachments.Add(new Attachment(Anhang1));
                    if (Anhang2 != "" && File.Exists(Anhang2)) msg.Attachments.Add(new Attachment(Anhang2));
                    if (Anhang3 != "" && File.Exists(Anhang3)) msg.Attachments.Add(new Attachment(Anhang3));
                    //-----------------------------------------------------
                    if (NetzwerkAuth == true)
                    {
                        client.Credentials = new System.Net.NetworkCredential(NetzwerkAuthUser, NetzwerkAuthPassword); //  Anmeldung am SMTP-Server
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    //-----------------------------------------------------
                    switch (MailStufe)
                    {
                        // "Normal" adds no one beyond recipient 1, which was already added above.
                        case "Normal":
                            break;
                        case "Wichtig":
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            break;
                        case "Heiß":
                            // For "Heiß", recipients 2 and 3 are filtered separately, so a blank
                            // recipient 2 does not stop recipient 3.
                            if (Empfaenger2Email != "---" && Empfaenger2Email != "") msg.To.Add(Empfaenger2Email);
                            if (Empfaenger3Email != "---" && Empfaenger3Email != "") msg.To.Add(Empfaenger3Email);
                            break;
                    }
                    client.Send(msg); //  Mail versenden
                }
                catch (System.Net.Mail.SmtpFailedRecipientException smtpex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // The exception text is shown only in interactive mode; the log entry was
                    // already written one line earlier.
                    if (Aufruf == "/I") MessageBox.Show(smtpex.Message.ToString(), "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);  //  Debug
                    //-----------------------------------------------------
                    return;
                }
                catch (System.Net.Mail.SmtpException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.ArgumentException aex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // A missing or malformed setting is written to both logs, as in the other
                    // status overloads.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.FormatException formex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.Exception exc)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // Anything not caught above, including errors from attachment handling, is
                    // logged here under the "Netzwerkproblem 3" text.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (Aufruf == "/I") MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    client.Dispose();
                }
                string Empfaengerliste = "";
                // The summary is built only for interactive runs, after a send that raised no
                // exception.
                if (Aufruf == "/I")
                {
                    switch (MailStufe)
                    {
                        case "Normal":
                            Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Wichtig":
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            break;
                        case "Heiß":
                            if (Empfaenger2Email != "") Empfaengerliste = Empfaenger1Email + " u. " + Empfaenger2Email; else Empfaengerliste = Empfaenger1Email;
                            // The third address is appended to whatever the line above produced,
                            // so a blank recipient 2 yields "a@x u. c@x".
                            if (Empfaenger3Email != "") Empfaengerliste = Empfaengerliste + " u. " + Empfaenger3Email;
                            break;
                    }

                    Info Inf = new Info();
                    PopUp P = new PopUp();
                    {
                        PopUp P2 = new PopUp();
                        // The popup text repeats the format of the other overloads: "Mail an "
                        // followed by the list and " wurde versandt!".
                        Inf.PopUp_anzeigen(P2, "Mail an " + Empfaengerliste + " wurde versandt!", 5);
                    }
                }
            }
        }
    }

}
