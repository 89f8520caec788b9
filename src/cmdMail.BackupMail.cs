/*
 * Builds a plain-text backup report and sends it by SMTP to the recipient named in the settings.
 * Settings come from an array filled by Ini.INI_einlesen. Local fixed drives are collected, and
 * each one's free space is fetched through Info.Freien_Speicher_ermitteln and appended to the
 * body. After the send, the outcome is written through cmdMail_ProtokollEintrag_erstellen, both on
 * success and on every handled failure. Failures also go to the transmission-error log, and
 * success ends with a pop-up.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Net;
using System.Net.Mail;

namespace ServerUeberwachungLight
{
    partial class cmdMail
    {

        /// <summary>
        /// Runs top to bottom in one pass: read the settings, build the body, send, then log. Every
        /// failure branch writes its own log entry and returns early, so the success log and the
        /// pop-up at the end are reached only after Exchange.Send returns without throwing.
        /// </summary>
        public void backup_Mail_versenden()
        {

        /******************************************************************************/
        /**** backup_Mail_versenden                                                ****/
        /**** -= ERLAEUTERUNG =-                                                   ****/
        /**** #########################################################            ****/
        /**** Backup-Info mit freiem Speicher generieren und an Infoempfaenger versenden ****/
        /**** #########################################################            ****/
        /******************************************************************************/

            string[] IN = new string[300];
            // The settings are addressed purely by position, so a change to the INI reader's slot
            // layout changes which values land in sender, computer, addresses, server and
            // credentials below.
            Ini ini = new Ini();
            ini.INI_einlesen(ref IN);

            // Slot mapping used throughout: 4 is the sender name, 7 the backed-up computer, 52 the
            // from-address, 64 the to-address, 55 the SMTP host, and 82/85/88 are the login
            // switch, user and password.
            string IN_Sender = IN[4];
            string IN_BackupComp = IN[7];
            string IN_Absender_Mailadresse = IN[52];
            string IN_Empfaenger_Mailadresse = IN[64];
            string IN_ExchangeServer = IN[55];

            string MailStufe = "Normal";

            // Characters 18 to 23 of the OS version string are taken as the version key. For
            // "Microsoft Windows NT 6.1.7601 Service Pack 1" that gives "NT 6.1", which maps to
            // Windows 7. Any other key leaves OSName empty, so the body then reads "unter
            // generiert".
            String OSInfo = System.Environment.OSVersion.ToString();
            String OSName = "";
            switch (OSInfo.PadRight(24).Substring(18, 6))
            {
                
                case "NT 6.1": OSName = "Windows 7"; break;
                case "NT 6.2": OSName = "Windows 8"; break;
            }

            //Authentifizierungsdaten grundsaetzlich gibts keine eigene Anmeldung am Exchangeserver
            Boolean AuthMail = false;
            String AuthMail_Nutzer = "";
            String AuthMail_Pwd = "";
            // Login is switched on only by the exact value "J". Any other value leaves the user
            // name empty, and that empty name still appears in the log line.
            if (IN[82] == "J")
            {
                AuthMail = true;
                AuthMail_Nutzer = IN[85];
                AuthMail_Pwd = IN[88];
            }

            // Called before AktDate and AktZeit are read for the body and for every log entry.
            aktuelleZeit();

            //Eingabevariable
            string Aufruf = "/I";

            //Laufwerke
            string LW1 = null;
            string LW2 = null;
            string LW3 = null;
            string LW4 = null;
            string LW5 = null;
            string LW6 = null;
            string LW7 = null;
            string LW8 = null;
 
            // Slot 0 is a filler so that the drive counter can serve as a 1-based index. Slots 1
            // to 8 start out holding their own names, and a slot keeps that name when fewer drives
            // are found.
            string[] LW = new string[] {" ", "LW1", "LW2", "LW3", "LW4", "LW5", "LW6","LW7","LW8" };

            int LW_Anzahl=0;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Only fixed drives are counted, and only the first eight are kept. Any later
                // fixed drive is skipped, with no message.
                if (drive.DriveType.ToString() == "Fixed" && LW_Anzahl < 8)
                {
                    LW_Anzahl++;
                    // The root without its trailing backslash is kept. For example, "D:\" becomes
                    // "D:", which is the form passed to the free-space query and printed in the
                    // body.
                    LW[LW_Anzahl] = drive.Name.TrimEnd('\\');
                }

            }

            // Slot 1 is copied unconditionally. Slots 2 to 8 become "---" when the count does not
            // reach them, and "---" is the marker the free-space blocks below test for to skip a
            // drive.
            LW1 = LW[1];
            if (LW_Anzahl > 1) { LW2 = LW[2]; } else { LW2 = "---"; }
            if (LW_Anzahl > 2) { LW3 = LW[3]; } else { LW3 = "---"; }
            if (LW_Anzahl > 3) { LW4 = LW[4]; } else { LW4 = "---"; }
            if (LW_Anzahl > 4) { LW5 = LW[5]; } else { LW5 = "---"; }
            if (LW_Anzahl > 5) { LW6 = LW[6]; } else { LW6 = "---"; }
            if (LW_Anzahl > 6) { LW7 = LW[7]; } else { LW7 = "---"; }
            if (LW_Anzahl > 7) { LW8 = LW[8]; } else { LW8 = "---"; }

            //die einzelnen Speicherplatzvariablen
            Info info = new Info();
            // Each counter starts at 0, so a drive whose query throws keeps 0.
            Int64 LW1_frei = 0; Int64 LW2_frei = 0; Int64 LW3_frei = 0; Int64 LW4_frei = 0; Int64 LW5_frei = 0; Int64 LW6_frei = 0; Int64 LW7_frei = 0; Int64 LW8_frei = 0;

            bool LW1_OK = false;
            bool LW2_OK = false;
            bool LW3_OK = false;
            bool LW4_OK = false;
            bool LW5_OK = false;
            bool LW6_OK = false;
            bool LW7_OK = false;
            bool LW8_OK = false;

            // The OK flag is set before the query. If the query throws, the error box is shown,
            // but the drive still gets a body line with the value 0. The same pattern repeats for
            // drives 2 to 8.
            if (LW1 != "" && LW1 != "---")
            {
                LW1_OK = true;
                // Each drive has its own try block, so one failing query does not stop the queries
                // for the remaining drives.
                try
                {
                    LW1_frei = info.Freien_Speicher_ermitteln(LW1);
                    Double N1 = Convert.ToDouble(LW1_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            if (LW2 != "" && LW2 != "---")
            {
                LW2_OK = true;
                try
                {
                    LW2_frei = info.Freien_Speicher_ermitteln(LW2);
                    Double N1 = Convert.ToDouble(LW2_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }

            if (LW3 != "" && LW3 != "---")
            {
                LW3_OK = true;
                try
                {
                    LW3_frei = info.Freien_Speicher_ermitteln(LW3);
                    Double N1 = Convert.ToDouble(LW3_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            if (LW4 != "" && LW4 != "---")
            {
                LW4_OK = true;
                try
                {
                    LW4_frei = info.Freien_Speicher_ermitteln(LW4);
                    Double N1 = Convert.ToDouble(LW4_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }

            if (LW5 != "" && LW5 != "---")
            {
                LW5_OK = true;
                try
                {
                    LW5_frei = info.Freien_Speicher_ermitteln(LW5);
                    Double N1 = Convert.ToDouble(LW5_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }

            if (LW6 != "" && LW6 != "---")
            {
                LW6_OK = true;
                try
                {
                    LW6_frei = info.Freien_Speicher_ermitteln(LW6);
                    Double N1 = Convert.ToDouble(LW6_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            if (LW7 != "" && LW7 != "---")
            {
                LW7_OK = true;
                try
                {
                    LW7_frei = info.Freien_Speicher_ermitteln(LW7);
                    Double N1 = Convert.ToDouble(LW7_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }

            if (LW8 != "" && LW8 != "---")
            {
                LW8_OK = true;
                try
                {
                    LW8_frei = info.Freien_Speicher_ermitteln(LW8);
                    Double N1 = Convert.ToDouble(LW8_frei);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }

            // The drive array is reused here to hold the 12 header fragments. Index 0 to 11 order
            // is the exact reading order of the body's header lines.
            LW = new string[] {"Backup an ",IN_BackupComp," wurde durchgeführt!\nDieses Mail wurde von ",IN_Sender,
            " unter ",OSName," generiert und versandt!\n",
            "Datum: ",AktDate," / ",AktZeit," Uhr\n"
            };

            // With computer "SRV1", sender "PC7" and Windows 7, the first line reads "Backup an
            // SRV1 wurde durchgeführt!". The second reads "Dieses Mail wurde von PC7 unter Windows
            // 7 generiert und versandt!", followed by the date line.
            string Mail_Informationstext = LW[0] + LW[1] + LW[2] + LW[3] + LW[4] + LW[5] + LW[6] + LW[7] + LW[8] + LW[9] + LW[10] + LW[11];

            // One line is appended per flagged drive, in drive order. The value is printed exactly
            // as returned and is followed by the literal " GB", with no conversion here.
            if (LW1_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW1 + " = " + LW1_frei + " GB";
            }
            if (LW2_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW2 + " = " + LW2_frei + " GB";
            }
            if (LW3_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW3 + " = " + LW3_frei + " GB";
            }
            if (LW4_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW4 + " = " + LW4_frei + " GB";
            }
            if (LW5_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW5 + " = " + LW5_frei + " GB";
            }
            if (LW6_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW6 + " = " + LW6_frei + " GB";
            }
            if (LW7_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW7 + " = " + LW7_frei + " GB";
            }
            if (LW8_OK)
            {
                Mail_Informationstext +=  "\nFreier Speicher LW " + LW8 + " = " + LW8_frei + " GB";
            }

            // Stays "OK" only if no catch block below runs. Each failure path overwrites it with
            // "FEHLER" before logging.
            string Ergebnis = "OK";

            string ProtokollEintrag = "";

			
			// Always true, so the whole send and log sequence below always runs.
			bool MailVerschicken = true;
			
			if (MailVerschicken){

            MailMessage E_Mail = new MailMessage();
            // Exchange Server fuer Versand
            // Only the host is given, so the SmtpClient's default port is used.
            SmtpClient Exchange = new SmtpClient(IN_ExchangeServer);

            // Inhalt der E_Mail
            try
            {
                // The display name combines sender and computer, for example "PC7 an SRV1". An
                // empty or malformed from-address or to-address throws here, before anything is
                // sent.
                E_Mail.From = new MailAddress(IN_Absender_Mailadresse, IN_Sender + " an " + IN_BackupComp);
                E_Mail.To.Add(IN_Empfaenger_Mailadresse);

                // Subject

                E_Mail.Subject = "BackupInfo " + IN_BackupComp;
                E_Mail.Body = Mail_Informationstext;


                // E_Mail absenden
                if (AuthMail)
                {
                    // Credentials are attached only when login is switched on. Without them the
                    // client sends with no login.
                    Exchange.Credentials = new NetworkCredential(AuthMail_Nutzer, AuthMail_Pwd);
                    Exchange.EnableSsl = true;
                    Exchange.DeliveryMethod = SmtpDeliveryMethod.Network;
                }

                // The only network step. Any exception it throws skips the success log and the
                // pop-up.
                Exchange.Send(E_Mail);
            }


            catch (System.Net.Mail.SmtpFailedRecipientException e)
            {
				
				// SmtpFailedRecipientException must stay ahead of the SmtpException handler,
				// because it derives from that type and C# rejects a catch order where the base
				// type comes first.
				UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                if (Aufruf == "/I")
                {
					
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Ergebnis = "FEHLER";
                    ProtokollEintrag = AktDate + "/" + AktZeit + " Uhr: " + IN_Absender_Mailadresse + ", " + IN_Empfaenger_Mailadresse + ", " + IN_ExchangeServer + ", " + AuthMail_Nutzer + ", " + Ergebnis;
                    cmdMail_ProtokollEintrag_erstellen(ProtokollEintrag);
                    return;
                }
            }

            catch (System.Net.Mail.SmtpException e)
            {
               // A general SMTP failure also shows the SMTP status code in the message box. The
               // log line records only "FEHLER", without the code.
               UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                
                if (Aufruf == "/I")
                {
                    System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + e.Message + "\n\n" + "Status-Code: " + e.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                Ergebnis = "FEHLER";
                ProtokollEintrag = AktDate + "/" + AktZeit + " Uhr: " + IN_Absender_Mailadresse + ", " + IN_Empfaenger_Mailadresse + ", " + IN_ExchangeServer + ", " + AuthMail_Nutzer + ", " + Ergebnis;
                cmdMail_ProtokollEintrag_erstellen(ProtokollEintrag);
                return;
            }
            catch (System.ArgumentException)
            {
                // Reached when a required value, such as an address, is missing. The network error
                // log gets a separate hint to check the settings.
                UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                
                if (Aufruf == "/I")
                {
                    System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                Ergebnis = "FEHLER";
                ProtokollEintrag = AktDate + "/" + AktZeit + " Uhr: " + IN_Absender_Mailadresse + ", " + IN_Empfaenger_Mailadresse + ", " + IN_ExchangeServer + ", " + AuthMail_Nutzer + ", " + Ergebnis;
                cmdMail_ProtokollEintrag_erstellen(ProtokollEintrag);
                return;
            }
            catch (System.FormatException)
            {
                // Reached when an address is present but not in a valid format.
                UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                
				if (Aufruf == "/I")
                {
                    System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                Ergebnis = "FEHLER";
                ProtokollEintrag = AktDate + "/" + AktZeit + " Uhr: " + IN_Absender_Mailadresse + ", " + IN_Empfaenger_Mailadresse + ", " + IN_ExchangeServer + ", " + AuthMail_Nutzer + ", " + Ergebnis;
                cmdMail_ProtokollEintrag_erstellen(ProtokollEintrag);
                return;
            }
            catch (Exception)
            {
                // Catches everything not handled above, so no exception from this block leaves the
                // method.
                UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                
                if (Aufruf == "/I")
                {
                    System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                Ergebnis = "FEHLER";
                ProtokollEintrag = AktDate + "/" + AktZeit + " Uhr: " + IN_Absender_Mailadresse + ", " + IN_Empfaenger_Mailadresse + ", " + IN_ExchangeServer + ", " + AuthMail_Nutzer + ", " + Ergebnis;
                cmdMail_ProtokollEintrag_erstellen(ProtokollEintrag);
                return;
            }
            finally
            {
                E_Mail.Dispose();
                Exchange.Dispose();
            }

            // The success log line has the same comma-separated layout as the failure lines:
            // date/time, from, to, host, login user and result. The password is never written.
            ProtokollEintrag = AktDate + "/" + AktZeit + " Uhr: " + IN_Absender_Mailadresse + ", " + IN_Empfaenger_Mailadresse + ", " + IN_ExchangeServer + ", " + AuthMail_Nutzer + ", " + Ergebnis;

            cmdMail_ProtokollEintrag_erstellen(ProtokollEintrag);

            // MailStufe is fixed at "Normal", so the pop-up always names the recipient address.
            string PopUp_Nutzer = "";
            if (Aufruf == "/I" )
            {
                if (MailStufe == "Normal" )
                {
                PopUp_Nutzer = IN_Empfaenger_Mailadresse;
				}
                // Reached only after a successful send.
                info = new Info(); PopUp p2 = new PopUp(); info.PopUp_anzeigen(p2, "Mail wurde versandt an " + PopUp_Nutzer+"", 5);

            }
            }
        }

    }
}
