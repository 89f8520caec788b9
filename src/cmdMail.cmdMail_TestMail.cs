/*
 * Both methods read the settings array through Ini and send a mail through an SmtpClient pointed
 * at the configured server, adding credentials only when authentication is switched on. Every exit
 * writes a log line through cmdMail_ProtokollEintrag_erstellen holding date, time, sender,
 * recipient, server, user name and OK or FEHLER. Failures also write to the transfer log, and all
 * but the recipient and SMTP cases write to the network error log as well, before showing a
 * message box. Success shows a popup instead. cmd_TestMail_versenden additionally counts each
 * attempt against hourly and daily limits kept in the same settings array, writing the counters
 * back before it sends.
 */
using System;
using System.Net.Mail;
using System.Net;

namespace ServerUeberwachungLight
{
	partial class cmdMail
	{
		/// <summary>
		/// Sends a fixed notification from the settings' sender address to the recipient stored at
		/// index 64, using AktDate and AktZeit for the timestamp.
		/// </summary>
		public void cmd_Mail_versenden()
		{
			// INI_einlesen fills this array through ref, so every index read below must stay under
			// 300.
			String[] Einstellungen = new String[300];
			Ini INI_Klasse = new Ini();
			INI_Klasse.INI_einlesen(ref Einstellungen);

			String MsgFROM = Einstellungen[4];
			String MsgTO = Einstellungen[7];

			String MsgAddressFrom = Einstellungen[52];
			String MsgAddressTo = Einstellungen[64];
			String MsgSmtpServer = Einstellungen[55];
			String popup_show = "Normal";

			Boolean MailserverAuth = false;
			String Mailserver_Auth_UserName = "";
			String Mailserver_Auth_UserPass = "";

			// Only the exact value "J" enables authentication; otherwise the user name stays
			// empty, so the log lines carry an empty user field.
			if (Einstellungen[82] == "J")
			{
				MailserverAuth = true;
				Mailserver_Auth_UserName = Einstellungen[85];
				Mailserver_Auth_UserPass = Einstellungen[88];
			}

			// Must run before the body and log lines are built, because both read AktDate and
			// AktZeit.
			aktuelleZeit();

			String Aufruf = "/I";
			String cmd_Body = "Dieses Mail wurde vom " + MsgFROM + " an " + MsgTO + "\ngeneriert und versandt!\nDatum: " + AktDate + " / " + AktZeit + " Uhr";
			String cmd_Errorlevel = "OK";
			String protokoll_string = "";

			Boolean mailtrue = true;

			if (mailtrue == true)
			{
				MailMessage Mailnachricht = new MailMessage();

				SmtpClient Mailversender = new SmtpClient(MsgSmtpServer);

				try
				{
					// The display name joins the two settings values as "MsgFROM an MsgTO"; an
					// empty or malformed address here or in To.Add raises ArgumentException or
					// FormatException, which the matching handlers below catch.
					Mailnachricht.From = new System.Net.Mail.MailAddress(MsgAddressFrom, MsgFROM + " an " + MsgTO);
					Mailnachricht.To.Add(MsgAddressTo);
					Mailnachricht.Subject = "TestMail";
					Mailnachricht.Body = cmd_Body;

					if (MailserverAuth)
					{
						Mailversender.Credentials = new NetworkCredential(Mailserver_Auth_UserName, Mailserver_Auth_UserPass);
						Mailversender.EnableSsl = true;
						Mailversender.DeliveryMethod = SmtpDeliveryMethod.Network;
					}

					// Server-side failures surface here as SmtpException; the more specific
					// SmtpFailedRecipientException derives from it, which is why its handler has
					// to come first.
					Mailversender.Send(Mailnachricht);

				}
				catch (SmtpFailedRecipientException e1)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show(e1.Message, "Probleme mit Mailversand",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						cmd_Errorlevel = "FEHLER";
						// The password is never written to the log; a line reads like "date/time
						// Uhr: from, to, server, user, FEHLER".
						protokoll_string = AktDate + "/" + AktZeit + " Uhr: " + MsgAddressFrom + ", " + MsgAddressTo + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
						cmdMail_ProtokollEintrag_erstellen(protokoll_string);
						return;
					}

				}
				catch (SmtpException f1)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + f1.Message + "\n\nStatus-Code: " + f1.StatusCode, "Probleme mit Mailversand ",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";
					protokoll_string = AktDate + "/" + AktZeit + " Uhr: " + MsgAddressFrom + ", " + MsgAddressTo + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				catch (ArgumentException)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
					NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";
					protokoll_string = AktDate + "/" + AktZeit + " Uhr: " + MsgAddressFrom + ", " + MsgAddressTo + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				catch (FormatException)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";
					protokoll_string = AktDate + "/" + AktZeit + " Uhr: " + MsgAddressFrom + ", " + MsgAddressTo + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				catch (Exception)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";

					protokoll_string = AktDate + "/" + AktZeit + " Uhr: " + MsgAddressFrom + ", " + MsgAddressTo + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;

					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				finally
				{
				    Mailnachricht.Dispose();
				    Mailversender.Dispose();
				}

				// Reached only when Send returned without throwing, so cmd_Errorlevel is still
				// "OK".
				protokoll_string = AktDate + "/" + AktZeit + " Uhr: " + MsgAddressFrom + ", " + MsgAddressTo + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;

				cmdMail_ProtokollEintrag_erstellen(protokoll_string);

				String empf = "";

				if (Aufruf == "/I")
				{
                    // popup_show is set to "Normal" above, so empf always receives the recipient
                    // address before the popup is shown.
                    switch (popup_show)
                    {
                        case "Normal":
                            {
                                empf = MsgAddressTo;
                                break;
                            }
                    }

					Info info = new Info();
					PopUp popFenster = new PopUp();
					info.PopUp_anzeigen(popFenster, "Mail wurde versandt an " + empf, 5);

				}

				return;

			}

		}
		/// <summary>
		/// Sends a diagnostic test mail to Empfaenger1 once the sending limits allow it; the value
		/// "---" selects the configured default recipient.
		/// </summary>
		public void cmd_TestMail_versenden(String Empfaenger1)
		{
			String[] Einstellungen = new String[300];
			Ini INI_Klasse = new Ini();
			INI_Klasse.INI_einlesen(ref Einstellungen);

			System.Net.IPHostEntry myHost;
			// The fallback to the machine name applies only when reading HostName throws; the
			// lookup itself runs outside the try.
			myHost = System.Net.Dns.GetHostEntry(Environment.MachineName);
			String hostname = "";

			try
			{
				hostname = myHost.HostName.ToString();
			}
			catch
			{
				hostname = Environment.MachineName;
			}

			String MsgFROM = hostname;
			String MsgTO = Einstellungen[7];

			String MsgAddressFrom = Einstellungen[52];

			// "---" is the marker for no explicit recipient and is replaced by the same recipient
			// that cmd_Mail_versenden uses.
			if (Empfaenger1 == "---")
			{
				Empfaenger1 = Einstellungen[64];
			}

			String MsgSmtpServer = Einstellungen[55];
			String popup_show = "Normal";

			Boolean MailserverAuth = false;
			String Mailserver_Auth_UserName = "";
			String Mailserver_Auth_UserPass = "";

			if (Einstellungen[82] == "J")
			{
				MailserverAuth = true;
				Mailserver_Auth_UserName = Einstellungen[85];
				Mailserver_Auth_UserPass = Einstellungen[88];
			}

			aktuelleZeit();

			//Limitierung zu Ende zählen

			String Max_Mails_in_1_Stunde = Einstellungen[163];
			String Max_Mails_in_1_Tag = Einstellungen[166];

			int HourLimit = 0;
			int DayLimit = 0;


			String HourCheck_aktuell_Zahl = Einstellungen[154];
			String DayCheck_aktuell_Zahl = Einstellungen[160];

			int HourCheck_aktuell = 0;
			int DayCheck_aktuell = 0;

			try
			{
				// Empty values skip conversion and stay 0; a non-numeric value or one above 32767
				// makes ToInt16 throw, and the empty catch leaves that value and all later ones in
				// this block at 0.
				if (HourCheck_aktuell_Zahl != "")
				{
					HourCheck_aktuell = Convert.ToInt16(HourCheck_aktuell_Zahl);
				}
				if (DayCheck_aktuell_Zahl != "")
				{
					DayCheck_aktuell = Convert.ToInt16(DayCheck_aktuell_Zahl);
				}
				if (Max_Mails_in_1_Stunde != "")
				{
					HourLimit = Convert.ToInt16(Max_Mails_in_1_Stunde);
				}
				if (Max_Mails_in_1_Tag != "")
				{
					DayLimit = Convert.ToInt16(Max_Mails_in_1_Tag);
				}
			}
			catch
			{
			}

			String HourCheck_letzter_Zeitpunkt = Einstellungen[151];
			String DayCheck_letzter_Zeitpunkt = Einstellungen[157];

			int HourCheck_letzter_Zeitpunkt_Zahl = 0;
			int DayCheck_letzter_Zeitpunkt_Zahl = 0;

			try
			{
				// If either stored value fails to parse, the day number stays 0, which never
				// equals a real day of the month, so the counters below are reset.
				HourCheck_letzter_Zeitpunkt_Zahl = Convert.ToInt16(HourCheck_letzter_Zeitpunkt);
				DayCheck_letzter_Zeitpunkt_Zahl = Convert.ToInt16(DayCheck_letzter_Zeitpunkt);
			}
			catch (Exception)
			{
			}

			DateTime EjetztZeitpunkt = System.DateTime.Now;
			String SendeZeit = EjetztZeitpunkt.ToShortTimeString();
			int HourAktNum = EjetztZeitpunkt.Hour;
			// Day is the day of the month (1 to 31), so the daily reset compares only that number,
			// not the full date.
			int DayAktNum = EjetztZeitpunkt.Day;


			// A new day clears both counters, because the hour counter would otherwise carry over
			// when the same hour comes round again on a different day.
			if (DayCheck_letzter_Zeitpunkt_Zahl != DayAktNum)
			{
				DayCheck_aktuell = 0;
				HourCheck_aktuell = 0;

			}

			// Example: stored hour 14 with count 3, now 15:05, gives a reset to 0 and then 1 after
			// the increment below.
			if (HourCheck_letzter_Zeitpunkt_Zahl != HourAktNum)
			{
				HourCheck_aktuell = 0;

			}

			// Counting the current attempt before the check means a limit of N allows exactly N
			// mails in the period.
			HourCheck_aktuell = HourCheck_aktuell + 1;
			DayCheck_aktuell = DayCheck_aktuell + 1;


			// Example: hourly limit 5 with count 5 already stored for this hour gives 6 > 5, so
			// the mail is blocked; an empty limit stays 0 and blocks every attempt.
			if (HourCheck_aktuell > HourLimit || DayCheck_aktuell > DayLimit)
			{

				Info info = new Info();

				if (HourCheck_aktuell > HourLimit)
				{
					info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
				}

				if (DayCheck_aktuell > DayLimit)
				{
					info.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
				}

				// Returns before the counters are written back, so a blocked attempt does not
				// raise the stored counts.
				return;
			}

			// The counters are saved before sending, so an attempt that later fails to send still
			// counts against the limits.
			Einstellungen[151] = HourAktNum.ToString();
			Einstellungen[154] = HourCheck_aktuell.ToString();
			Einstellungen[157] = DayAktNum.ToString();
			Einstellungen[160] = DayCheck_aktuell.ToString();

			INI_Klasse.INI_neu_schreiben(ref Einstellungen);


			String Aufruf = "/I";

			String SMTPSERVER = null;
			System.Net.IPHostEntry myHost2;
			myHost2 = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());

