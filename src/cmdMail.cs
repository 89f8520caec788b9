/*
 * Writes the monitoring tool's text logs under the LogProt folder beside applicationPath.
 * Transmission errors are appended to the end of their file. The mail-send log and the
 * network-error log are instead rewritten on every call as a fixed header, then the new entry,
 * then the older entries, so the newest stays on top. Before rewriting, each saves a Copy_of_
 * backup, reads every line into an array, and once a line limit is reached moves the file to
 * LogProtArchiv under a dated name and starts afresh. Header recipients come from slot 7 of the
 * array filled by Ini.INI_einlesen.
 */
using System;
using System.IO;

namespace ServerUeberwachungLight
{
	/// <summary>
	/// Beschreibung von cmdMail.
	/// </summary>
	partial class cmdMail
	{
		// globale Variablen
		private string AktZeit ,AktZeitLang,AktDate,applicationPath = System.Windows.Forms.Application.StartupPath;
		private string LogPath = System.Windows.Forms.Application.StartupPath + "\\LogProt";

		/********* aktuelleZeit********/
		public void aktuelleZeit()
		{
			DateTime aktDate = new DateTime();
			// A single DateTime.Now reading feeds all three fields, so time and date describe the
			// same instant; the strings follow the current culture's formats.
			aktDate  = DateTime.Now;
			AktZeit  = aktDate.ToShortTimeString();
			AktZeitLang = aktDate.ToLongTimeString();
			AktDate  = aktDate.ToShortDateString();
		}

		#region Freien Speicher ermitteln
		public void freien_Speicher_ermitteln()
		{
			Ini datei = new Ini();
			string[] localArray = new string[300];
			datei.INI_einlesen(ref localArray);
		}
		#endregion

		#region Protokollierung                       
		/// <summary>
		/// Appends a transmission-error block (date, time, subject, blank line) to
		/// LogProt\&lt;ProtokollBereich&gt;protokoll.txt. On the first call the file is created
		/// with a title line built from the same prefix. Every I/O exception is swallowed, so the
		/// caller never learns of a failed write.
		/// </summary>
		public void UebermittlungsfehlerProtokollEintrag_erstellen(string ProtokollBereich,string Text)
		{
            Ini datei = new Ini();
            string[] localArray = new string[300];
            datei.INI_einlesen(ref localArray);

            // Refreshes AktDate and AktZeit, which the entry lines below read.
            aktuelleZeit();
			string ProtBereichDatei = ProtokollBereich + "protokoll.txt";
			string ProtBereichDateiStamped = ProtokollBereich + "protokoll_" + AktDate + ".txt";
			string Speicherort = "";

			Speicherort = this.applicationPath + "\\LogProt\\" + ProtBereichDatei;
			string OrdnerLogProt_T_Speicherort = 
				this.applicationPath + "\\LogProt\\" + ProtBereichDateiStamped;

			try
			{
				if (!File.Exists(Speicherort))
				{
					// Datei anlegen
					StreamWriter file = new StreamWriter(Speicherort,false);
					file.WriteLine(ProtokollBereich + "protokoll ");
					file.WriteLine("=======================================================================");
					file.WriteLine("");
					file.WriteLine("Übermittlungsfehler am " + AktDate + " um " + AktZeit + ":");
					file.WriteLine("Betreff: " + Text);
					file.WriteLine("");
					file.Close();
				}
				else
				{
					StreamWriter file = new StreamWriter(Speicherort,true);
					file.WriteLine("Übermittlungsfehler am " + AktDate + " um " + AktZeit + ":");
					file.WriteLine("Betreff: " + Text);
					file.WriteLine("");
					file.Close();
				}
			}
			catch
			{
			}

		}


