/*
 * Builds and sends status e-mails over SMTP, samples processor and free-memory performance
 * counters, and wraps basic registry reads, writes and deletions. Each mail method passes the
 * shared INI_Werte array by ref to Ini.INI_einlesen, reads sender, recipients, server and login
 * data from fixed slots, and appends the test time to the body. It then attaches any existing
 * files, widens the recipient list according to MailStufe and calls SmtpClient.Send. Failures are
 * always written through UebermittlungsfehlerProtokollEintrag_erstellen, and most also through
 * NetzwerkFehlerprotokollEintrag_erstellen; message boxes and a confirmation popup appear only
 * when Aufruf is "/I". The counter helpers keep their PerformanceCounter objects in static fields
 * that the Initialisiere methods must set before the Get methods run, and RegistryUtils maps the
 * RegistryRootKeys enum onto the Registry root keys.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.Management;
using System.IO;

using System.Net.NetworkInformation;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;

namespace ServerUeberwachungLight
{
    partial class Info
    {
        /// <summary>
        /// Sends a status mail with up to four optional attachments. The recipients grow with
        /// MailStufe: "Normal" reaches only the first configured address, "Wichtig" adds the second
        /// and "Heiß" adds the third, each extra address only when it is neither empty nor "---".
        /// Exceptions from building or sending the message are caught and logged here and never
        /// reach the caller. With Aufruf "/I" the user also sees a message box on failure or a
        /// popup naming the recipients on success.
        /// </summary>
        public void Status_Mail_versenden(string MailSubject, string MailText, string Anhang1, string Anhang2, string Anhang3, string Anhang4,
                                          string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIclass = new Ini();
            // INI_Werte is passed by ref, so the slots read below hold whatever INI_einlesen
            // leaves in the array, not necessarily what the caller handed in.
            INIclass.INI_einlesen(ref INI_Werte);

            // Every setting comes from a fixed position in INI_Werte; this code runs before the
            // try block, so an array too short for the highest slot throws
            // IndexOutOfRangeException straight to the caller.
            string SystemName = INI_Werte[4];
            string SystemStandort = INI_Werte[7];
            string MAdressAbs = INI_Werte[3103];
            string MAdress1Empf = INI_Werte[3166];
            string MAdress2Empf = INI_Werte[3169];
            string MAdress3Empf = INI_Werte[3172];
            string MSMTPserver = INI_Werte[3106];

            bool AuthNoetig = false;
            string AuthUser = "";
            string AuthPasswort = "";

            // Authentication is switched on only by the exact string "J"; any other value,
            // including lower-case "j" or an empty slot, leaves the credentials unset and the mail
            // goes out without login.
            if (INI_Werte[3109] == "J")
            {
                AuthNoetig = true;
                AuthUser = INI_Werte[3112];
                AuthPasswort = INI_Werte[3115];
            }

            // Testzeit und Datum erfassen
            aktuelleZeit();

            // Mailtext mit aktueller Zeit ausbauen
            MailText = MailText + "\n\n" + "Testzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
            // Two line breaks separate the caller's text from the added line, so a body "CPU hoch"
            // becomes "CPU hoch", a blank line, then "Testzeitpunkt: <AktDate> / <AktZeit> Uhr".

            // Statusmail versenden!
            bool fehlerart1 = true;
            // fehlerart1 is set to true just above, so this block always runs.
            if (fehlerart1)
            {
                System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
                // Each call builds its own MailMessage and SmtpClient; nothing about the
                // connection is kept between calls.
                System.Net.Mail.SmtpClient SC = new System.Net.Mail.SmtpClient(MSMTPserver);
                // The catch clauses run from specific to general: SmtpFailedRecipientException
                // derives from SmtpException, so it must stand first to be reached at all, and
                // anything unmatched falls to the final Exception handler.
                try
                {
                    // The display name joins SystemName and SystemStandort with " an "; an empty sender address
                    // makes MailAddress throw ArgumentException and an unparsable one
                    // FormatException, both handled below.
                    msg.From = new System.Net.Mail.MailAddress(MAdressAbs, SystemName + " an " + SystemStandort);
                    msg.To.Add(MAdress1Empf);
                    msg.Subject = MailSubject;
                    msg.Body = MailText;

                    // Anhang1 anfügen !
                    if (Anhang1 != "" && File.Exists(Anhang1)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang1)); }
                    // A file is attached only when its path is non-empty and File.Exists finds it;
                    // a null path passes the first test, but File.Exists returns false for null,
                    // so missing files are skipped without any log entry.
                    if (Anhang2 != "" && File.Exists(Anhang2)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang2)); }
                    if (Anhang3 != "" && File.Exists(Anhang3)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang3)); }
                    if (Anhang4 != "" && File.Exists(Anhang4)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang4)); }

                    // Credentials are set on the client only when the flag slot held "J";
                    // otherwise the client sends without a login.
                    if (AuthNoetig)
                    {
                        SC.Credentials = new System.Net.NetworkCredential(AuthUser, AuthPasswort);
                        SC.EnableSsl = true;
                        // Network is also the SmtpClient default delivery method, so sends without
                        // a login go over the network too.
                        SC.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    }

                    // Example: with MailStufe "Wichtig" and the second address set to "---", To
                    // holds only the first address; with "Heiß", the second empty and the third
                    // set, To holds the first and the third.
                    if ((MailStufe == "Wichtig" || MailStufe == "Heiß") && MAdress2Empf != "---" && MAdress2Empf != "") { msg.To.Add(MAdress2Empf); }
                    if (MailStufe == "Heiß" && MAdress3Empf != "---" && MAdress3Empf != "") { msg.To.Add(MAdress3Empf); }

                    // Send runs only after every recipient has been added; an exception in any
                    // step above skips it, so a partly built message is never sent.
                    SC.Send(msg);
                }
                catch (SmtpFailedRecipientException FehlerException01)
                {
                    // mindestens ein Empfänger konnte nicht richtig angesprochen werden oder Server nicht erreichbar
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    // Only this handler returns inside the "/I" check; in other modes control
                    // passes the try statement, and since the display block also needs "/I", the
                    // method ends without a popup.
                    if (Aufruf == "/I")
                    {
                        string error = FehlerException01.Message.ToString();
                        MessageBox.Show(error, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                catch (SmtpException)
                {
                    // kein gültiger SMTP-Server verfügbar oder SMTP-Server wurde nicht angegeben
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    // This handler writes only the transfer log entry above and no network log
                    // entry, then returns in every mode.
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (ArgumentException)
                {
                    // keine Empfänger angegeben ODER kein Sender angegeben ODER keine oder falsche Server-Angaben gemacht worden
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // ArgumentException here also catches ArgumentNullException and
                    // ArgumentOutOfRangeException, since both derive from it.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (FormatException)
                {
                    // z.B. falscher SMTP-Server eingetragen !
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // MailAddress and To.Add throw FormatException for an address string they
                    // cannot parse, whether it is the sender or a recipient.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (Exception)
                {
                    // diverse andere Fehler sind beim Mailversand aufgetreten...
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // Everything not matched above ends here, for example the
                    // InvalidOperationException that SmtpClient.Send throws when no host is set.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    SC.Dispose();
                }

                // Anzeige für Empfängeranzahl usw...
                string Empfaenger = "";
                // Reached after a successful Send, or after a recipient failure outside "/I" mode;
                // the recipient summary and popup are built only for "/I".
                if (Aufruf == "/I")
                {
                    // A MailStufe that matches no case leaves Empfaenger empty, so the popup then
                    // reads "Mail an  wurde versandt!".
                    switch (MailStufe)
                    {
                        case "Normal":

                            Empfaenger = MAdress1Empf;
                            break;

                        case "Wichtig":

                            if (MAdress2Empf != "")
                            {
                                // Example: a first address "A" and a second "B" give "A u. B".
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else { Empfaenger = MAdress1Empf; }
                            break;

                        case "Heiß":

                            if (MAdress2Empf != "")
                            {
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else
                            {
                                Empfaenger = MAdress1Empf;
                            }

                            if (MAdress3Empf != "")
                            {
                                // Adds the third address after whatever the branch above chose,
                                // giving "A u. B u. C" or, with the second empty, "A u. C".
                                Empfaenger = Empfaenger + " u. " + MAdress3Empf;
                            }
                            break;
                    }

                    // kurzen PopUp anzeigen
                    Info inf = new Info();
                    PopUp PopFenster = new PopUp();
                    // The popup is shown through a new Info instance, not this one, with the
                    // recipient text built above.
                    inf.PopUp_anzeigen(PopFenster, "Mail an " + Empfaenger + " wurde versandt!", 5);

                }

            }
        }

        /// <summary>
        /// Same flow as the four-attachment overload with a fifth optional attachment; settings,
        /// widening of recipients, logging and the "/I" handling match, so a change to one overload
        /// has to be repeated in the others to keep them consistent.
        /// </summary>
        public void Status_Mail_versenden(string MailSubject, string MailText, string Anhang1, string Anhang2, string Anhang3, string Anhang4, string Anhang5,
                                  string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIclass = new Ini();
            // Must run before the slot reads below, which see the array as INI_einlesen leaves it.
            INIclass.INI_einlesen(ref INI_Werte);

            string SystemName = INI_Werte[4];
            string SystemStandort = INI_Werte[7];
            string MAdressAbs = INI_Werte[3103];
            string MAdress1Empf = INI_Werte[3166];
            string MAdress2Empf = INI_Werte[3169];
            string MAdress3Empf = INI_Werte[3172];
            string MSMTPserver = INI_Werte[3106];

            bool AuthNoetig = false;
            string AuthUser = "";
            string AuthPasswort = "";

            // The login pair is read only when this flag slot holds "J"; AuthUser and AuthPasswort
            // otherwise stay empty and are never used.
            if (INI_Werte[3109] == "J")
            {
                AuthNoetig = true;
                AuthUser = INI_Werte[3112];
                AuthPasswort = INI_Werte[3115];
            }

            // Testzeit und Datum erfassen
            aktuelleZeit();

            // Mailtext mit aktueller Zeit ausbauen
            MailText = MailText + "\n\n" + "Testzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
            // The timestamp line is added for every mail, whatever the caller already put into
            // MailText.

            // Statusmail versenden!
            bool fehlerart1 = true;
            if (fehlerart1)
            {

                System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
                System.Net.Mail.SmtpClient SC = new System.Net.Mail.SmtpClient(MSMTPserver);
                try
                {
                    // Sender name and address come from the settings, not from a parameter, so
                    // every status mail shows the same sender.
                    msg.From = new System.Net.Mail.MailAddress(MAdressAbs, SystemName + " an " + SystemStandort);
                    msg.To.Add(MAdress1Empf);
                    msg.Subject = MailSubject;
                    msg.Body = MailText;

                    // Anhang1 anfügen !
                    if (Anhang1 != "" && File.Exists(Anhang1)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang1)); }
                    if (Anhang2 != "" && File.Exists(Anhang2)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang2)); }
                    if (Anhang3 != "" && File.Exists(Anhang3)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang3)); }
                    if (Anhang4 != "" && File.Exists(Anhang4)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang4)); }
                    // Attachments are added in parameter order, Anhang1 to Anhang5, and appear in
                    // that order in the message.
                    if (Anhang5 != "" && File.Exists(Anhang5)) { msg.Attachments.Add(new System.Net.Mail.Attachment(Anhang5)); }

                    if (AuthNoetig)
                    {
                        SC.Credentials = new System.Net.NetworkCredential(AuthUser, AuthPasswort);
                        SC.EnableSsl = true;
                        // Credentials and delivery method are set before Send reads them; setting
                        // them after Send would have no effect on this mail.
                        SC.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    }

                    // The widening adds up: "Heiß" passes both tests and can add the second and
                    // third address, "Wichtig" only the second.
                    if ((MailStufe == "Wichtig" || MailStufe == "Heiß") && MAdress2Empf != "---" && MAdress2Empf != "") { msg.To.Add(MAdress2Empf); }
                    if (MailStufe == "Heiß" && MAdress3Empf != "---" && MAdress3Empf != "") { msg.To.Add(MAdress3Empf); }

                    // Send is synchronous, so the caller waits until the server accepts the
                    // message or an exception is thrown.
                    SC.Send(msg);
                }
                catch (SmtpFailedRecipientException FehlerException01)
                {
                    // mindestens ein Empfänger konnte nicht richtig angesprochen werden oder Server nicht erreichbar
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    // Callers in other modes get only the log entry written above; no exception is
                    // rethrown.
                    if (Aufruf == "/I")
                    {
                        string error = FehlerException01.Message.ToString();
                        MessageBox.Show(error, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                catch (SmtpException)
                {
                    // kein gültiger SMTP-Server verfügbar oder SMTP-Server wurde nicht angegeben
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    // Covers server-side and connection failures reported as SmtpException, other
                    // than those for individual recipients caught above.
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (ArgumentException)
                {
                    // keine Empfänger angegeben ODER kein Sender angegeben ODER keine oder falsche Server-Angaben gemacht worden
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // Unlike the SmtpException handler, this and the following handlers also write
                    // a network log entry.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (FormatException)
                {
                    // z.B. falscher SMTP-Server eingetragen !
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // The log text in each handler differs, which is the only way to tell in the
                    // log which exception type ended the send.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (Exception)
                {
                    // diverse andere Fehler sind beim Mailversand aufgetreten...
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // This catch-all means no exception from message building or Send ever leaves
                    // the method.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                finally
                {
                    msg.Attachments.Dispose();
                    msg.Dispose();
                    SC.Dispose();
                }

                // Anzeige für Empfängeranzahl usw...
                string Empfaenger = "";
                // When Aufruf is not "/I" the method ends here silently after a successful send.
                if (Aufruf == "/I")
                {
                    // The cases use the same exact, case-sensitive strings as the widening checks
                    // above.
                    switch (MailStufe)
                    {
                        case "Normal":

                            Empfaenger = MAdress1Empf;
                            break;

                        case "Wichtig":

                            if (MAdress2Empf != "")
                            {
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else { Empfaenger = MAdress1Empf; }
                            break;

                        case "Heiß":

                            if (MAdress2Empf != "")
                            {
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else
                            {
                                Empfaenger = MAdress1Empf;
                            }

                            if (MAdress3Empf != "")
                            {
                                Empfaenger = Empfaenger + " u. " + MAdress3Empf;
                            }
                            // A MailStufe other than these three leaves Empfaenger empty.
                            break;
                    }

                    // kurzen PopUp anzeigen
                    Info inf = new Info();
                    PopUp PopFenster = new PopUp();
                    // The recipient text is built from the configured addresses, not from msg.To.
                    inf.PopUp_anzeigen(PopFenster, "Mail an " + Empfaenger + " wurde versandt!", 5);

                }
            }
        }
        /// <summary>
        /// Variant without attachments: the message carries only subject and timestamped body, and
        /// gets the same recipient widening, credentials and error handling as the overloads with
        /// attachments.
        /// </summary>
        public void Status_Mail_versenden(string MailSubject, string MailText, string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIclass = new Ini();
            // Reloading the settings on every call means edits to the settings take effect on the
            // next mail without a restart.
            INIclass.INI_einlesen(ref INI_Werte);

            string SystemName = INI_Werte[4];
            string SystemStandort = INI_Werte[7];
            string MAdressAbs = INI_Werte[3103];
            string MAdress1Empf = INI_Werte[3166];
            string MAdress2Empf = INI_Werte[3169];
            string MAdress3Empf = INI_Werte[3172];
            string MSMTPserver = INI_Werte[3106];

            bool AuthNoetig = false;
            string AuthUser = "";
            string AuthPasswort = "";

            // Only "J" turns the login on; the user and password slots are read only in that case.
            if (INI_Werte[3109] == "J")
            {
                AuthNoetig = true;
                AuthUser = INI_Werte[3112];
                AuthPasswort = INI_Werte[3115];
            }

            // Testzeit und Datum erfassen
            aktuelleZeit();

            // Mailtext mit aktueller Zeit ausbauen
            MailText = MailText + "\n\n" + "Testzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
            // Example: "Dienst gestoppt" is sent as "Dienst gestoppt", a blank line,
            // "Testzeitpunkt: <AktDate> / <AktZeit> Uhr".

            // Statusmail versenden!
            bool fehlerart1 = true;
            if (fehlerart1)
            {
                System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
                System.Net.Mail.SmtpClient SC = new System.Net.Mail.SmtpClient(MSMTPserver);
                try
                {
                    // The sender is set first so that an invalid sender address fails before any
                    // recipient is added.
                    msg.From = new System.Net.Mail.MailAddress(MAdressAbs, SystemName + " an " + SystemStandort);
                    msg.To.Add(MAdress1Empf);
                    msg.Subject = MailSubject;
                    msg.Body = MailText;

                    // Without attachments the credential setup follows the body directly; the rest
                    // of the sequence matches the other overloads.
                    if (AuthNoetig)
                    {
                        SC.Credentials = new System.Net.NetworkCredential(AuthUser, AuthPasswort);
                        SC.EnableSsl = true;
                        SC.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    }

                    // "---" and the empty string both mean no address; only a value other than
                    // these is added to To.
                    if ((MailStufe == "Wichtig" || MailStufe == "Heiß") && MAdress2Empf != "---" && MAdress2Empf != "") { msg.To.Add(MAdress2Empf); }
                    if (MailStufe == "Heiß" && MAdress3Empf != "---" && MAdress3Empf != "") { msg.To.Add(MAdress3Empf); }

                    // A failure for one recipient raises SmtpFailedRecipientException and is
                    // handled by the first catch below.
                    SC.Send(msg);
                }
                catch (SmtpFailedRecipientException FehlerException01)
                {
                    // mindestens ein Empfänger konnte nicht richtig angesprochen werden oder Server nicht erreichbar
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    // In "/I" mode the exception's own message is shown, unlike the fixed text in
                    // the other handlers.
                    if (Aufruf == "/I")
                    {
                        string error = FehlerException01.Message.ToString();
                        MessageBox.Show(error, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                catch (SmtpException)
                {
                    // kein gültiger SMTP-Server verfügbar oder SMTP-Server wurde nicht angegeben
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    // Returns in every mode, so no popup follows a server failure.
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (ArgumentException)
                {
                    // keine Empfänger angegeben ODER kein Sender angegeben ODER keine oder falsche Server-Angaben gemacht worden
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // An empty first recipient or sender typically lands here, because MailAddress
                    // and To.Add reject empty strings with ArgumentException.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (FormatException)
                {
                    // z.B. falscher SMTP-Server eingetragen !
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // Logs a network problem even though the cause is an address format the parser
                    // could not read.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (Exception)
                {
                    // diverse andere Fehler sind beim Mailversand aufgetreten...
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // Catching Exception last keeps the earlier, more specific handlers reachable.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                finally
                {
                    msg.Dispose();
                    SC.Dispose();
                }

                // Anzeige für Empfängeranzahl usw...
                string Empfaenger = "";
                // The popup appears only after a send that raised no exception, or after a
                // recipient failure outside "/I".
                if (Aufruf == "/I")
                {
                    // The summary is derived from MailStufe again, independently of the To list
                    // built before sending.
                    switch (MailStufe)
                    {
                        case "Normal":

                            Empfaenger = MAdress1Empf;
                            break;

                        case "Wichtig":

                            if (MAdress2Empf != "")
                            {
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else { Empfaenger = MAdress1Empf; }
                            break;

                        case "Heiß":

                            if (MAdress2Empf != "")
                            {
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else
                            {
                                Empfaenger = MAdress1Empf;
                            }

                            if (MAdress3Empf != "")
                            {
                                // Appends the third address so that a "Heiß" mail names all
                                // configured recipients.
                                Empfaenger = Empfaenger + " u. " + MAdress3Empf;
                            }
                            break;
                    }

                    // kurzen PopUp anzeigen
                    Info inf = new Info();
                    PopUp PopFenster = new PopUp();
                    // The popup text is always "Mail an " followed by the summary and " wurde
                    // versandt!".
                    inf.PopUp_anzeigen(PopFenster, "Mail an " + Empfaenger + " wurde versandt!", 5);
                }
            }
        }


        /// <summary>
        /// Same sending flow as the attachment-free Status_Mail_versenden, with one extra level:
        /// MailStufe "Andere" is turned into "Normal" and the first recipient is swapped for an
        /// address from another settings slot before anything is sent.
        /// </summary>
        public void RouterStatus_Mail_versenden(string MailSubject, string MailText, string[] INI_Werte, string Aufruf, string MailStufe)
        {
            Ini INIclass = new Ini();
            INIclass.INI_einlesen(ref INI_Werte);

            string SystemName = INI_Werte[4];
            string SystemStandort = INI_Werte[7];
            string MAdressAbs = INI_Werte[3103];
            string MAdress1Empf = INI_Werte[3166];
            string MAdress2Empf = INI_Werte[3169];
            string MAdress3Empf = INI_Werte[3172];

            // This swap has to happen before the widening and popup code, which know no "Andere"
            // case; afterwards exactly one address, the one from the other slot, receives the mail
            // and is named in the popup.
            if (MailStufe == "Andere")
            {
                MailStufe = "Normal";
                MAdress1Empf = INI_Werte[2545];
            }

            string MSMTPserver = INI_Werte[3106];

            bool AuthNoetig = false;
            string AuthUser = "";
            string AuthPasswort = "";

            if (INI_Werte[3109] == "J")
            {
                AuthNoetig = true;
                AuthUser = INI_Werte[3112];
                AuthPasswort = INI_Werte[3115];
            }

            // Testzeit und Datum erfassen
            aktuelleZeit();

            // Mailtext mit aktueller Zeit ausbauen
            MailText = MailText + "\n\n" + "Testzeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";

            // Statusmail versenden!
            bool fehlerart1 = true;
            if (fehlerart1)
            {
                System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
                System.Net.Mail.SmtpClient SC = new System.Net.Mail.SmtpClient(MSMTPserver);
                try
                {
                    // For "Andere" the sender stays the same as for other mails; only the first
                    // recipient changes.
                    msg.From = new System.Net.Mail.MailAddress(MAdressAbs, SystemName + " an " + SystemStandort);
                    msg.To.Add(MAdress1Empf);
                    msg.Subject = MailSubject;
                    msg.Body = MailText;

                    if (AuthNoetig)
                    {
                        SC.Credentials = new System.Net.NetworkCredential(AuthUser, AuthPasswort);
                        SC.EnableSsl = true;
                        SC.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    }

                    // After the swap MailStufe is "Normal", so neither test passes and no second
                    // or third address is added.
                    if ((MailStufe == "Wichtig" || MailStufe == "Heiß") && MAdress2Empf != "---" && MAdress2Empf != "") { msg.To.Add(MAdress2Empf); }
                    if (MailStufe == "Heiß" && MAdress3Empf != "---" && MAdress3Empf != "") { msg.To.Add(MAdress3Empf); }

                    // Send is reached only if every step above succeeded.
                    SC.Send(msg);
                }
                catch (SmtpFailedRecipientException FehlerException01)
                {
                    // mindestens ein Empfänger konnte nicht richtig angesprochen werden oder Server nicht erreichbar
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    // The message box shows the exception text, which names the failing recipient.
                    if (Aufruf == "/I")
                    {
                        string error = FehlerException01.Message.ToString();
                        MessageBox.Show(error, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                catch (SmtpException)
                {
                    // kein gültiger SMTP-Server verfügbar oder SMTP-Server wurde nicht angegeben
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Return here ends the method before the popup block.
                    return;
                }
                catch (ArgumentException)
                {
                    // keine Empfänger angegeben ODER kein Sender angegeben ODER keine oder falsche Server-Angaben gemacht worden
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // The network log entry records only the fixed hint text; the exception itself
                    // is not kept.
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (FormatException)
                {
                    // z.B. falscher SMTP-Server eingetragen !
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // An unreadable address string, including the swapped "Andere" address, ends
                    // in this handler.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                catch (Exception)
                {
                    // diverse andere Fehler sind beim Mailversand aufgetreten...
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", MailSubject);
                    // Any remaining exception type is logged the same way as a network problem.
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Statusmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                finally
                {
                    msg.Dispose();
                    SC.Dispose();
                }

                // Anzeige für Empfängeranzahl usw...
                string Empfaenger = "";
                // Only a successful send in "/I" mode reaches the popup below.
                if (Aufruf == "/I")
                {
                    // For a former "Andere" call this switch sees "Normal" and shows only the
                    // swapped address.
                    switch (MailStufe)
                    {
                        case "Normal":

                            Empfaenger = MAdress1Empf;
                            break;

                        case "Wichtig":

                            if (MAdress2Empf != "")
                            {
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else { Empfaenger = MAdress1Empf; }
                            break;

                        case "Heiß":

                            if (MAdress2Empf != "")
                            {
                                Empfaenger = MAdress1Empf + " u. " + MAdress2Empf;
                            }
                            else
                            {
                                Empfaenger = MAdress1Empf;
                            }

                            if (MAdress3Empf != "")
                            {
                                // Appends the third address to the summary text only for "Heiß".
                                Empfaenger = Empfaenger + " u. " + MAdress3Empf;
                            }
                            break;
                    }

                    // kurzen PopUp anzeigen
                    Info inf = new Info();
                    PopUp PopFenster = new PopUp();
                    // The summary names the recipients from the settings, which for "Andere" is
                    // the address from the other slot.
                    inf.PopUp_anzeigen(PopFenster, "Mail an " + Empfaenger + " wurde versandt!", 5);

                }

            }
        }

        // CPU-Auslastung
        private static void InitialisierePerformanceCounter()
        {
            // Reads total processor time across all processors through the "_Total" instance;
            // cpuCounter is a static field, so this must run before GetCPUusage, and calling it
            // again replaces the counter with a new one.
            cpuCounter = new PerformanceCounter();
            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";
        }

        private static float GetCPUusage()
        {
            // For a rate counter such as "% Processor Time", NextValue compares with the previous
            // sample, so the first call on a new counter returns 0 and useful values need a gap
            // between calls.
            return cpuCounter.NextValue();
        }

        // RAM-Auslastung  // in MB
        private static void InitialisiereRAMCounter()
        {
            // The constructor already sets category and counter name; the two assignments below
            // set the same values. Must run before GetRAMusage uses ramCounter.
            ramCounter = new PerformanceCounter("Memory", "Available MBytes");
            ramCounter.CategoryName = "Memory";
            ramCounter.CounterName = "Available MBytes";
        }

        // freien RAM bestimmen
        private static float GetRAMusage()
        {
            // liefert freien RAM in MB !!
            return ramCounter.NextValue();
        }

        /// <summary>
        /// Binary units built by repeated multiplication by 1024: megabyte is 1,048,576 and
        /// gigabyte 1,073,741,824.
        /// </summary>
        private static readonly long kilobyte = 1024;
        private static readonly long megabyte = kilobyte * 1024;
        private static readonly long gigabyte = megabyte * 1024;
        /// <summary>
        /// terabyte is 1,099,511,627,776, beyond the int range, which is why all four constants are
        /// long.
        /// </summary>
        private static readonly long terabyte = gigabyte * 1024;

        /// <summary>
        /// Folder of the running executable, read once from Application.StartupPath when an Info
        /// instance is created.
        /// </summary>
        private string applicationPath = Application.StartupPath;

        /// <summary>
        /// The numbers 0 to 5 are only labels; GetRegistryRootKey maps each member to its Registry
        /// root key by name in a switch, not by value.
        /// </summary>
        public enum RegistryRootKeys
        {
            HKEY_CLASSES_ROOT = 0,
            HKEY_CURRENT_CONFIG = 1,
            HKEY_CURRENT_USER = 2,
            HKEY_LOCAL_MACHINE = 3,
            HKEY_PERFORMANCE_DATA = 4,
            HKEY_USERS = 5,
        }

        // Root-Zugriff auf Registry
        public class RegistryUtils
        {
            /// <summary>
            /// Returns null for any value outside the six members, for example (RegistryRootKeys)9,
            /// because the default branch leaves keyBase unset.
            /// </summary>
            private static RegistryKey GetRegistryRootKey(RegistryRootKeys rootKey)
            {
                RegistryKey keyBase = null;

                switch (rootKey)
                {
                    case RegistryRootKeys.HKEY_CLASSES_ROOT:
                        keyBase = Registry.ClassesRoot;
                        break;
                    case RegistryRootKeys.HKEY_CURRENT_CONFIG:
                        keyBase = Registry.CurrentConfig;
                        break;
                    case RegistryRootKeys.HKEY_CURRENT_USER:
                        keyBase = Registry.CurrentUser;
                        break;
                    case RegistryRootKeys.HKEY_LOCAL_MACHINE:
                        keyBase = Registry.LocalMachine;
                        break;
                    case RegistryRootKeys.HKEY_PERFORMANCE_DATA:
                        keyBase = Registry.PerformanceData;
                        break;
                    case RegistryRootKeys.HKEY_USERS:
                        keyBase = Registry.Users;
                        break;
                    default:
                        break;
                }

                return keyBase;
            }

            /// <summary>
            /// Returns defaultValue only when the key at keyPath cannot be opened; once the key
            /// opens, the result of GetValue is returned as is, which is null when valueName does
            /// not exist there. The key is opened read-only.
            /// </summary>
            public static object ReadValue(RegistryRootKeys rootKey, string keyPath, string valueName, object defaultValue)
            {
                RegistryKey registryRootKey = GetRegistryRootKey(rootKey);
                // keyPath may contain several levels separated by backslashes; OpenSubKey resolves
                // them in one call.
                RegistryKey regKey = registryRootKey.OpenSubKey(keyPath);
                object returnObject = defaultValue;

                if (regKey != null)
                {
                    returnObject = regKey.GetValue(valueName);
                }
                return returnObject;
            }

            /// <summary>
            /// Walks keyPath one segment at a time, opening each level for writing and, with
            /// createIfNotExist, creating missing levels, then sets valueName on the last key.
            /// Example: "Software\Tool\Cfg" splits into "Software", "Tool", "Cfg"; if "Tool" is
            /// missing and createIfNotExist is false, the walk stops at null and the method throws.
            /// </summary>
            public static void WriteValue(RegistryRootKeys rootKey, string keyPath, string valueName, object value, bool createIfNotExist)
            {
                RegistryKey registryRootKey = GetRegistryRootKey(rootKey);
                string[] keyNames = keyPath.Split(new char[] { '\\' });
                RegistryKey regKey = null;

                for (int i = 0; i < keyNames.Length; i++)
                {
                    if (registryRootKey != null)
                    {
                        // Every level is opened for writing so that CreateSubKey works on it and
                        // the final key accepts SetValue.
                        regKey = registryRootKey.OpenSubKey(keyNames[i], true);
                        if (regKey == null)
                        {
                            if (createIfNotExist == true)
                            {
                                // CreateSubKey returns the new key already open for writing, so
                                // the walk can continue below it.
                                regKey = registryRootKey.CreateSubKey(keyNames[i]);
                            }
                        }

                        // Once this becomes null, the check above skips all remaining segments and
                        // the throw below is reached. The key of the level above is closed.
                        if (i > 0) registryRootKey.Close();
                        registryRootKey = regKey;
                    }
                }

                if (registryRootKey != null)
                {
                    registryRootKey.SetValue(valueName, value);
                    registryRootKey.Close();
                }
                else
                {
                    // The message names the root by its enum name and the full path, for example
                    // "Schlüssel HKEY_CURRENT_USER\Software\Tool nicht gefunden".
                    throw new Exception("Schlüssel " + rootKey.ToString() + @"\" + keyPath + " nicht gefunden");
                }
            }

            /// <summary>
            /// Opens keyPath for writing in one step and never creates it: a missing key throws,
            /// while a missing value is ignored because DeleteValue is called with
            /// throwOnMissingValue false.
            /// </summary>
            public static void DeleteValue(RegistryRootKeys rootKey, string keyPath, string valueName)
            {
                RegistryKey registryRootKey = GetRegistryRootKey(rootKey);
                RegistryKey regKey = registryRootKey.OpenSubKey(keyPath, true);

                if (regKey != null)
                {
                    regKey.DeleteValue(valueName, false);
                }
                else
                {
                    throw new Exception("Schlüssel " + rootKey.ToString() + @"\" + keyPath + " nicht gefunden");
                }
            }

            public static void DeleteKey(RegistryRootKeys rootKey, string keyPath)
            {
                // Splits keyPath at its last backslash: "Software\Tool\Cfg" gives parent
                // "Software\Tool" and keyName "Cfg". keyPath needs at least one backslash; without
                // one index is -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
                int index = keyPath.LastIndexOf(@"\");
                string path = keyPath.Substring(0, index);
                string keyName = keyPath.Substring(index + 1, keyPath.Length - index - 1);
                RegistryKey registryRootKey = GetRegistryRootKey(rootKey);
                // The parent is opened for writing, not the key itself, because DeleteSubKey is
                // called on the parent.
                RegistryKey regKey = registryRootKey.OpenSubKey(path, true);

                if (regKey != null)
                {
                    // DeleteSubKey removes only a key without subkeys; a key with children makes
                    // it throw InvalidOperationException, and a missing keyName makes it throw
                    // ArgumentException.
                    regKey.DeleteSubKey(keyName);
                }
                else
                {
                    throw new Exception("Schlüssel " + rootKey.ToString() + @"\" + keyPath + " nicht gefunden");
                }
            }
        }
    }
}
