/*
 * Builds and sends one backup notice by e-mail, subject to hourly and daily limits kept in the
 * settings array. The method reads that array once through Ini, finds up to eight fixed drives and
 * asks Info for each one's free space. It then checks and advances the send counters and writes
 * them back before any network work. Next it adds the host IP and a masked hardware address to the
 * body and sends through SmtpClient. Each outcome adds a line to the protocol, and either a
 * message box or a pop-up follows.
 */
using System;
using System.Net.Mail;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    internal partial class cmdMail
    {
        /// <summary>
        /// BackupLW must match a two-character drive name such as "D:", the form taken from
        /// DriveInfo below. Only then does the subject show that drive's free space; otherwise it
        /// shows 0.
        /// </summary>
        public void backup_Mail_mFrSp_versenden(string BackupLW)
        {
            // The array is indexed by fixed positions. The same array is changed in slots 151 to
            // 160 and written back whole, so any other slots read here are kept as they were.
            string[] IniWerte = new string[300];
            Ini ini = new Ini();

            // The call fills IniWerte by reference. Every setting used below, including the
            // counters and limits, comes from this one read.
            ini.INI_einlesen(ref IniWerte);
            IPHostEntry HostEintrag = System.Net.Dns.GetHostEntry(System.Environment.MachineName);
            string ComputerName = "";
            try
            {
                ComputerName = HostEintrag.HostName.ToString();
            }
            catch
            {
                ComputerName = System.Environment.MachineName;
            }
            string OwnName = ComputerName;
            string ServerName = IniWerte[7]; //------ServerName//
            string MailVon = IniWerte[52];
            string MailVonName = IniWerte[64];
            string MailServer = IniWerte[55];
            string Wichtig = "Normal";
            string WindowsVersion = System.Environment.OSVersion.ToString();


            string OSName = "";
            // Takes six characters from index 18 of the OS version string. For "Microsoft Windows
            // NT 6.1.7601 Service Pack 1" that is "NT 6.1", which gives "Windows 7". Any other
            // version leaves OSName empty in the mail text.
            switch (WindowsVersion.PadRight(24).Substring(18, 6))
            {
                case "NT 6.1":
                    OSName = "Windows 7";
                    break;
                case "NT 6.2":
                    OSName = "Windows 8";
                    break;
                default:
                    break;
            }

            bool Authentifiziert = false;
            string UserName = "";
            string SMTP_Passwort = "";
            // Credentials are only set when slot 82 holds exactly "J". Otherwise SmtpClient sends
            // without the values from slots 85 and 88.
            if (IniWerte[82] == "J")
            {
                Authentifiziert = true;
                UserName = IniWerte[85];
                SMTP_Passwort = IniWerte[88];
            }

            aktuelleZeit();

            string I = "/I";

            string LW1 = null;
            string LW2 = null;
            string LW3 = null;
            string LW4 = null;
            string LW5 = null;
            string LW6 = null;
            string LW7 = null;
            string LW8 = null;

            // Slot 0 is never filled; slots 1 to 8 receive drive names in enumeration order. Slots
            // that are not reached keep their placeholder text.
            string[] DriveL = { " ", "LW1", "LW2", "LW3", "LW4", "LW5", "LW6", "LW7", "LW8" };
            int Anzahl = 0;

            // Counts fixed drives and stops storing after the eighth. Anzahl ends as the number
            // of drives found, from 0 to 8, and it decides which LW variables below get a real
            // name.
            foreach (System.IO.DriveInfo LWInfo in DriveInfo.GetDrives())
            {
                if (LWInfo.DriveType.ToString() == "Fixed" && Anzahl < 8)
                {
                    Anzahl++;
                    // Keeps only the drive letter and colon, so "C:\" becomes "C:".
                    DriveL[Anzahl] = LWInfo.Name.TrimEnd('\\');
                }
            }


            // LW1 is taken without a count check. LW2 to LW8 take a name only when at least that
            // many drives were found; otherwise they are set to "---". For example, with three
            // drives LW4 to LW8 are "---" and are skipped below.
            LW1 = DriveL[1];
            if (Anzahl > 1)
            {
                LW2 = DriveL[2];
            }
            else
            {
                LW2 = "---";
            }
            if (Anzahl > 2)
            {
                LW3 = DriveL[3];
            }
            else
            {
                LW3 = "---";
            }
            if (Anzahl > 3)
            {
                LW4 = DriveL[4];
            }
            else
            {
                LW4 = "---";
            }
            if (Anzahl > 4)
            {
                LW5 = DriveL[5];
            }
            else
            {
                LW5 = "---";
            }
            if (Anzahl > 5)
            {
                LW6 = DriveL[6];
            }
            else
            {
                LW6 = "---";
            }
            if (Anzahl > 6)
            {
                LW7 = DriveL[7];
            }
            else
            {
                LW7 = "---";
            }
            if (Anzahl > 7)
            {
                LW8 = DriveL[8];
            }
            else
            {
                LW8 = "---";
            }

            // This one Info instance serves all the free-space queries. A new one is made later
            // for protocol entries and the pop-up.
            Info info = new Info();

            long FreierSpeicherLW1 = 0;
            long FreierSpeicherLW2 = 0;
            long FreierSpeicherLW3 = 0;
            long FreierSpeicherLW4 = 0;
            long FreierSpeicherLW5 = 0;
            long FreierSpeicherLW6 = 0;
            long FreierSpeicherLW7 = 0;
            long FreierSpeicherLW8 = 0;

            bool LW1vorhanden = false;
            bool LW2vorhanden = false;
            bool LW3vorhanden = false;
            bool LW4vorhanden = false;
            bool LW5vorhanden = false;
            bool LW6vorhanden = false;
            bool LW7vorhanden = false;
            bool LW8vorhanden = false;

            // Stays 0 unless a drive name equals BackupLW exactly. Its value goes only into the
            // subject line.
            long SpeicherBackupLW = 0;

            // The vorhanden flag is set before the query. A drive whose query throws still appears
            // in the mail with 0 MB after its error box is shown. The seven blocks below follow
            // the same pattern for LW2 to LW8.
            if (LW1 != "" && LW1 != "---")
            {
                LW1vorhanden = true;
                try
                {
                    FreierSpeicherLW1 = info.Freien_Speicher_ermitteln(LW1);
                    Convert.ToDouble(FreierSpeicherLW1);

                    // The comparison is a plain string match, so "d:" would not match "D:".
                    if (LW1 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW1;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW2 != "" && LW2 != "---")
            {
                LW2vorhanden = true;
                try
                {
                    FreierSpeicherLW2 = info.Freien_Speicher_ermitteln(LW2);
                    Convert.ToDouble(FreierSpeicherLW2);
                    if (LW2 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW2;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW3 != "" && LW3 != "---")
            {
                LW3vorhanden = true;
                try
                {
                    FreierSpeicherLW3 = info.Freien_Speicher_ermitteln(LW3);
                    Convert.ToDouble(FreierSpeicherLW3);
                    if (LW3 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW3;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW4 != "" && LW4 != "---")
            {
                LW4vorhanden = true;
                try
                {
                    FreierSpeicherLW4 = info.Freien_Speicher_ermitteln(LW4);
                    Convert.ToDouble(FreierSpeicherLW4);
                    if (LW4 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW4;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW5 != "" && LW5 != "---")
            {
                LW5vorhanden = true;
                try
                {
                    FreierSpeicherLW5 = info.Freien_Speicher_ermitteln(LW5);
                    Convert.ToDouble(FreierSpeicherLW5);
                    if (LW5 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW5;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW6 != "" && LW6 != "---")
            {
                LW6vorhanden = true;
                try
                {
                    FreierSpeicherLW6 = info.Freien_Speicher_ermitteln(LW6);
                    Convert.ToDouble(FreierSpeicherLW6);
                    if (LW6 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW6;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW7 != "" && LW7 != "---")
            {
                LW7vorhanden = true;
                try
                {
                    FreierSpeicherLW7 = info.Freien_Speicher_ermitteln(LW7);
                    Convert.ToDouble(FreierSpeicherLW7);
                    if (LW7 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW7;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (LW8 != "" && LW8 != "---")
            {
                LW8vorhanden = true;
                try
                {
                    FreierSpeicherLW8 = info.Freien_Speicher_ermitteln(LW8);
                    Convert.ToDouble(FreierSpeicherLW8);
                    if (LW8 == BackupLW)
                    {
                        SpeicherBackupLW = FreierSpeicherLW8;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            //Taegliche  stuendliche Maximalzahl
            string MailStuendlich = IniWerte[163];
            // The two limits come from slots 163 and 166. If either one is empty or fails to
            // parse, its maximum stays 0 and the check below refuses every attempt.
            string MailTaeglich = IniWerte[166];

            int MaxEmailStunde = 0;
            int MaxEmailTag = 0;

            // These slots hold how many mails were already sent in the stored hour and on the
            // stored day.
            string T_stuendlich = IniWerte[154];
            string T_taeglich = IniWerte[160];

            int aktNummerStunde = 0;
            int aktNummerTag = 0;

            // One try covers all four conversions. If an earlier value fails to parse, the later
            // ones keep their initial 0.
            try
            {
                if (T_stuendlich != "")
                {
                    aktNummerStunde = Convert.ToInt16(T_stuendlich);
                }
                if (T_taeglich != "")
                {
                    aktNummerTag = Convert.ToInt16(T_taeglich);
                }

                if (MailStuendlich != "")
                {
                    MaxEmailStunde = Convert.ToInt16(MailStuendlich);
                }

                if (MailTaeglich != "")
                {
                    MaxEmailTag = Convert.ToInt16(MailTaeglich);
                }
            }
            catch
            {
            }
            // Slots 151 and 157 remember the hour and the day of the month when the counters were
            // last written.
            string StundlichMerken = IniWerte[151];
            string TaeglichMerken = IniWerte[157];

            int StundeVorh = 0;
            int TagVorh = 0;

            // If the stored hour is empty or fails to parse, TagVorh also stays 0. The day check
            // below then resets both counters.
            try
            {
                StundeVorh = Convert.ToInt16(StundlichMerken);
                TagVorh = Convert.ToInt16(TaeglichMerken);
            }
            catch (Exception)
            { }

            DateTime ZeitHeute = DateTime.Now;
            string Aktuelle_Zeit = ZeitHeute.ToShortTimeString();
            string Heute = ZeitHeute.ToShortDateString();

            int Stunde = ZeitHeute.Hour;
            int Tag = ZeitHeute.Day;

            // A new day resets both counters. Only the day of the month is compared.
            if (TagVorh != Tag)
            {
                aktNummerTag = 0;
                aktNummerStunde = 0;
            }
            // A new hour resets only the hourly counter. Example: stored hour 14 with count 3, now
            // 15:05, so the count becomes 0 and then 1 after the increment below.
            if (StundeVorh != Stunde)
            {
                aktNummerStunde = 0;
            }

            // The current attempt is counted before the check, so a limit of 5 allows the fifth
            // mail and refuses the sixth.
            aktNummerTag = aktNummerTag + 1;
            aktNummerStunde = aktNummerStunde + 1;

            // A refused attempt only writes protocol entries and returns. The counters are not
            // written back, so refusals do not use up the quota.
            if (aktNummerStunde > MaxEmailStunde || aktNummerTag > MaxEmailTag)
            {
                info = new Info();
                if (aktNummerStunde > MaxEmailStunde)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
                }
                if (aktNummerTag > MaxEmailTag)
                {
                    info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
                }
                return;
            }

            // The counters are stored before sending. A send that fails later still counts against
            // both limits.
            IniWerte[151] = Stunde.ToString();
            IniWerte[154] = aktNummerStunde.ToString();
            IniWerte[157] = Tag.ToString();
            IniWerte[160] = aktNummerTag.ToString();
            // Writes the whole array back, including every slot that was only read.
            ini.INI_neu_schreiben(ref IniWerte);



            string EigeneIPA = null;
            IPHostEntry Host = System.Net.Dns.GetHostEntry(Dns.GetHostName());
            try
            {
                // Prefers the second entry of the host's address list. When the list has only one
                // entry, the index error falls back to the first.
                EigeneIPA = Host.AddressList[1].ToString();
            }
            catch
            {
                EigeneIPA = Host.AddressList[0].ToString();
            }

            string MACAdr = null;

            // The first interface with a six-byte MAC address (12 hex digits) is used.
            NetworkInterface[] NetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface adapter in NetworkInterfaces)
            {
                MACAdr = adapter.GetPhysicalAddress().ToString();
                if (MACAdr.Length == 12) break;
            }

            // Turns the 12 hex digits into colon-separated pairs. Each insert shifts later
            // positions by one, which is why the offsets step by 3. Example: "001A2B3C4D5E"
            // becomes "00:1A:2B:3C:4D:5E".
            MACAdr = MACAdr.Insert(2, ":");
            MACAdr = MACAdr.Insert(5, ":");
            MACAdr = MACAdr.Insert(8, ":");
            MACAdr = MACAdr.Insert(11, ":");
            MACAdr = MACAdr.Insert(14, ":");

            // From "00:1A:2B:3C:4D:5E", offset 12 gives "4D" and offset 15 gives "5E".
            string MacTeil1 = MACAdr.Substring(12, 2);
            string MacTeil2 = MACAdr.Substring(15, 2);

            // Only the last two bytes are kept; the first four are replaced by a fixed prefix.
            // With the example above the result is "AA:BB:CC:DD:4D:5E".
            MACAdr = ("AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2);

            // AktDate is read here and in every log line below. It comes from outside this method,
            // after aktuelleZeit has run.
            string MailText = ("Backup an " + ServerName + " wurde durchgeführt!\n" +
                                 "Dieses Mail wurde von " + OwnName + " unter " + OSName + " generiert und versandt!\n" +
                                 "Datum: " + AktDate + " / " + Aktuelle_Zeit + " Uhr\n");

            // Lines are added in drive order, and only for drives that passed the check above.
            // Values are labelled MB as Freien_Speicher_ermitteln returns them.
            if (LW1vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW1 + " = " + FreierSpeicherLW1 + " MB");
            }

            if (LW2vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW2 + " = " + FreierSpeicherLW2 + " MB");
            }

            if (LW3vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW3 + " = " + FreierSpeicherLW3 + " MB");
            }

            if (LW4vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW4 + " = " + FreierSpeicherLW4 + " MB");
            }

            if (LW5vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW5 + " = " + FreierSpeicherLW5 + " MB");
            }

            if (LW6vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW6 + " = " + FreierSpeicherLW6 + " MB");
            }

            if (LW7vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW7 + " = " + FreierSpeicherLW7 + " MB");
            }

            if (LW8vorhanden)
            {
                MailText = (MailText + "\n" + "Freier Speicher LW " + LW8 + " = " + FreierSpeicherLW8 + " MB");
            }


            // A blank line separates the drive list from the address details.
            MailText = (MailText + "\n\n" + "IP-Adresse: " + EigeneIPA + "\nMAC-Adresse: " + MACAdr);

            string StatusOk = "OK";
            string LogEintrag = "";

            // Mail is always true, so this block always runs once the limits allow sending.
            bool Mail = true;
            if (Mail)
            {
                MailMessage mm = new MailMessage();
                SmtpClient cl = new SmtpClient(MailServer);

                // Each failure branch writes a transfer-error entry, sets StatusOk to "FEHLER",
                // logs a line and returns. Only a successful Send reaches the success log and the
                // pop-up below.
                try
                {
                    // The display name joins the local host name and the server name from the
                    // settings. The single recipient comes from slot 64.
                    mm.From = new MailAddress(MailVon, OwnName + " an " + ServerName);
                    mm.To.Add(MailVonName);
                    // Example subject: "BackupInfo SRV1 / LW D: 51200 MB frei", with 0 in place of
                    // the number when no drive matched BackupLW.
                    mm.Subject = ("BackupInfo " + ServerName + " / LW " + BackupLW + " " + SpeicherBackupLW + " MB frei" );
                    mm.Body = MailText;

                    // Network delivery is set only in the authenticated case. Otherwise SmtpClient
                    // keeps its default delivery method.
                    if (Authentifiziert)
                    {
                        ICredentialsByHost user = new NetworkCredential(UserName, SMTP_Passwort);
                        cl.Credentials = user;
                        cl.EnableSsl = true;
                        cl.DeliveryMethod = SmtpDeliveryMethod.Network;
                    }
                    cl.Send(mm);
                }
                catch (SmtpFailedRecipientException ex)
                {
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (I == "/I")
                    {
                        string Text = ex.Message.ToString();
                        MessageBox.Show(Text, "Probleme mit Mailversand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        StatusOk = "FEHLER";
                        LogEintrag = (AktDate + "/" + Aktuelle_Zeit + " Uhr: " + MailVon + ", " + MailVonName + ", " + MailServer + ", " + UserName + ", " + StatusOk);
                        cmdMail_ProtokollEintrag_erstellen(LogEintrag);
                        return;
                    }
                }
                catch (SmtpException e)
                {
                    // The box shows the SMTP status code together with the message, for telling
                    // server refusals from connection problems.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    if (I == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!\n\n" +
                                        e.Message + "\n\nStatus-Code: " + e.StatusCode,
                                        "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    StatusOk = "FEHLER";
                    LogEintrag = (AktDate + "/" + Aktuelle_Zeit + " Uhr: " + MailVon + ", " + MailVonName + ", " + MailServer + ", " + UserName + ", " + StatusOk);
                    cmdMail_ProtokollEintrag_erstellen(LogEintrag);
                    return;
                }
                catch (System.ArgumentException)
                {
                    // ArgumentException here comes from empty or malformed address settings, so a
                    // second entry goes to the network error protocol with that hint.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
                    if (I == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    StatusOk = "FEHLER";
                    LogEintrag = (AktDate + "/" + Aktuelle_Zeit + " Uhr: " + MailVon + ", " + MailVonName + ", " + MailServer + ", " + UserName + ", " + StatusOk);
                    cmdMail_ProtokollEintrag_erstellen(LogEintrag);
                    return;
                }
                catch (FormatException)
                {
                    // FormatException comes from a malformed e-mail address; the entry text still
                    // labels it as a network problem.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
                    if (I == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    StatusOk = "FEHLER";
                    LogEintrag = (AktDate + "/" + Aktuelle_Zeit + " Uhr: " + MailVon + ", " + MailVonName + ", " + MailServer + ", " + UserName + ", " + StatusOk);
                    cmdMail_ProtokollEintrag_erstellen(LogEintrag);
                    return;
                }
                catch (Exception)
                {
                    // Any other exception ends here; the number 3 in its text tells this branch
                    // apart from the others in the network protocol.
                    UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
                    NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
                    if (I == "/I")
                    {
                        MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    StatusOk = "FEHLER";
                    LogEintrag = (AktDate + "/" + Aktuelle_Zeit + " Uhr: " + MailVon + ", " + MailVonName + ", " + MailServer + ", " + UserName + ", " + StatusOk);
                    cmdMail_ProtokollEintrag_erstellen(LogEintrag);
                    return;
                }
                finally
                {
                    mm.Dispose();
                    cl.Dispose();
                }

                // The success line has the same layout as the failure lines, with StatusOk still
                // "OK".
                LogEintrag = (AktDate + "/" + Aktuelle_Zeit + " Uhr: " + MailVon + ", " + MailVonName + ", " + MailServer + ", " + UserName + ", " + StatusOk);
                cmdMail_ProtokollEintrag_erstellen(LogEintrag);

                string MailPflicht = "";
                if (I == "/I")
                {
                    // Wichtig is always "Normal", so the pop-up always names the recipient from
                    // slot 64.
                    switch (Wichtig)
                    {
                        case "Normal":
                            MailPflicht = MailVonName;
                            break;

                        default:
                            break;
                    }
                    info = new Info();
                    PopUp P = new PopUp();
                    // The pop-up shows only after the success line has been logged; the last
                    // argument is passed through to PopUp_anzeigen unchanged.
                    info.PopUp_anzeigen(P, "Mail an " + MailPflicht + " wurde versandt!", 5);
                }
            }
        }
    }
}