		/// <summary>
		/// Puts StatusInfos directly below the four header lines of LogProt\MailversandLog.txt. The
		/// whole file is read, archived if full, then rewritten. Only the final write reports
		/// errors, in a message box; earlier steps fail silently.
		/// </summary>
		public void cmdMail_ProtokollEintrag_erstellen(string StatusInfos)
		{
				// Datei für Monitor (Anzeigeprotokoll) festlegen
				string MailversandLog = "MailversandLog.txt";
				
				string OrdnerLogProt = this.applicationPath + "\\LogProt";
				Ordner_Check(OrdnerLogProt);		// Ordner prüfen

				string Speicherort = OrdnerLogProt + "\\" + MailversandLog;
				string Speicherort_Monitor = Speicherort ;
				string Speicherort_Monitor_BakFile = OrdnerLogProt + "\\Copy_of_MailversandLog.txt";

				// Mailempfängeradresse
				Ini datei = new Ini();
				string[] localArray = new string[300];
				datei.INI_einlesen(ref localArray);
				// Slot 7 of the INI array holds the recipient address named in the header.
				string empfaenger = localArray[7];


				try 
				{
					// The old backup is removed first because File.Copy without overwrite throws
					// when the target exists. The fresh copy keeps the log as it was before this
					// rewrite.
					if (File.Exists(Speicherort_Monitor_BakFile))
					{
						// Datei löschen
						File.Delete(Speicherort_Monitor_BakFile);
					}

					// Wenn Log noch nicht im LogProt Ordner vorlag, dann anlegen
					try 
					{
						if (!File.Exists(Speicherort_Monitor))
						{
							// A new log gets exactly four header lines, so the read below finds
							// only those and the entry lands right after them.
							StreamWriter file = new StreamWriter(Speicherort_Monitor);
							file.WriteLine("Aufzeichnungen über verschickte Mails an " + empfaenger);
							file.WriteLine("====================================================================");
							file.WriteLine("");
							file.WriteLine("Datum/Uhrzeit: Absender, Empfänger, SMTP-Server, Auth_User, Versandstatus");
							file.Close();
						}
						else
						{
							File.Copy(Speicherort_Monitor , Speicherort_Monitor_BakFile);
						}
					}
					catch
					{}
				}
				catch
				{
				}
					
				// Datum und Uhrzeit ermitteln
				DateTime MyDateTime1 = new DateTime();
				MyDateTime1 = DateTime.Now;
				string strDate = MyDateTime1.ToString("dd.MM.yyyy");
				string aktDatum = MyDateTime1.ToString("HH:mm:ss");
				// Ende - Datum und Uhrzeit ermitteln


				int MaxCounter=0, Zeilenanzahl=100;
				string[] scanArray = new string[1000];
				string[] resultArray = new string[1000];

				try 
				{
					if (File.Exists(Speicherort_Monitor))
					{
						int cont =0;
						// Logdatei auslesen
						StreamReader file1 = new StreamReader(Speicherort_Monitor);
						// A do-while reads at least once, so even an empty file counts one line.
						// MaxCounter ends equal to the number of lines read.
						do
						{
							scanArray[cont] = file1.ReadLine();
							cont++;
							MaxCounter++;

						}while(file1.Peek() != -1);

						file1.Close();
						// Shifts entries one slot to make room: scanArray[4..102] lands in
						// resultArray[5..103]. A 10-line log (4 header, 6 entries) gives MaxCounter
						// 11, so the rewrite emits the header, the new entry, then resultArray[5..10],
						// the six old entries. This comes before the archiving, so a failing
						// archive still leaves the old entries for the rewrite.
						Array.Copy(scanArray, 4 ,resultArray , 5, Zeilenanzahl-1);
						MaxCounter=MaxCounter+1;
						// umknicken der Log, wenn 100 Zeilen überschritten wurden (MaxCounter zählt den neuen Eintrag schon mit)
						if(MaxCounter > (Zeilenanzahl+3))
						{
							// The limit is 103 lines: 4 header lines plus 99 entries. Stripping
							// the four-character extension yields MailversandLog_, the dd.MM.yyyy
							// date and .txt. An archive from the same day is appended to, and
							// deleting the live log makes the write below start a new file.
							int len = MailversandLog.Length;
							string SichDatei1 = MailversandLog.Substring(0,len-4) + "_" + strDate + ".txt";
							String OrdLogProtArchiv = OrdnerLogProt + "\\LogProtArchiv";
							Info info = new Info();
							info.Ordner_Check(OrdLogProtArchiv);
							string SichDateiInOrder = OrdLogProtArchiv + "\\" + SichDatei1;

							if ( File.Exists(SichDateiInOrder))
							{
								File.AppendAllText(SichDateiInOrder, File.ReadAllText(Speicherort_Monitor));
							}
							else File.Copy(Speicherort_Monitor, SichDateiInOrder);
							File.Delete(Speicherort_Monitor);

						}

					}	


				}
				catch
				{}

				try
				{
					// True both for a log that never existed and for one just archived, so either
					// way the file restarts with the header and the new entry.
					if (!File.Exists(Speicherort_Monitor))
					{
						StreamWriter file = new StreamWriter(Speicherort_Monitor);
						file.WriteLine("Aufzeichnungen über verschickte Mails an " + empfaenger);
						file.WriteLine("==========================================================================================================");
						file.WriteLine("");
						file.WriteLine("Datum/Uhrzeit: Absender, Empfänger, SMTP-Server, Auth_User, Versandstatus");
						file.WriteLine(StatusInfos);
						file.Close();
					}
					else
					{	
						// Opening without append truncates the file; everything is rewritten from
						// the arrays.
						StreamWriter file = new StreamWriter(Speicherort_Monitor);
						for(int h=0;h<4;h++)
						{
							// Header
							file.WriteLine(scanArray[h]);
						}
	
						file.WriteLine(StatusInfos);											

						for (int h=5;h<MaxCounter;h++)
						{
							// Log an bind-Protokoll anfügen
							file.WriteLine(resultArray[h]);
						}

						file.Close();
					}
				}
				catch(Exception ex) 
				{
					// Shows the inner exception's message when there is one, otherwise the
					// exception's own.
					System.Windows.Forms.MessageBox.Show((ex.InnerException ?? ex).Message.ToString(),"Fehler",
						System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}

			}// Ende Methode

		/// <summary>
		/// Same scheme as the mail log, with a three-line header, timestamped entries and a limit
		/// of 1000 entries.
		/// </summary>
		public void NetzwerkFehlerprotokollEintrag_erstellen(string FehlerText)
		{
				// Datei für Monitor (Anzeigeprotokoll) festlegen
				string NetzwerkFehlerprotokoll = "NetzwerkFehlerProt.txt";
				
				string OrdnerLogProt = this.applicationPath + "\\LogProt";
				Ordner_Check(OrdnerLogProt);		// Ordner prüfen

				string Speicherort = OrdnerLogProt + "\\" + NetzwerkFehlerprotokoll;
				string Speicherort_Monitor = Speicherort ;
				string Speicherort_Monitor_BakFile = OrdnerLogProt + "\\Copy_of_NetzwerkFehlerProt.txt";

				// E-Mailempfängeradresse
				Ini datei = new Ini();
				string[] localArray = new string[300];
				datei.INI_einlesen(ref localArray);
				string empfaenger = localArray[7];


				try 
				{
					if (File.Exists(Speicherort_Monitor_BakFile))
					{
						// Datei löschen
						File.Delete(Speicherort_Monitor_BakFile);
					}

					// Wenn Log noch nicht im LogProt Ordner vorlag, dann anlegen
					try 
					{
						if (!File.Exists(Speicherort_Monitor))
						{
							StreamWriter file = new StreamWriter(Speicherort_Monitor);
							file.WriteLine("Netzwerkfehler an " + empfaenger);
							file.WriteLine("====================================================================");
							file.WriteLine("");
							file.Close();
						}
						else
						{
							File.Copy(Speicherort_Monitor , Speicherort_Monitor_BakFile);
						}
					}
					catch
					{}
				}
				catch
				{
				}
					
				// Datum und Uhrzeit ermitteln
				DateTime MyDateTime1 = new DateTime();
				MyDateTime1 = DateTime.Now;
				string strDate = MyDateTime1.ToString("dd.MM.yyyy");
				string aktDatum = MyDateTime1.ToString("HH:mm:ss");
				// Ende - Datum und Uhrzeit ermitteln


				int MaxCounter=0, Zeilenanzahl=1000;
				// The arrays hold 1004 lines, one more than the 1003-line archive limit.
				string[] scanArray = new string[Zeilenanzahl + 4];
				string[] resultArray = new string[Zeilenanzahl + 4];

				try 
				{
					if (File.Exists(Speicherort_Monitor))
					{
						int cont =0;
						// Logdatei auslesen
						StreamReader file1 = new StreamReader(Speicherort_Monitor);
						do
						{
							scanArray[cont] = file1.ReadLine();
							cont++;
							MaxCounter++;

						}while(file1.Peek() != -1);

						file1.Close();
						// Old entries at scanArray[3..1001] move to resultArray[4..1002]. A 5-line log
						// gives MaxCounter 6, so the loop below writes resultArray[4] and [5], the two
						// earlier entries, after the new one. This comes before the archiving, so a
						// failing archive still leaves the old entries for the rewrite.
						Array.Copy(scanArray, 3 ,resultArray, 4, Zeilenanzahl-1);
						MaxCounter=MaxCounter+1;

						// umknicken der Log, wenn 1000 Zeilen überschritten wurden (MaxCounter zählt den neuen Eintrag schon mit)
						if(MaxCounter > (Zeilenanzahl+3))
						{
							// Archives at 1003 lines, 3 header plus 1000 entries, as
							// NetzwerkFehlerProt_ plus the date.
							int len = NetzwerkFehlerprotokoll.Length;
							string SichDatei1 = NetzwerkFehlerprotokoll.Substring(0,len-4) + "_" + strDate + ".txt";
							String OrdLogProtArchiv = OrdnerLogProt + "\\LogProtArchiv";
							Info info = new Info();
							info.Ordner_Check(OrdLogProtArchiv);
							string SichDateiInOrder = OrdLogProtArchiv + "\\" + SichDatei1;
							// Prüfen, ob am Zielpfad die Datei schon existiert.
							if ( File.Exists(SichDateiInOrder))
							{
								File.AppendAllText(SichDateiInOrder, File.ReadAllText(Speicherort_Monitor));
							}
							else File.Copy(Speicherort_Monitor, SichDateiInOrder);
							File.Delete(Speicherort_Monitor);

						}
					}	


				}
				catch
				{}

				try
				{
          
					if (!File.Exists(Speicherort_Monitor))
					{
						
						StreamWriter file = new StreamWriter(Speicherort_Monitor);
						file.WriteLine("Netzwerkfehler an " + empfaenger);
						file.WriteLine("====================================================================");
						file.WriteLine("");
						// Entries read as dd.MM.yyyy/HH:mm:ss Uhr: followed by the error text.
						file.WriteLine(strDate + "/" + aktDatum + " Uhr: " + FehlerText);
						file.Close();
					}
					else
					{	
						StreamWriter file = new StreamWriter(Speicherort_Monitor);
						for(int h=0;h<3;h++)
						{
							// Header
							file.WriteLine(scanArray[h]);
						}
						file.WriteLine(strDate + "/" + aktDatum + " Uhr: " + FehlerText);
						for (int h=4;h<MaxCounter;h++)
						{
							// Log an NetzwerkFehlerprotokoll anfügen
							file.WriteLine(resultArray[h]);
						}
						file.Close();
					}
				}
				catch(Exception ex) 
				{
					System.Windows.Forms.MessageBox.Show((ex.InnerException ?? ex).Message.ToString(),"Fehler",
						System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}

		}// Ende Methode
		#endregion                  

		#region RoboCopy-Jobdaten auslesen
		/********* RoboCopy-Jobdaten auslesen********/
		public void RoboCopySkript_einlesen(string SkriptName,ref string[] SkriptZeilen)
		{
			// The script is looked up directly in the application folder.
			string Speicherort = this.applicationPath + "\\" + SkriptName;
			try
			{	
				if (File.Exists(Speicherort))
				{
									
				}
			}
			catch(NullReferenceException)
			{}
			StreamReader file1 = null;
			try
			{	
				// Skriptdatei auslesen  (max. Zeile:3)
				string[] scanArray = new string[3];
				int cont =0;
				file1 = new StreamReader(Speicherort);
				do
				{
					scanArray[cont] = file1.ReadLine();
					cont++;

				}while(file1.Peek() != -1);
				file1.Close();
				SkriptZeilen = scanArray;
			}
			catch
			{ if (file1 != null) file1.Close(); }
		}
		#endregion

		#region Ordner_Check
		/********* Ordner_Check********/
		public void Ordner_Check(String p)
		{
			// Only a missing folder is created. A creation failure is not thrown but passed as
			// text to Info.ProtokollEintrag_erstellen under the category Fehler, so the caller
			// carries on.
			if  (!Directory.Exists( p ) )
			{
				try 
				{
					Directory.CreateDirectory( p );
				}
				catch (Exception f)
				{
					Info Info = new Info();
					Info.ProtokollEintrag_erstellen("Fehler",f.ToString());
				}
			}
		}
		#endregion

        /***** BS auslesen */
        public void BS_auslesen()
        {
            string BS;
            // OSVersion.ToString returns the platform name and version number as one string.
            BS = System.Environment.OSVersion.ToString();
        }
	}
}