			try
			{
				// Uses the second address when the host has one and falls back to the first when
				// indexing past the list end throws.
				SMTPSERVER = myHost2.AddressList[1].ToString();
			}
			catch
			{
				SMTPSERVER = myHost2.AddressList[0].ToString();
			}


			String MACAdresse = null;
			// The first interface with a six-byte MAC address (12 hex digits) is used.
			foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
			{
				MACAdresse = ni.GetPhysicalAddress().ToString();
				if (MACAdresse.Length == 12) break;
			}
			// Each insert shifts later positions by one, turning "001A2B3C4D5E" into
			// "00:1A:2B:3C:4D:5E".
			MACAdresse = MACAdresse.Insert(2, ":");
			MACAdresse = MACAdresse.Insert(5, ":");
			MACAdresse = MACAdresse.Insert(8, ":");
			MACAdresse = MACAdresse.Insert(11, ":");
			MACAdresse = MACAdresse.Insert(14, ":");

			// In that example the colon form's positions 12 and 15 hold "4D" and "5E", the last
			// two octets.
			String MacTeil1 = MACAdresse.Substring(12, 2);
			String MacTeil2 = MACAdresse.Substring(15, 2);

			// The first four octets are replaced by fixed text, giving "AA:BB:CC:DD:4D:5E" for the
			// example.
			MACAdresse = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;



