/*
 * Sends three kinds of mail for the Info class over System.Net.Mail. The EICAR test mail goes to
 * the configured IT address or to a given address. Help-call mails are built from a contact's
 * name, phone, mail and request. Quick warning mails go to recipients chosen by an urgency level.
 * Each method reads its sender, SMTP server and optional credentials from the configuration string
 * array by fixed index, builds a MailMessage, sends it through a SmtpClient and turns each kind of
 * failure into log entries and an error box. The EICAR methods call aktuelleZeit before they build
 * their log line from AktDate and AktZeit. A confirmation pop-up follows every send that threw
 * nothing.
 */
using System;
using System.Diagnostics;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    partial class Info
    {
        // TEST-Methode: EICAR-Testmail senden
        public void EICAR_Test_Mail_versenden()
        {
            // INI_einlesen receives the array by ref, and the values below are read from it
            // afterwards. Every index read here, up to 3166, must be below the array's length, or
            // the read throws IndexOutOfRangeException.
            string[] INI_Werte = new string[6000];
            new Ini().INI_einlesen(ref INI_Werte);

            // Sender name and address only go into the display name of From. The actual From
            // address is the EICAR entry at 3103, so a From header reads like "Name an Adresse"
            // around that address.
            string INI_MailAbsenderName = INI_Werte[4];
            string INI_MailAbsenderAdresse = INI_Werte[7];
            string INI_EICAR_Adressat = INI_Werte[3103];
            // The only To recipient of this variant. It is also the address named in the success
            // pop-up when the mail level is "Normal".
            string INI_IT_Adressat = INI_Werte[3166];      // IT-Betreuer vorhanden
            string INI_SMTPServer = INI_Werte[3106];
            string INI_AktuellesDatum = INI_Werte[82];      // (noch) Datum des jüngsten Protokolleintrags
            // The mail level only decides what the pop-up names. It does not change who receives
            // the mail.
            string INI_MailStufe = INI_Werte[2716];     // Mailstufe

            // Wurde in Welsarex_Client SMTP-Authentifizierung mit "J" oder "N" im Algemeinteil markiert?
            bool SMTP_Auth = false;
            string SMTP_User = "";
            string SMTP_Pass = "";

            // Only the exact string "J" turns authentication on. "N", an empty entry or any other
            // text leaves the client without credentials and SMTP_User empty, so the log line then
            // has an empty user field.
            if (INI_Werte[3109] == "J")
            {
                SMTP_Auth = true;
                SMTP_User = INI_Werte[3112];
                SMTP_Pass = INI_Werte[3115];
            };

            // ... dann: Aktuelles Datum und Uhrzeit ermitteln.
            aktuelleZeit();         // Das ist die eine Methode...

            // The value is fixed, so every check against "/I" below is true, and each message box
            // and the pop-up in this method are shown.
            string aufrufStatus = "/I";    // Für Variante .../Uninstall/Update/etc. wäre das das angepasste Argument

            // Testmail erstellen u. versenden.
            string Body = ("X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");
            // Stays "OK" unless a handler sets "FEHLER". Every handler that sets it also returns,
            // so the log line written after the try always ends in "OK".
            string status = "OK";
            string Protokolleintrag = "";

            bool test = true; // Wird jetzt per Default für alle Mailingfälle gesetzt.
            if (test)                                           // if-Schleife 2
            {
                // From, To, Subject and Body are filled inside the try. An invalid configured
                // address is therefore caught by the same handlers as a failed send.
                MailMessage msg = new MailMessage(); // ... um im Fehlerfall mehr Infos zu erhalten
                // Only the host from entry 3106 is given, so port and other settings are
                // SmtpClient defaults.

                // SmtpClient parametrisieren
                SmtpClient client = new SmtpClient(INI_SMTPServer);

                // Sending exceptions
                try
                {
                    // EICAR-Testmail
                    msg.From = new MailAddress(INI_EICAR_Adressat, INI_MailAbsenderName + " an " + INI_MailAbsenderAdresse);           // ..... #EXCEPTION ARGUMENT NULL
                    // MailAddressCollection.Add accepts several comma-separated addresses, so a
                    // list in entry 3166 reaches all of them. A null or empty entry throws
                    // ArgumentException and a malformed one FormatException, as does the
                    // MailAddress built for From above; the handlers below catch these.
                    msg.To.Add(INI_IT_Adressat);
                    msg.Subject = "EICAR-Testmail";
                    msg.Body = Body;

                    // Testen, ob SMTP-Authentifizierung benötigt wird... (Methode einkürzbar ...)
                    if (SMTP_Auth == true)
                    {
                        // Credentials are attached only when "J" was found. Without them the
                        // client sends unauthenticated.
                        client.Credentials = new System.Net.NetworkCredential(SMTP_User, SMTP_Pass);
                        client.EnableSsl = true;
                        // Network is already SmtpClient's default delivery method, so this keeps
                        // the same transport as the unauthenticated case.
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    };

                    // Send blocks until the server has taken the message, or it throws. Every
                    // handler below returns, so any exception skips the success log and the
                    // pop-up.
                    client.Send(msg);
                }

                catch (SmtpFailedRecipientException smtpex)
                {
                    // SmtpFailedRecipientException derives from SmtpException, so this handler
                    // must stay above the SmtpException one or it would never be reached. It is
                    // the only handler here that shows the exception's own message.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    if (aufrufStatus == "/I")
                    {
                        string exceptionMessage = smtpex.Message.ToString();
                        MessageBox.Show(exceptionMessage, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        status = "FEHLER";
                        Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_IT_Adressat + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                        MailtestProtokollEintrag_erstellen(Protokolleintrag);           // Alle Quick- und Testmail-Protokolleinträge in einer Datei
                        return;                                                         // zusammengefasst.
                    }
                }

                catch (SmtpException ex)
                {
                    // Catches every other SMTP failure, such as an unreachable host or a sender
                    // the server refuses. It shows a fixed text instead of the exception message.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    };
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_IT_Adressat + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }
                catch (System.ArgumentException argex)       // zu erwartende Fehlerquelle: Keine oder falsche Angaben in INI
                {
                    // ArgumentException, including ArgumentNullException, comes from MailAddress
                    // or To.Add when an address entry is null or empty. This handler and the two
                    // after it also write a network error log entry.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_IT_Adressat + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }
                catch (System.FormatException formex)       // zu erwartende Fehlerquelle: Netzwerkausfall
                {
                    // MailAddress and To.Add throw FormatException for a string that is not a
                    // valid mail address. FormatException does not derive from ArgumentException,
                    // so it needs its own handler.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_IT_Adressat + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }
                catch (Exception)
                {
                    // Takes anything not matched above, such as the InvalidOperationException that
                    // Send throws when the host entry is empty. It must stay last, or it would
                    // hide the specific handlers.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_IT_Adressat + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }
                finally
                {
                    msg.Dispose();
                    client.Dispose();
                }

                // Protokollierung der EICAR-Testmail
                Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_IT_Adressat + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                // Reached only after a successful Send, so this mail-test log line always carries
                // status "OK".
                MailtestProtokollEintrag_erstellen(Protokolleintrag);

                // Anzeige einer Info-Box
                // Vorher muss aber noch geprüft werden, ob im Aufruf auch alles in /I enthalten ist.                     
                string Mailziel = "";          // Variable für das Mailziel
                if (aufrufStatus == "/I")
                {
                    // Only "Normal" fills the target. For any other level Mailziel stays empty, and
                    // the pop-up reads "Mail an  wurde versandt!".
                    switch (INI_MailStufe)          // Statt Switch-Anweisung hier auch IF's denkbar :)
                    {
                        case "Normal":
                            Mailziel = INI_IT_Adressat;
                            break;
                        default: break;
                    }

                    // Runs only on success, because every failure path has already returned. The
                    // text and the value 5 are handed to PopUp_anzeigen on a separate Info
                    // instance.
                    Info objekt = new Info();
                    PopUp PopFenster = new PopUp();
                    objekt.PopUp_anzeigen(PopFenster, "Mail an " + Mailziel + " wurde versandt!", 5);
                }
            }
        }

        // OVERLOAD1::: EICAR_Test_Mail_versenden  :::OVERLOAD1
        // TEST-Methode: EICAR-Testmail an eine angegebene Adresse senden
        public void EICAR_Test_Mail_versenden(string MailAdresse)
        {
            // Daten aus Konfiguration per INI_einlesen ins INI_Werte-Array
            string[] INI_Werte = new string[6000];
            // Same flow as the variant without parameters. Only the To recipient and the second
            // field of the log line come from MailAdresse instead of entry 3166.
            new Ini().INI_einlesen(ref INI_Werte);
            string INI_MailAbsenderName = INI_Werte[4];
            string INI_MailAbsenderAdresse = INI_Werte[7];
            string INI_EICAR_Adressat = INI_Werte[3103];
            // MailAdresse is used as given. Null or empty makes To.Add throw ArgumentException,
            // handled below, and a comma-separated list sends to each address in it.
            string INI_EICAR_AdressatNeu = MailAdresse;
            string INI_SMTPServer = INI_Werte[3106];
            string INI_AktuellesDatum = INI_Werte[82];      // (noch) Datum des jüngsten Protokolleintrags
            string INI_MailStufe = INI_Werte[2716];     // Mailstufe

            // Wurde in Welsarex_Client SMTP-Authentifizierung mit "J" oder "N" im Algemeinteil markiert?
            bool SMTP_Auth = false;
            string SMTP_User = "";
            string SMTP_Pass = "";

            // Authentication switch and credential entries are the same general-section ones as in
            // the other EICAR variant.
            if (INI_Werte[3109] == "J")
            {
                SMTP_Auth = true;
                SMTP_User = INI_Werte[3112];
                SMTP_Pass = INI_Werte[3115];
            };

            // ... dann: Aktuelles Datum und Uhrzeit ermitteln.
            aktuelleZeit();         // Das ist die eine Methode...

            // Fixed value, so all the "/I" checks below hold and boxes and pop-up are always
            // shown.
            string aufrufStatus = "/I";    // Für Variante .../Uninstall/Update/etc. wäre das das angepasste Argument


            // Testmail erstellen u. versenden.
            string Body = ("X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");
            string status = "OK";
            string Protokolleintrag = "";

            bool test = true; // Wird jetzt per Default für alle Mailingfälle gesetzt.
            if (test)          // if-Schleife 2
            {
                // Filled inside the try, so bad configured or passed addresses land in the same
                // handlers as send failures.
                MailMessage msg = new MailMessage(); // ... um im Fehlerfall mehr Infos zu erhalten
                // Host from entry 3106; port and timeout stay at SmtpClient defaults.

                // SmtpClient parametrisieren
                SmtpClient client = new SmtpClient(INI_SMTPServer);

                // Sending exceptions
                try
                {
                    // EICAR-Testmail
                    msg.From = new MailAddress(INI_EICAR_Adressat, INI_MailAbsenderName + " an " + INI_MailAbsenderAdresse);           // ..... #EXCEPTION ARGUMENT_NULL
                    // The passed address is the only recipient; entry 3103 still serves as the
                    // From address above.
                    msg.To.Add(INI_EICAR_AdressatNeu);
                    msg.Subject = "EICAR-Testmail";
                    msg.Body = Body;

                    // Testen, ob SMTP-Authentifizierung benötigt wird... (Methode einkürzbar ...)
                    if (SMTP_Auth == true)
                    {
                        client.Credentials = new System.Net.NetworkCredential(SMTP_User, SMTP_Pass);
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    };

                    // Any exception skips the success log and pop-up, since each handler below
                    // returns.
                    client.Send(msg);
                }

                catch (SmtpFailedRecipientException smtpex)
                {
                    // Must stay above the SmtpException handler because it derives from
                    // SmtpException. It shows the exception's own message text.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    if (aufrufStatus == "/I")
                    {
                        string exceptionMessage = smtpex.Message.ToString();
                        MessageBox.Show(exceptionMessage, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        status = "FEHLER";
                        // The second field is the passed address. For example "D/Z Uhr: E, M, S,
                        // U, FEHLER" with E the EICAR entry and M the MailAdresse argument.
                        Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_EICAR_AdressatNeu + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                        MailtestProtokollEintrag_erstellen(Protokolleintrag);           // Alle Quick- und Testmail-Protokolleinträge in einer Datei
                        return;                                                         // zusammengefasst.
                    }
                }

                catch (SmtpException)
                {
                    // Other SMTP failures, such as an unreachable server, show a fixed text and
                    // log "FEHLER".
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_EICAR_AdressatNeu + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }
                catch (System.ArgumentException)       // zu erwartende Fehlerquelle: Keine oder falsche Angaben in INI
                {
                    // Null or empty address entries or arguments end here, with an extra network
                    // error log entry.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_EICAR_AdressatNeu + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }

                catch (System.FormatException)       // zu erwartende Fehlerquelle: Netzwerkausfall
                {
                    // A malformed address string in From or To throws FormatException, which is
                    // separate from ArgumentException.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_EICAR_AdressatNeu + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }
                catch (Exception)
                {
                    // Catch-all for other exceptions, for instance an empty host making Send throw
                    // InvalidOperationException. It must stay last.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "EICAR-Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("EICAR-Testmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    status = "FEHLER";
                    Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_EICAR_AdressatNeu + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                    MailtestProtokollEintrag_erstellen(Protokolleintrag);
                    return;    // Das bricht die Methode ab!
                }
                finally
                {
                    msg.Dispose();
                    client.Dispose();
                }

                // Protokollierung der EICAR-Testmail

                Protokolleintrag = AktDate + "/" + AktZeit + " Uhr: " + INI_EICAR_Adressat + ", " + INI_EICAR_AdressatNeu + ", " + INI_SMTPServer + ", " + SMTP_User + ", " + status;
                // Only reached after Send succeeded, so the status written is always "OK".
                MailtestProtokollEintrag_erstellen(Protokolleintrag);

                // Anzeige einer Info-Box
                // Vorher muss aber noch geprüft werden, ob im Aufruf auch alles in /I enthalten ist.                     
                string emailAdresse = "";          // Variable für das Mailziel (Kurzsatzversion mit Leereintrag, klar)
                if (aufrufStatus == "/I")
                {
                    // Only level "Normal" names the passed address. Other levels leave the target
                    // empty in the pop-up text.
                    switch (INI_MailStufe)          // Statt Switch-Anweisung hier auch IF's denkbar :)
                    {
                        case "Normal":
                            emailAdresse = INI_EICAR_AdressatNeu;
                            break;
                        default: break;
                    }

                    // The confirmation pop-up appears only on success.
                    Info objekt = new Info();
                    PopUp PopFenster = new PopUp();
                    objekt.PopUp_anzeigen(PopFenster, "Mail an " + emailAdresse + " wurde versandt!", 5);
                }
            }
        }

        // METHODE: HelpCall_Mail_versenden (jetzt aber weiterhin auch als verwendbare Methode einsetzbar)
        public void HelpCall_Mail_versenden(string AdressatName, string AdressatTel, string AdressatMail, string Anliegen, string Empfaenger1, string Empfaenger2)
        {
            // Daten aus Konfiguration per INI_einlesen ins INI_Werte-Array
            string[] INI_Werte = new string[300];
            // A 300-entry array is enough here because the highest index read is 88.
            new Ini().INI_einlesen(ref INI_Werte);
            string INI_MailAbsenderName = INI_Werte[4];
            string INI_MailAbsenderAdresse = INI_Werte[7];

            // Entry 52 is the From address of both mails. When neither phone nor mail is given, it
            // is also the confirmation address in the body.
            string INI_HelpCall_Mailziel = INI_Werte[52];
            // Help calls use their own SMTP server entry at 55, not the 3106 used by the EICAR and
            // quick mails.
            string INI_HCMail_SMTPServer = INI_Werte[55];
            string INI_AktuellesDatum = INI_Werte[82];      // (noch) Datum des jüngsten Protokolleintrags

            // Wurde in Welsarex_Client SMTP-Authentifizierung mit "J" oder "N" im Helpcall-Teil markiert?
            bool SMTP_Auth = false;
            string SMTP_User = "";
            string SMTP_Pass = "";

            // Authentication is switched on by entry 82 being exactly "J". User and password then
            // come from 85 and 88.
            if (INI_Werte[82] == "J")
            {
                SMTP_Auth = true;
                SMTP_User = INI_Werte[85];
                SMTP_Pass = INI_Werte[88];
            };

            // ... dann: Aktuelles Datum und Uhrzeit ermitteln.
            aktuelleZeit();         // Das ist eine Methode...

            // Fixed, so every message box in this method is shown.
            string aufrufStatus = "/I";    // Für Variante .../Uninstall/Update/etc. wäre das das angepasste Argument

            // Helpcall-Mailbody erstellen
            string Body = "";           // Definiere leeren Mailbody (auch Speicher reservieren)

            // BODY-Test: Versenden wegen Telefon und einem Mail mit/ohne SMTP-Auth
            if (AdressatTel != "" && AdressatMail != "")
            {
                // The four branches cover every combination of empty and non-empty phone and mail,
                // so exactly one of them sets Body. Only "" is compared, so null counts as
                // non-empty and turns into empty text when concatenated. With name N, phone P,
                // mail M and request R, the text starts "Bitte Kontakt aufnehmen mit N (Tel. P,
                // Mail: M) wegen", followed by R, sender name, entry 7, date and time, and M as
                // the confirmation address.
                Body = ("Bitte Kontakt aufnehmen mit " + AdressatName + " (Tel. " + AdressatTel + ", Mail: " + AdressatMail + ") wegen \n" + Anliegen + "\n\nDieses Mail wurde generiert und versandt\nvom " + INI_MailAbsenderName + " an " + INI_Werte[7] + "\nDatum: " + AktDate + " / " + AktZeit + " Uhr\n\nBestätigung über Erhalt des Mails: " + AdressatMail);
            }
            // BODY-Test: Versenden unter Weglassung des Telefons ohne/mit Mail
            else if (AdressatTel == "" && AdressatMail != "")
            {
                // Phone empty: the parenthesis names only the mail, and M is still the
                // confirmation address.
                Body = ("Bitte Kontakt aufnehmen mit " + AdressatName + " (Mail: " + AdressatMail + ") wegen \n" + Anliegen + "\n\nDieses Mail wurde generiert und versandt\nvom " + INI_MailAbsenderName + " an " + INI_Werte[7] + "\nDatum: " + AktDate + " / " + AktZeit + " Uhr\n\nBestätigung über Erhalt des Mails: " + AdressatMail);
            }

            // BODY-Test: Versenden unter Weglassung des Telefons ohne/mit Mail Webanwender
            if (AdressatTel != "" && AdressatMail == "")
            {
                // Here AdressatMail is empty, so the closing confirmation line ends after the
                // colon with no address.
                Body = ("Bitte Kontakt aufnehmen mit " + AdressatName + " (Tel. " + AdressatTel + ") wegen \n" + Anliegen + "\n\nDieses Mail wurde generiert und versandt\nvom " + INI_MailAbsenderName + " an " + INI_Werte[7] + "\nDatum: " + AktDate + " / " + AktZeit + " Uhr\n\nBestätigung über Erhalt des Mails: " + AdressatMail);
            }

            // BODY-Test: Versenden unter Weglassung von Telefon und Mail
            if (AdressatTel == "" && AdressatMail == "")
            {
                // Without any contact data the parenthesis is dropped, and the confirmation line
                // names the help-call address from entry 52.
                Body = ("Bitte Kontakt aufnehmen mit " + AdressatName + " wegen \n" + Anliegen + "\n\nDieses Mail wurde generiert und versandt\nvom " + INI_MailAbsenderName + " an " + INI_Werte[7] + "\nDatum: " + AktDate + " / " + AktZeit + " Uhr\n\nBestätigung über Erhalt des Mails: " + INI_HelpCall_Mailziel);
            }


            bool test = true; // Wird jetzt per Default für alle Mailingfälle gesetzt.
            if (test)
            {
                // This message serves only the first recipient. The second gets its own message
                // below, while both use the one SmtpClient created here.
                MailMessage msg = new MailMessage(); // ... um im Fehlerfall mehr Infos zu erhalten

                // SmtpClient parametrisieren
                // Only the host from entry 55 is given; the port stays at SmtpClient's default.
                SmtpClient client = new SmtpClient(INI_HCMail_SMTPServer);  

                // Sending exceptions
                try
                {
                    // "---" marks an unused recipient slot. Any other value, an empty string
                    // included, is tried, and an empty one fails in To.Add with ArgumentException.
                    if (Empfaenger1 != "---")
                    {
                        // Empfänger 1
                        msg.From = new MailAddress(INI_HelpCall_Mailziel, INI_MailAbsenderName + " an " + INI_Werte[7]);           // ..... #EXCEPTION ARGUMENT NULL
                        msg.To.Add(Empfaenger1);
                        msg.Subject = "Helpcall von " + AdressatName;
                        msg.Body = Body;

                        // Testen, ob SMTP-Authentifizierung benötigt wird... (Methode einkürzbar ...)
                        if (SMTP_Auth == true)
                        {
                            client.Credentials = new System.Net.NetworkCredential(SMTP_User, SMTP_Pass);
                            client.EnableSsl = true;
                            client.DeliveryMethod = SmtpDeliveryMethod.Network;
                        };

                        // If this send throws, control jumps to the handlers and the second
                        // recipient is not tried at all.
                        client.Send(msg);                                   // Mailversand

                        // Anwender-PopUp zur Bestätigung: Mail versandt an: ....                        
                        Info objekt = new Info();
                        PopUp PopFenster = new PopUp();
                        // One confirmation per successful send, so two recipients mean two
                        // pop-ups.
                        objekt.PopUp_anzeigen(PopFenster, "Mail wurde versandt ...", 5);
                    }                         

                    // Checked independently of the first slot, so a call with only Empfaenger2 set
                    // still sends one mail.
                    if (Empfaenger2 != "---")
                    {
                        // Empfänger 2
                        MailMessage msg2 = new MailMessage(); // ... um im Fehlerfall mehr Infos zu erhalten
                        // A fresh message keeps the second recipient off the first mail's To list;
                        // sender, subject and body are the same.
                        msg2.From = new MailAddress(INI_HelpCall_Mailziel, INI_MailAbsenderName + " an " + INI_Werte[7]);           // ..... #EXCEPTION ARGUMENT NULL
                        msg2.To.Add(Empfaenger2);
                        msg2.Subject = "Helpcall von " + AdressatName;
                        msg2.Body = Body;

                        // Testen, ob SMTP-Authentifizierung benötigt wird... (Methode einkürzbar ...)
                        if (SMTP_Auth == true)
                        {
                            // Assigns the same credentials again. When the first block already
                            // ran, the client's settings are unchanged.
                            client.Credentials = new System.Net.NetworkCredential(SMTP_User, SMTP_Pass);
                            client.EnableSsl = true;
                            client.DeliveryMethod = SmtpDeliveryMethod.Network;
                        };

                        // A failure here still leaves the first mail sent and its pop-up shown;
                        // only the handlers below run.
                        client.Send(msg2);                                   // Mailversand
                        msg2.Dispose();

                        // Anwender-PopUp zur Bestätigung: Mail versandt an: ....                        
                        Info objekt2 = new Info();
                        PopUp PopFenster2 = new PopUp();
                        objekt2.PopUp_anzeigen(PopFenster2, "Mail wurde versandt an ...", 5);

                    }                                      // Ende If-Schleife für Empfänger 2
                }

                catch (SmtpFailedRecipientException smtpex)
                {
                    // Only this handler returns, and the method ends after the others anyway. Help
                    // calls write no mail-test log line, only transmission-error entries.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    if (aufrufStatus == "/I")
                    {
                        string exceptionMessage = smtpex.Message.ToString();
                        MessageBox.Show(exceptionMessage, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }

                catch (SmtpException)
                {
                    // Other SMTP failures, such as an unreachable help-call server, get a fixed
                    // error text.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (System.ArgumentException)       // zu erwartende Fehlerquelle: Keine oder falsche Angaben in INI
                {
                    // Null or empty addresses, from entry 52 or the recipient arguments, end here
                    // with an extra network error log entry.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                catch (System.FormatException)       // zu erwartende Fehlerquelle: Netzwerkausfall
                {
                    // A malformed From or recipient address string throws FormatException, which
                    // needs its own handler.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                catch (Exception)
                {
                    // Catch-all, kept last so it does not hide the handlers above.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Testmail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (aufrufStatus == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    msg.Dispose();
                    client.Dispose();
                }

            }
        }

        // METHODE: Quick_Mail_versenden
        public void Quick_Mail_versenden(string WarnMailSubject, string WarnMailText, string[] INI_Werte, string Aufruf, string MailStufe)
        {
            // Infos aus dem INI holen
            string INI_MailAbsenderName = INI_Werte[4];
            // The configuration array comes from the caller, not from INI_einlesen here, so it
            // must reach index 3190.
            string INI_MailAbsenderAdresse = INI_Werte[7];

            // Quick mails have their own From address at 3181, with no display name. They use the
            // general SMTP server and credentials at 3106 to 3115.
            string INI_QuickAbsender = INI_Werte[3181];
            string INI_QuickTo_Normal = INI_Werte[3184];
            // Starts as entry 3187 and is overwritten with 3166 only for level "IT-Betreuer". The
            // copy rules and the pop-up below read whatever it holds by then.
            string INI_QuickTo_IT = INI_Werte[3187];
            string INI_QuickTo_Heiss = INI_Werte[3190];
            string INI_SMTPServer = INI_Werte[3106];

            // Every handler sets it. The pop-up at the end runs only while it stays false.
            bool Fehler = false;

            // Wurde in Welsarex_Client SMTP-Authentifizierung mit "J" oder "N" markiert?
            bool SMTP_Auth = false;
            string SMTP_User = "";
            string SMTP_Pass = "";

            // Exactly "J" enables authentication with user 3112 and password 3115; anything else
            // sends without credentials.
            if (INI_Werte[3109] == "J")
            {
                SMTP_Auth = true;
                SMTP_User = INI_Werte[3112];
                SMTP_Pass = INI_Werte[3115];
            };


            bool test = true; // Wird jetzt per Default für alle Mailingfälle gesetzt.
            if (test)                                   // IF-Schleife 4
            {
                // Absender u. Adressaten werden im Try geklärt
                MailMessage msg = new MailMessage(); // ... um im Fehlerfall mehr Infos zu erhalten
                // Host only, from entry 3106; other settings stay at SmtpClient defaults.
                SmtpClient client = new SmtpClient(INI_SMTPServer);

                // Sending exceptions
                try
                {
                    // Mail an Admin / Support
                    msg.From = new MailAddress(INI_QuickAbsender);       // Absender   // ..... Exception: argument null
                    
                    // MailStufe-Umschalter
                    switch (MailStufe)
                    {
                        // The switch picks the base recipient: "Normal" gets entry 3184,
                        // "IT-Betreuer" 3166 and "Andere" 3187. "Wichtig" and "Heiß" add no one
                        // here and get their recipients from the checks further down.
                        case "Normal":
                            msg.To.Add(INI_QuickTo_Normal);
                            break;
                        case "IT-Betreuer":
                            // Overwriting the variable, not just reading 3166, makes the pop-up
                            // name the same address for this level.
                            INI_QuickTo_IT = INI_Werte[3166];
                            msg.To.Add(INI_QuickTo_IT);
                            break;
                        case "Andere":
                            INI_QuickTo_IT = INI_Werte[3187];
                            msg.To.Add(INI_QuickTo_IT);
                            break;

                        // An unknown level adds nobody, and no later rule applies to it. Send then
                        // throws InvalidOperationException for a message without recipients, which
                        // the general handler catches.
                        default:
                            break;
                    }

                    msg.Subject = WarnMailSubject;
                    msg.Body = WarnMailText;

                    // Testen, ob SMTP-Authentifizierung benötigt wird... (Methode einkürzbar ...)
                    if (SMTP_Auth == true)
                    {
                        client.Credentials = new System.Net.NetworkCredential(SMTP_User, SMTP_Pass);
                        client.EnableSsl = true;
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    };

                    //Test, ob IT-Mailadresse aktiv ist! Wenn ja, dann IT als Kopieempfänger einfügen!
                    if (MailStufe == "Wichtig")     // Für Wichtig versenden wir immer auch an den IT.
                    {
                        // Both "---" and an empty entry count as not set and are skipped. For
                        // "Wichtig" the address is entry 3187, since the switch left
                        // INI_QuickTo_IT unchanged.
                        if (INI_QuickTo_IT != "---" && INI_QuickTo_IT != "")
                        msg.To.Add(INI_QuickTo_IT);
                    } else if (MailStufe == "Heiß" && INI_QuickTo_IT != "---" && INI_QuickTo_IT != "")
                    {
                        msg.To.Add(INI_QuickTo_IT);
                    }

                    // For "Heiß" the urgent address at 3190 is added on top. With both set, the
                    // mail goes to entries 3187 and 3190 in one send; with 3187 as "---", only
                    // 3190 receives it.
                    if (MailStufe == "Heiß" && INI_QuickTo_Heiss != "---" && INI_QuickTo_Heiss != "")
                    {
                        msg.To.Add(INI_QuickTo_Heiss);
                    }

                    // One Send for all collected recipients. A refusal by the server ends in the
                    // handlers below.
                    client.Send(msg);
                }

                catch (SmtpFailedRecipientException)
                {
                    // None of these handlers returns. They set Fehler, and control goes on to the
                    // pop-up check, which is then skipped.
                    Fehler = true;
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Quickmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Quickmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                catch (SmtpException smtpex)
                {
                    // Shows the SMTP exception's message as is, under the title "Fehler".
                    Fehler = true;
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Quickmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show(smtpex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                catch (System.ArgumentException)       // zu erwartende Fehlerquelle: Keine oder falsche Angaben in INI
                {
                    // Null or empty configured addresses end here.
                    Fehler = true;
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Quickmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Quickmail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                catch (System.FormatException)       // zu erwartende Fehlerquelle: Netzwerkausfall
                {
                    // Malformed address strings in From or To throw FormatException here.
                    Fehler = true;
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Quickmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Quickmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                catch (Exception)
                {
                    // Anything else, including the no-recipient case of an unknown level, sets
                    // Fehler and shows a fixed text.
                    Fehler = true;
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Quickmail konnte nicht versandt werden");
                    if (Aufruf == "/I")
                    {
                        MessageBox.Show("Quickmail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    msg.Dispose();
                    client.Dispose();
                }
            }


            // Anzeige einer Info-Box, sofern der Versand geklappt hat
            if (!Fehler)
            {
                string Mailziel = "";          // Variable für das Mailziel
                if (Aufruf == "/I")
                {
                    switch (MailStufe)
                    {
                        case "Normal":
                            Mailziel = INI_QuickTo_Normal;
                            break;
                        case "Wichtig":
                            // The text names the recipients of the send above: for "Wichtig" the
                            // IT entry, for "Heiß" the IT and urgent entries that are set.
                            Mailziel = INI_QuickTo_IT;
                            break;
                        case "Heiß":
                            if (INI_QuickTo_IT != "---" && INI_QuickTo_IT != "")
                                Mailziel = INI_QuickTo_IT;
                            if (INI_QuickTo_Heiss != "---" && INI_QuickTo_Heiss != "")
                                Mailziel = (Mailziel != "" ? Mailziel + " u. " : "") + INI_QuickTo_Heiss;
                            break;
                        // For "IT-Betreuer" INI_QuickTo_IT already holds entry 3166 from the
                        // switch above; for "Andere" it holds 3187.
                        case "IT-Betreuer":
                            Mailziel = INI_QuickTo_IT;
                            break;
                        case "Andere":
                            Mailziel = INI_QuickTo_IT;
                            break;
                        // Unknown levels would leave Mailziel empty, but Send has already failed for
                        // them, so this branch is never reached with Fehler false.
                        default: break;
                    }

                    // Shown only when the call marker is "/I" and nothing was caught.
                    Info objekt = new Info();
                    PopUp PopFenster = new PopUp();
                    objekt.PopUp_anzeigen(PopFenster, "Mail an " + Mailziel + " wurde versandt!", 5);
                }
            }
        }
    }
}
