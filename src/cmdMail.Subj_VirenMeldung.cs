/*
 * Sends e-mail notices through the mail server named in the ini data, logging into it when the ini
 * flag asks for that. cmd_Mail_Subj_versenden sends a short notice with a subject chosen by the
 * caller. cmd_Mail_VirenMeldung_versenden sends a fixed malware alert with the host's IP and a
 * partly masked MAC address. Before sending, it checks and updates the hourly and daily send
 * counters stored in the ini data. Both methods read the ini array fresh on each call and share
 * the same error handling: every failure is logged, shown in a message box and ends the method,
 * while a success is logged with OK and announced in a pop-up.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Mail;

namespace ServerUeberwachungLight
{
	partial class cmdMail
	{
		/// <summary>
		/// Sends one mail with the caller's subject to the single configured recipient; the body
		/// names the sender, the detected OS and the event time.
		/// </summary>
		public void cmd_Mail_Subj_versenden(String Betreff)
		{
			// INI_einlesen fills this array by reference, and every setting below is read from
			// fixed indexes in it.
			String [] ini_Daten = new String[300] ;
			Ini IniLib = new Ini();
			IniLib.INI_einlesen(ref ini_Daten) ;	
			
			// Index 4 holds the sender name, 7 the recipient name, 52 the sender address, 64 the
			// recipient address and 55 the mail server host.
			String Absendername     	= ini_Daten[4];
			String Empfaengername   	= ini_Daten[7];
			String Absenderadresse  	= ini_Daten[52];
			String Empfaengeradresse  	= ini_Daten[64];	
			String SMTP                 = ini_Daten[55];     
			
			// OS-Feststellung
			
			String vers = System.Environment.OSVersion.ToString();
			String OS = "";
			
			// For an OSVersion text such as "Microsoft Windows NT 6.1.7601 Service Pack 1",
			// characters 18 to 23 are "NT 6.1", which gives "Windows 7"; any version not listed
			// leaves OS empty in the body.
			switch (vers.PadRight(24).Substring(18, 6))
			{
				case "NT 6.1": OS = "Windows 7"; break;
				case "NT 6.2": OS = "Windows 8 / Windows Server 2012"; break;
				case "NT 6.3": OS = "Windows 8.1 / Windows Server 2012 R2"; break; 
			}
			
			Boolean SMTPAuth = false;
			String AccountName = "";
			String AccountPWD = "";
			
			// Only the exact value "J" turns on login; any other value keeps the account name
			// empty, and that empty name still appears in the log line.
			if (ini_Daten[82] == "J")
			{
				SMTPAuth = true;
				AccountName = ini_Daten[85];
				AccountPWD = ini_Daten[88];
			}
			
			// Must run before the body is built, because the body and every log line read AktDate
			// and AktZeit.
			aktuelleZeit();
			
			// Popup_an is fixed to "/I", so every pop-up and message box branch below runs.
			String Popup_an = "/I";
			
			String Nachrichteninhalt = "Dieses Mail wurde von " + Absendername + " unter "+ OS + " generiert und versandt!" + "\n" + "Ereigniszeitpunkt: " + AktDate + " / " + AktZeit + " Uhr";
			String Statuscode = "OK";
			
			String Eintrag = "";

			// Flag is always true here, so the send block always runs.
			Boolean Flag = true;
			
			if (Flag == true)
			{
				// Mail versenden
				
				MailMessage objMail = new MailMessage();
				
				
				// The client takes the host from ini index 55 and keeps the default port.
				SmtpClient objSmtp = new SmtpClient(SMTP);
				
				// Protokolleintrag: Datum und Uhrzeit, Sender, Empfänger, SMTP-Server, Account, Mailversand OK/FEHLER
				
				try
				{
			    	// The display name combines the sender and recipient names, as in "<sender> an
			    	// <recipient>".
			    	objMail.From = new MailAddress(Absenderadresse, Absendername + " an " + Empfaengername);
			    	objMail.To.Add(Empfaengeradresse);
			    	objMail.Subject = Betreff;
			    	objMail.Body = Nachrichteninhalt;
			    	if (SMTPAuth == true)
			    	{
						objSmtp.Credentials = new System.Net.NetworkCredential(AccountName,AccountPWD);
						objSmtp.EnableSsl = true;
						objSmtp.DeliveryMethod = SmtpDeliveryMethod.Network;
			    	}
			    	// Send blocks until the server accepts the mail or an exception is thrown, so
			    	// the success log below is reached only after delivery to the server.
			    	objSmtp.Send(objMail);
				}
				
				catch (SmtpFailedRecipientException error)
				{
					// This catch must stay above the SmtpException catch, because
					// SmtpFailedRecipientException derives from SmtpException and would otherwise
					// never be reached.
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					if (Popup_an == "/I")
					{
						String Fehlermeldung;
						
						Fehlermeldung = error.Message.ToString();
						MessageBox.Show(Fehlermeldung,"Probleme mit Mailversand",MessageBoxButtons.OK,MessageBoxIcon.Error);
						Statuscode = "FEHLER";
						Eintrag = AktDate + "/" + AktZeit + " Uhr: " + Absenderadresse + ", " + Empfaengeradresse + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
						
						cmdMail_ProtokollEintrag_erstellen(Eintrag);
						
						return;
					}
				}
			    	
				catch (SmtpException error)
				{
					// Adds the SMTP status code to the message box so the server's reply can be
					// told apart from a network failure.
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					if (Popup_an == "/I")
						{
						MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + error.Message + "\n\n" + "Status-Code: " + error.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + AktZeit + " Uhr: " + Absenderadresse + ", " + Empfaengeradresse + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				catch (ArgumentException)
				{
					
					// An empty or null sender or recipient address ends up here, so this path also
					// writes a network log entry that points to missing settings.
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
					
					if (Popup_an == "/I")
					{
						MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);						
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + AktZeit + " Uhr: " + Absenderadresse + ", " + Empfaengeradresse + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				catch (FormatException)
				{

					// MailAddress and To.Add throw FormatException for a badly formed address,
					// which also lands here and is logged as a network problem.
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
					
					if (Popup_an == "/I")
					{
						MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);						
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + AktZeit + " Uhr: " + Absenderadresse + ", " + Empfaengeradresse + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				
				catch (Exception)
				{
					// Any other failure, such as an unreachable host name, is logged and shown
					// without details.
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
					
					if (Popup_an == "/I")
					{
						MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
						
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + AktZeit + " Uhr: " + Absenderadresse + ", " + Empfaengeradresse + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				finally
				{
				    objMail.Dispose();
				    objSmtp.Dispose();
				}
				
				// Statuscode is still "OK" here, because every failure path returned before this
				// point.
				Eintrag = AktDate + "/" + AktZeit + " Uhr: " + Absenderadresse + ", " + Empfaengeradresse + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
				cmdMail_ProtokollEintrag_erstellen(Eintrag);
				
				// Popup-Fenster --> Mail wurde an x versendet

				String MailversandMeldungen = "Normal";
							
				String Mailweiterleiten = "";
				if (Popup_an == "/I")
				{
					// MailversandMeldungen is always "Normal", so the pop-up always names the
					// configured recipient address.
					switch (MailversandMeldungen)
					{
		  			    case "Normal": Mailweiterleiten = Empfaengeradresse; break;
						
					}
					
					Info info = new Info();
					PopUp PopUp_fenster = new PopUp();
					PopUp_fenster = new PopUp();
				    // The pop-up is shown only after the log entry has been written.
				    info.PopUp_anzeigen(PopUp_fenster, "Mail an " + Mailweiterleiten + " wurde versandt!", 5);
				}
			}
		}	
		
		/// <summary>
		/// Sends the malware alert to Empfaenger1 and, unless it is "---", also to Empfaenger2. It
		/// first enforces the hourly and daily limits stored in the ini data and writes the updated
		/// counters back.
		/// </summary>
		public void cmd_Mail_VirenMeldung_versenden(String Empfaenger1, String Empfaenger2)
		{
			// ini-Datei einlesen

			String [] ini_Daten = new String[300] ;
			Ini IniLib = new Ini();
			IniLib.INI_einlesen(ref ini_Daten) ;
			
			// Hostname ermitteln
			
			IPHostEntry host = Dns.GetHostEntry(Environment.MachineName);
			String hostname = "";
			
			// Only reading HostName is guarded; if it fails, the bare machine name is used as the
			// sender name.
			try
			{
				hostname = host.HostName.ToString();
			}
			catch
			{
				hostname = Environment.MachineName;
			}
			
			String Absendername   	= hostname;
			String Empfaengername   	= ini_Daten[7];

			String Absenderadresse  	= ini_Daten[52];
			
			// "---" means the caller gave no address, so the configured default recipient at index
			// 64 is used.
			if (Empfaenger1 == "---")
			{
				Empfaenger1 = ini_Daten[64];			
			}
			
			String SMTP                 = ini_Daten[55];     
			// The subject is fixed, so the caller cannot change it.
			String Betreff = "!!! Schadsoftware entdeckt !!!";

			
			// OS-Feststellung
			
			String vers = System.Environment.OSVersion.ToString();
			String OS = "";
			
			switch (vers.PadRight(24).Substring(18, 6))
			{
				case "NT 6.1": OS = "Windows 7"; break;
				case "NT 6.2": OS = "Windows 8 / Windows Server 2012"; break;
				case "NT 6.3": OS = "Windows 8.1 / Windows Server 2012 R2"; break; 
			}
			
			Boolean SMTPAuth = false;
			String AccountName = "";
			String AccountPWD = "";
			
			if (ini_Daten[82] == "J")
			{
				SMTPAuth = true;
				AccountName = ini_Daten[85];
				AccountPWD = ini_Daten[88];
			}
			
			aktuelleZeit();
			
			String Popup_an = "/I";
			
			// ini lesen: Mailversandbegrenzung
			String Mailversand_erlaubt_max_pro_Stunde_aus_ini  = ini_Daten[163];
			String Mailversand_erlaubt_max_pro_Tag_aus_ini     = ini_Daten[166];
			// ini lesen: Mailversandanzahl
			String Mailversand_max_letzte_Stunde_aus_ini   = ini_Daten[154];
			String Mailversand_max_letzter_Tag_aus_ini     = ini_Daten[160];
			
			Int32 Mailversand_erlaubt_max_pro_Stunde = 0;
			Int32 Mailversand_erlaubt_max_pro_Tag    = 0;
			
			Int32 Mailversand_max_letzte_Stunde      = 0;
			Int32 Mailversand_max_letzter_Tag        = 0;
			
			// All four values share one try, so one unparsable value leaves it and every later
			// value at 0. A limit of 0 blocks sending, because each counter is at least 1 after
			// the increment below.
			try
			{
				if (Mailversand_max_letzte_Stunde_aus_ini != "")
				{
					Mailversand_max_letzte_Stunde = Convert.ToInt16(Mailversand_max_letzte_Stunde_aus_ini);
				}
				
				if (Mailversand_max_letzter_Tag_aus_ini != "")
				{
					Mailversand_max_letzter_Tag = Convert.ToInt16(Mailversand_max_letzter_Tag_aus_ini);
				}
				
				if (Mailversand_erlaubt_max_pro_Stunde_aus_ini != "")
				{
					Mailversand_erlaubt_max_pro_Stunde = Convert.ToInt16(Mailversand_erlaubt_max_pro_Stunde_aus_ini);
				}
	
				if (Mailversand_erlaubt_max_pro_Tag_aus_ini != "")
				{
					Mailversand_erlaubt_max_pro_Tag = Convert.ToInt16(Mailversand_erlaubt_max_pro_Tag_aus_ini);
				}
			}
			catch
			{
				
			}
			
			
			String Letzter_Mailversand_dat                        = ini_Daten[151];
			
			String Letzter_Mailversand_dat_Tag                    = ini_Daten[157];
			
			Int32 Letzter_Mailversand_dat_aus_ini                 = 0;
			Int32 Letzter_Mailversand_dat_Tag_aus_ini             = 0;
			
			
			
			// If the stored hour fails to parse, the stored day is never parsed and stays 0. Since
			// Day is always 1 to 31, both counters are then reset below.
			try
			{
				Letzter_Mailversand_dat_aus_ini     = Convert.ToInt16(Letzter_Mailversand_dat);
				Letzter_Mailversand_dat_Tag_aus_ini = Convert.ToInt16(Letzter_Mailversand_dat_Tag);
			}
			catch (Exception)
			{

			}
			
			DateTime Zeit1 = new DateTime();
			Zeit1 = DateTime.Now;
			String UhrzeitString = Zeit1.ToShortTimeString();
			String DatumString = Zeit1.ToShortDateString();
			Int32 UhrzeitInt = Zeit1.Hour;
			Int32 TagInt = Zeit1.Day;
			
			// Only the day of the month is compared; a different day resets both counters, because
			// a new day also starts a new hour window.
			if (Letzter_Mailversand_dat_Tag_aus_ini != TagInt)
			{
				Mailversand_max_letzter_Tag = 0;
				Mailversand_max_letzte_Stunde = 0;
			}
			
			// Only the hour of the day is compared; a different hour resets just the hourly count.
			if (Letzter_Mailversand_dat_aus_ini != UhrzeitInt)
			{
				Mailversand_max_letzte_Stunde = 0;

			}
			// Example: hourly limit 3, stored hour 14 with count 2 on the same day; at 14:xx the
			// count becomes 3, which is not more than 3, so the mail is sent. The next call that
			// hour reaches 4 and is blocked.
			Mailversand_max_letzte_Stunde++;
			Mailversand_max_letzter_Tag++;
			
			// Either limit alone is enough to block the mail, and each limit that was exceeded
			// gets its own log entry.
			if (Mailversand_max_letzte_Stunde > Mailversand_erlaubt_max_pro_Stunde|| Mailversand_max_letzter_Tag > Mailversand_erlaubt_max_pro_Tag)
			{
				Info Error = new Info();
				if (Mailversand_max_letzte_Stunde > Mailversand_erlaubt_max_pro_Stunde)
				{
					Error.ProtokollEintrag_erstellen("Fehler", "Die max. pro Stunde erlaubte Anzahl an Mails wurde überschritten.");
				}
				
				if (Mailversand_max_letzter_Tag > Mailversand_erlaubt_max_pro_Tag)
				{
					Error.ProtokollEintrag_erstellen("Fehler", "Die max. pro Tag erlaubte Anzahl an Mails wurde überschritten.");
				}
				// Returns before the counters are written, so a blocked attempt does not raise the
				// stored counts.
				return;
				
			}
			
			// The counters are stored before sending, so a send that fails later still counts
			// against the limits.
			ini_Daten[151] = UhrzeitInt.ToString();
			ini_Daten[154] = Mailversand_max_letzte_Stunde.ToString();
			ini_Daten[157] = TagInt.ToString();
			ini_Daten[160] = Mailversand_max_letzter_Tag.ToString();
			
			
			// Writes the whole array back, including values that were read unchanged.
			IniLib.INI_neu_schreiben(ref ini_Daten);
			
			// IP-Adresse im LAN (IPv4) in String "IP" speichern
				
			String IP = null;
				
			IPHostEntry hostname1 = Dns.GetHostEntry(Dns.GetHostName());
			
			// Takes the second address of the host entry, and falls back to the first when the
			// list holds only one entry.
			try
			{
				IP = hostname1.AddressList[1].ToString();
			}
			
			catch
			{
				IP = hostname1.AddressList[0].ToString();
			}
			
			// MAC-Adresse ermitteln

			String MAC = null;	
			
			// The first interface with a six-byte MAC address (12 hex digits) is used.
			foreach (NetworkInterface netif in NetworkInterface.GetAllNetworkInterfaces())
			{
				MAC = netif.GetPhysicalAddress().ToString();
				if (MAC.Length == 12) break;
			}
			
			// PhysicalAddress.ToString gives twelve hex digits with no separators, so
			// "001122334455" becomes "00:11:22:33:44:55" after these five inserts.
			MAC = MAC.Insert(2, ":");
			MAC = MAC.Insert(5, ":");
			MAC = MAC.Insert(8, ":");
			MAC = MAC.Insert(11, ":");
			MAC = MAC.Insert(14, ":");
			
			// In "00:11:22:33:44:55", positions 12 and 15 start "44" and "55", the last two
			// octets.
			String MacTeil1 = MAC.Substring(12, 2);
			String MacTeil2 = MAC.Substring(15, 2);
			
			// The first four octets are replaced by fixed letters, so the mail shows only the last
			// two real octets, as in "AA:BB:CC:DD:44:55".
			MAC = "AA:BB:CC:DD:" + MacTeil1 + ":" + MacTeil2;

				
				
			// The time in the body comes from DateTime.Now and not from AktZeit, while the date
			// still comes from AktDate.
			String Nachrichteninhalt = "Dieses Mail wurde von " + Absendername + " unter "+ OS + " generiert und versandt!" + "\n" + "Ereigniszeitpunkt: " + AktDate + " / " + UhrzeitString + " Uhr" + "\n\n" + "IP-Adresse: " + IP + "\n" + "MAC-Adresse: " + MAC;
			String Statuscode = "OK";
			
			String Eintrag = "";
			Boolean Flag = true;
			
			if (Flag == true)
			{
				// Mail-Versand
				
				MailMessage objMail = new MailMessage();
				
				
				SmtpClient objSmtp = new SmtpClient(SMTP);
				
				// Protokolleintrag: Datum und Uhrzeit, Sender, Empfänger, SMTP-Server, Account, Mailversand OK/FEHLER
				
				try
				{
			    	objMail.From = new MailAddress(Absenderadresse, Absendername + " an " + Empfaengername);
			    	objMail.To.Add(Empfaenger1);
			    	// "---" means no second recipient, so only Empfaenger1 receives the mail.
			    	if (Empfaenger2 != "---")
			    		{
				    		objMail.To.Add(Empfaenger2);
			    		}
			    	objMail.Subject = Betreff;
			    	objMail.Body = Nachrichteninhalt;
			    	if (SMTPAuth == true)
			    	{
						objSmtp.Credentials = new System.Net.NetworkCredential(AccountName,AccountPWD);
						objSmtp.EnableSsl = true;
						objSmtp.DeliveryMethod = SmtpDeliveryMethod.Network;
			    	}
			    	
			    	objSmtp.Send(objMail);
				}
				
				catch (SmtpFailedRecipientException error)
				{
					// The catch order and handling match the first method: the derived SMTP
					// recipient exception comes first, and each path logs, shows a message box and
					// returns.
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					if (Popup_an == "/I")
					{
						String Fehlermeldung;
						
						Fehlermeldung = error.Message.ToString();
						
						
						
						MessageBox.Show(Fehlermeldung,"Probleme mit Mailversand",MessageBoxButtons.OK,MessageBoxIcon.Error);
						Statuscode = "FEHLER";
						// The log line records only Empfaenger1, even when a second recipient was
						// added.
						Eintrag = AktDate + "/" + UhrzeitString + " Uhr: " + Absenderadresse + ", " + Empfaenger1 + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
						
						cmdMail_ProtokollEintrag_erstellen(Eintrag);
						
						return;
					}
				}
			    	
				catch (SmtpException error)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					if (Popup_an == "/I")
					{
						MessageBox.Show("Mail konnte nicht versendet werden!" + "\n\n" + error.Message + "\n\n" + "Status-Code: " + error.StatusCode, "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + UhrzeitString + " Uhr: " + Absenderadresse + ", " + Empfaenger1 + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				catch (ArgumentException)
				{
					
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					NetzwerkFehlerprotokollEintrag_erstellen("Keine oder falsche Angaben? --> Mail konnte nicht versendet werden!");
					
					if (Popup_an == "/I")
					{
						MessageBox.Show("Mail konnte nicht versendet werden!", "Keine oder falsche Angaben?", MessageBoxButtons.OK, MessageBoxIcon.Error);						
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + UhrzeitString + " Uhr: " + Absenderadresse + ", " + Empfaenger1 + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				catch (FormatException)
				{

					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem --> Mail konnte nicht versendet werden!");
					
					if (Popup_an == "/I")
					{
						MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);						
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + UhrzeitString + " Uhr: " + Absenderadresse + ", " + Empfaenger1 + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				
				catch (Exception)
				{
					UebermittlungsfehlerProtokollEintrag_erstellen("Uebermittlungsfehler","Mail konnte nicht versandt werden");
					
					NetzwerkFehlerprotokollEintrag_erstellen("Netzwerkproblem 3 --> Mail konnte nicht versendet werden!");
					
					if (Popup_an == "/I")
					{
						MessageBox.Show("Mail konnte nicht versendet werden!", "Probleme mit Mailversand ", MessageBoxButtons.OK, MessageBoxIcon.Error);
						
					}
					Statuscode = "FEHLER";
					Eintrag = AktDate + "/" + UhrzeitString + " Uhr: " + Absenderadresse + ", " + Empfaenger1 + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
					cmdMail_ProtokollEintrag_erstellen(Eintrag);
					return;
				}
				finally
				{
				    objMail.Dispose();
				    objSmtp.Dispose();
				}
				
				// The success entry is written with "OK" only when Send returned without an
				// exception.
				Eintrag = AktDate + "/" + UhrzeitString + " Uhr: " + Absenderadresse + ", " + Empfaenger1 + ", " + SMTP + ", " + AccountName + ", " + Statuscode;
				cmdMail_ProtokollEintrag_erstellen(Eintrag);
				
				// Popup-Fenster --> Mail wurde an x versendet

				String MailversandMeldungen = "Normal";
							
				String Mailweiterleiten = "";
				if (Popup_an == "/I")
				{
					switch (MailversandMeldungen)
					{
		  			    // The pop-up names only the first recipient.
		  			    case "Normal": Mailweiterleiten = Empfaenger1; break;
						
					}
					
					Info info = new Info();
					PopUp PopUp_fenster = new PopUp();
					PopUp_fenster = new PopUp();
				    info.PopUp_anzeigen(PopUp_fenster, "Mail an " + Mailweiterleiten + " wurde versandt!", 5);
				}
			}
		}	
	}
}