			String cmd_Body = "";

			// The two bodies differ only in the Auth-User line, which shows "---" when no login is
			// configured.
			if (MailserverAuth == true)
			{
				cmd_Body = "Dieses Mail wurde vom " + MsgFROM + " an " + MsgTO + "\ngeneriert und versandt!\nDatum: " + AktDate + " / " + SendeZeit + " Uhr \n\nSMTP-Server: " + MsgSmtpServer + "\nAuth-User: " + Mailserver_Auth_UserName + "\n\nIP-Adresse: " + SMTPSERVER + "\nMAC-Adresse: " + MACAdresse;
			}
			else
			{
				cmd_Body = "Dieses Mail wurde vom " + MsgFROM + " an " + MsgTO + "\ngeneriert und versandt!\nDatum: " + AktDate + " / " + SendeZeit + " Uhr \n\nSMTP-Server: " + MsgSmtpServer + "\nAuth-User: ---\n\nIP-Adresse: " + SMTPSERVER + "\nMAC-Adresse: " + MACAdresse;
			}


			String cmd_Errorlevel = "OK";
			String protokoll_string = "";

			Boolean mailtrue = true;

			if (mailtrue == true)
			{
				MailMessage Mailnachricht = new MailMessage();


				SmtpClient Mailversender = new SmtpClient(MsgSmtpServer);

				try
				{
					Mailnachricht.From = new System.Net.Mail.MailAddress(MsgAddressFrom, MsgFROM + " an " + MsgTO);
					// Uses Empfaenger1 rather than the settings value, so an explicit recipient
					// overrides the default.
					Mailnachricht.To.Add(Empfaenger1);
					Mailnachricht.Subject = "TestMail";
					Mailnachricht.Body = cmd_Body;

					if (MailserverAuth == true)
					{
						Mailversender.Credentials = new NetworkCredential(Mailserver_Auth_UserName, Mailserver_Auth_UserPass);
						Mailversender.EnableSsl = true;
						Mailversender.DeliveryMethod = SmtpDeliveryMethod.Network;
					}

					Mailversender.Send(Mailnachricht);

				}
				catch (SmtpFailedRecipientException e1)
				{

					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show(e1.Message, "Probleme mit Mailversand",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						cmd_Errorlevel = "FEHLER";
						// Test log lines use SendeZeit and the actual recipient, not AktZeit and the
						// configured one.
						protokoll_string = AktDate + "/" + SendeZeit + " Uhr: " + MsgAddressFrom + ", " + Empfaenger1 + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
						cmdMail_ProtokollEintrag_erstellen(protokoll_string);
						return;
					}

				}
				catch (SmtpException f1)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!\n\n" + f1.Message + "\n\nStatus-Code: " + f1.StatusCode, "Probleme mit Mailversand ",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";
					protokoll_string = AktDate + "/" + SendeZeit + " Uhr: " + MsgAddressFrom + ", " + Empfaenger1 + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				catch (ArgumentException)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
					NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";
					protokoll_string = AktDate + "/" + SendeZeit + " Uhr: " + MsgAddressFrom + ", " + Empfaenger1 + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				catch (FormatException)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";
					protokoll_string = AktDate + "/" + SendeZeit + " Uhr: " + MsgAddressFrom + ", " + Empfaenger1 + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;
					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				catch (Exception)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler", "Mail konnte nicht versandt werden");
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");

					if (Aufruf == "/I")
					{
						System.Windows.Forms.MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ",
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}

					cmd_Errorlevel = "FEHLER";

					protokoll_string = AktDate + "/" + SendeZeit + " Uhr: " + MsgAddressFrom + ", " + Empfaenger1 + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;

					cmdMail_ProtokollEintrag_erstellen(protokoll_string);
					return;

				}
				finally
				{
				    Mailnachricht.Dispose();
				    Mailversender.Dispose();
				}

				protokoll_string = AktDate + "/" + SendeZeit + " Uhr: " + MsgAddressFrom + ", " + Empfaenger1 + ", " + MsgSmtpServer + ", " + Mailserver_Auth_UserName + ", " + cmd_Errorlevel;

				cmdMail_ProtokollEintrag_erstellen(protokoll_string);

				String empf = "";

				if (Aufruf == "/I")
				{
                    switch (popup_show)
                    {
                        case "Normal":
                            {
                                empf = Empfaenger1;
                                break;
                            }
                    }

					Info info = new Info();
					PopUp popFenster = new PopUp();
					info.PopUp_anzeigen(popFenster, "Mail an " + empf + " wurde versandt.", 5);

				}

				return;

			}
		}
	}
}
