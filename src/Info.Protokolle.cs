/*
 * Writes the monitoring tool's text logs into the LogProt folder below applicationPath, as part of
 * the Info class. Nearly every method first loads the settings into a string array through
 * Ini.INI_einlesen and then reads fixed slots of that array, so the slot numbers here must match
 * the layout that call fills. Three log styles occur. Append-only files grow at the end. Rolling
 * files keep a three- or four-line header, put the newest entry directly below it and move to
 * LogProt\LogProtArchiv once a line limit is reached. Overview files are rewritten from scratch on
 * each call. File errors are mostly swallowed and sometimes shown in a message box; a free-space
 * threshold test and a timed popup complete the file.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace ServerUeberwachungLight
{
 partial class Info
 {
  /// <summary>
  /// Appends a transmission-error entry to LogProt\&lt;ProtokollBereich&gt;protokoll.txt. When the
  /// file does not exist yet, a title line, a rule and a blank line are written first.
  /// </summary>
  public void UebermittlungsfehlerProtokollEintrag_erstellen(string ProtokollBereich, string Text)
  {
    //Logfile-Eintrag erstellen
    Ini ini = new Ini ();
    string[] INI_Werte = new string [ 6000 ];
    ini.INI_einlesen ( ref INI_Werte );
    aktuelleZeit ();

    // With ProtokollBereich "Mail" the live log is LogProt\Mailprotokoll.txt.
    string prot = ProtokollBereich + "protokoll.txt";
    string protKopie = ProtokollBereich + "protokoll_" + AktDate + ".txt";
    string protDatei = "";
    protDatei = applicationPath + "\\LogProt\\" + prot;
    string protKopieDatei = applicationPath + "\\LogProt\\" + protKopie;
    // Ordner_Check is not called here, so when LogProt is missing the StreamWriter throws and the
    // empty catch drops the entry without any message.
    try
    {
     if ( File.Exists ( protDatei ) == false )
     { //erstmal Logfile erstellen
      // false means create or overwrite; this branch is reached only when the file is absent, so
      // the header is written once per file.
      StreamWriter sw = new StreamWriter ( protDatei, false );
      sw.WriteLine ( ProtokollBereich + "protokoll " );
      sw.WriteLine ( "=======================================================================" );
      sw.WriteLine ( "" );
      // Each call adds three lines: date and time, subject, and a blank separator.
      sw.WriteLine ( "Übermittlungsfehler am " + AktDate + " um " + AktZeit + ":" );
      sw.WriteLine ( "Betreff: " + Text );
      sw.WriteLine ( "" );
      sw.Close ();
     } //erstmal Logfile erstellen ENDE
     else
     { //nun vorhandenes Logfile öffnen
      // true opens the file for appending, so older entries stay above the new one.
      StreamWriter sw = new StreamWriter ( protDatei, true );
      sw.WriteLine ( "Übermittlungsfehler am " + AktDate + " um " + AktZeit + ":" );
      sw.WriteLine ( "Betreff: " + Text );
      sw.WriteLine ( "" );
      sw.Close ();
     } //nun vorhandenes Logfile öffnen ENDE
    }
    catch { }
    ////Logfile-Eintrag erstellen ENDE
  }


  /// <summary>
  /// Keeps LogProt\NetzwerkFehlerProt.txt as a rolling list: the first three lines are a header,
  /// the newest error is inserted directly below it and older errors move down one line. Before the
  /// rewrite the current file is saved as Copy_of_NetzwerkFehlerProt.txt. Once the file has reached
  /// the entry limit from settings slot 3001 plus the three header lines, it is moved to the
  /// archive folder and restarted with only the new entry.
  /// </summary>
  public void NetzwerkFehlerprotokollEintrag_erstellen(string FehlerText)
  {
   //Eintrag in Netzwerkfehlerlog.txt erstellen
   string Netzlog = "NetzwerkFehlerProt.txt";
   string LogPfad = applicationPath + "\\LogProt";
   Ordner_Check(LogPfad);
   string Netzlog_Datei = LogPfad + "\\" + Netzlog;
   // Krit_Protokoll is the same path as Netzlog_Datei; both names refer to the live log.
   string Krit_Protokoll = Netzlog_Datei;
   string krit_Protokoll_Copy = LogPfad + "\\Copy_of_NetzwerkFehlerProt.txt";

   //Ini-Inhalt einlesen
   Ini ini = new Ini();
   string[] INI_Werte = new string[6000];
   ini.INI_einlesen(ref INI_Werte);
   // Slot 7 appears only in the header text, so it reaches the file only when the file is created.
   string SystemStandort = INI_Werte[7];
   //Ini-Inhalt einlesen ENDE

   //Protokoll kopieren
   try
   {
     // The backup from the previous call is deleted first because File.Copy without an overwrite
     // flag throws when the target exists.
     if (File.Exists(krit_Protokoll_Copy) == true)
     {
       File.Delete(krit_Protokoll_Copy);
     }
     try
     {
      // When no log exists yet, only the three header lines are written and no backup is taken;
      // the read step below then finds exactly those three lines.
      if (File.Exists(Krit_Protokoll) == false)
      { //erstmal Logfile erstellen
       StreamWriter Krit_Protokoll_Eintrag = new StreamWriter(Krit_Protokoll);
       Krit_Protokoll_Eintrag.WriteLine("Netzwerkfehler an " + SystemStandort);
       Krit_Protokoll_Eintrag.WriteLine("====================================================================");
       Krit_Protokoll_Eintrag.WriteLine("");
       Krit_Protokoll_Eintrag.Close();
      } //erstmal Logfile erstellen ENDE
      else
      {
       // The backup is a full copy of the file as it stood before this call rewrites it, so the
       // previous entries survive in Copy_of_NetzwerkFehlerProt.txt if the rewrite fails.
       File.Copy(Krit_Protokoll, krit_Protokoll_Copy);
      }
     }
     catch { }
   }
   catch { }
   //Protokoll kopieren ENDE

   //Aktuelle Zeit bestimmen
   DateTime Da = DateTime.Now;
   // The entry time comes from DateTime.Now directly, not from AktDate, so this method does not
   // depend on aktuelleZeit().
   string DatumKrit = Da.ToString("dd.MM.yyyy");
   string ZeitKrit = Da.ToString("HH:mm:ss");
   //Aktuelle Zeit bestimmen ENDE

   int KritZeilfensterAnzahlZeilen = 0;
   // Number of entries the file keeps beyond its header. Convert.ToInt32 turns a null slot into 0
   // and throws on non-numeric text; this line is outside any try, so that exception reaches the
   // caller.
   int anzKritZeilfensterZeilen = Convert.ToInt32(INI_Werte[3001]);
   // KritInhalt holds the file as read; KritInhaltN1 receives the entries shifted one index up,
   // leaving room for the new line.
   string[] KritInhalt = new string[1000];
   string[] KritInhaltN1 = new string[1000];
   //Protokoll lesen
   try
   {
    if (File.Exists(Krit_Protokoll) == true)
    { // Protokollinhalt einlesen
      int fileCounter = 0;
      StreamReader sr = new StreamReader(Krit_Protokoll);
      // The do-while reads at least once, so an empty file still counts as one line.
      do
      {
        KritInhalt[fileCounter] = sr.ReadLine();
        fileCounter = fileCounter + 1;
        KritZeilfensterAnzahlZeilen = KritZeilfensterAnzahlZeilen + 1;
      } while (sr.Peek() != -1);
      sr.Close();

      // With a limit of 10 the file is archived once it has 13 lines, that is the header plus 10
      // entries; the new entry then starts a fresh file.
      if (KritZeilfensterAnzahlZeilen >= anzKritZeilfensterZeilen + 3)
      {
        int Tagpos = Netzlog.Length;
        // "NetzwerkFehlerProt.txt" has 22 characters, so Substring(0, 18) drops ".txt" before "_"
        // and the day in dd.MM.yyyy form are added. All rotations of one day therefore share one
        // archive name, and a later one is appended to the earlier.
        string NetzlogArchiv = Netzlog.Substring(0, Tagpos - 4) + "_" + DatumKrit + ".txt";
        string LogArchivPfad = LogPfad + "\\LogProtArchiv";
        // Ordner_Check is called on the archive folder through a second Info instance, while the
        // LogProt folder above used this instance.
        Info info = new Info();
        info.Ordner_Check(LogArchivPfad);
        string NetzlogArchivDatei = LogArchivPfad + "\\" + NetzlogArchiv;
        if (File.Exists(NetzlogArchivDatei) == true)
        {
          File.AppendAllText(NetzlogArchivDatei, File.ReadAllText(Krit_Protokoll));
        }
        else File.Copy(Krit_Protokoll, NetzlogArchivDatei);
        // Deleting the live file makes the rewrite step below take its create branch, so after
        // rotation the file holds the header plus the new entry only.
        File.Delete(Krit_Protokoll);
      }
    } //Protokollinhalt einlesen ENDE
    // Copies limit-1 lines from index 3 onward into KritInhaltN1 starting at index 4, shifting
    // every old entry one position down. With a limit of 10 and 8 lines read, N1[4..12] receives
    // KritInhalt[3..11]. The line count is then raised to 9 to make room for the new entry, and
    // indices past the last line read stay null.
    System.Array.Copy(KritInhalt, 3, KritInhaltN1, 4, anzKritZeilfensterZeilen - 1);
    KritZeilfensterAnzahlZeilen = KritZeilfensterAnzahlZeilen + 1;
   }
   catch { }
   //Protokoll lesen ENDE

   //Protokoll neu schreiben
   try
   {
    // True both on a first call and right after rotation.
    if (File.Exists(Krit_Protokoll) == false)
    { //erstmal Logfile erstellen
     StreamWriter Krit_Protokoll_Eintrag = new StreamWriter(Krit_Protokoll);
     Krit_Protokoll_Eintrag.WriteLine("Netzwerkfehler an " + SystemStandort);
     Krit_Protokoll_Eintrag.WriteLine("====================================================================");
     Krit_Protokoll_Eintrag.WriteLine("");

     Krit_Protokoll_Eintrag.WriteLine(DatumKrit + "/" + ZeitKrit + " Uhr: " + FehlerText);
     Krit_Protokoll_Eintrag.Close();
    } //erstmal Logfile erstellen ENDE
    else
    { //nun vorhandenes Logfile öffnen
     StreamWriter Krit_Protokoll_Eintrag = new StreamWriter(Krit_Protokoll);
     for (int i = 0; i < 3; i++)
     {
      Krit_Protokoll_Eintrag.WriteLine(KritInhalt[i]);
     }
     // The new entry takes the place directly below the header, so the file reads newest first.
     Krit_Protokoll_Eintrag.WriteLine(DatumKrit + "/" + ZeitKrit + " Uhr: " + FehlerText);
     // Continuing the example, the count of 9 makes i run from 4 to 8, writing KritInhalt[3..7],
     // the five old entries, so the file grows from 8 to 9 lines. Rotation happens at limit+3
     // lines, so a file that reaches this branch has at most limit+2 lines and all its entries lie
     // inside the shifted range.
     for (int i = 4; i < KritZeilfensterAnzahlZeilen; i++)
     {
      Krit_Protokoll_Eintrag.WriteLine(KritInhaltN1[i]);
     }
     Krit_Protokoll_Eintrag.Close();
    } //nun vorhandenes Logfile öffnen ENDE

   }
   catch (Exception anEx)
   {
    // Only the rewrite reports errors; the InnerException's message is shown when there is one,
    // otherwise the exception's own.
    MessageBox.Show((anEx.InnerException ?? anEx).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
   }
   //Protokoll neu schreiben
  }


  /// <summary>
  /// Rewrites LogProt\Netzwerklog.txt from scratch with the latest test results held in the
  /// settings array, one block per configured address. A block is skipped when its address slot
  /// holds "?".
  /// </summary>
  public void NetzwerkLog_erstellen()
  {
    //Logfile-Eintrag erstellen
    //EINTRÄGE AN DIESER STELLE AUCH BEI DER CHECKFUNKTION MIT ABBRUCH NÖTIG!!!
    Ini ini = new Ini ();
    string[] INI_Werte = new string [ 6000 ];
    ini.INI_einlesen ( ref INI_Werte );
    aktuelleZeit ();
    string NetzwerkLogDat = "Netzwerklog.txt";
    string NetzwerkLogKopie = "Netzwerklog_" + AktDate + ".txt";
    string NetzwerkDatei = "";
    // Seven result rows per address, each 30 slots apart in the settings array.
    Int16 IpAnzahl = 7;
    NetzwerkDatei = applicationPath + "\\LogProt\\" + NetzwerkLogDat;
    string NetzwerkLogKopieDatei = applicationPath + "\\LogProt\\" + NetzwerkLogKopie;
    try
    { //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden)
        // false overwrites any previous overview, so this file only ever shows the latest state;
        // no Ordner_Check runs first.
        StreamWriter NetzwerkLog = new StreamWriter(NetzwerkDatei, false);
        NetzwerkLog.WriteLine("Ergebnisse der letzten Netzwerktests");
        NetzwerkLog.WriteLine("=======================================================================");
        NetzwerkLog.WriteLine("");

        // Block for the address in slot 103: its heading row pairs the label in slot 193 with the
        // value in slot 196, and its rows take values from 2800 + i*30.
        if (INI_Werte[103] != "?")
        {
        NetzwerkLog.WriteLine("Status der Tests auf IP " + INI_Werte[103]);
        NetzwerkLog.WriteLine(INI_Werte[193] + ": " + INI_Werte[196]);
        for (int i = 0; i < IpAnzahl; i++)
        {
         // Row labels come from 2818 + i*30 and are shared by all four blocks; a row with an empty
         // label is left out. For i = 2 the label is slot 2878 and the value slot 2860.
         if (INI_Werte[2818 + (i * 30)] != "")
         {
          NetzwerkLog.WriteLine(INI_Werte[2818 + (i * 30)] + ": " + INI_Werte[2800 + (i * 30)]);
         }
        }
        NetzwerkLog.WriteLine("");
        }
                
        // Same layout for the address in slot 106, with value slots shifted by 3: heading 199,
        // rows 2803 + i*30.
        if (INI_Werte[106] != "?")
        {
        NetzwerkLog.WriteLine("Status der Tests auf IP " + INI_Werte[106]);
        NetzwerkLog.WriteLine(INI_Werte[193] + ": " + INI_Werte[199]);
        for (int i = 0; i < IpAnzahl; i++)
        {
         if (INI_Werte[2818 + (i * 30)] != "")
         {
          NetzwerkLog.WriteLine(INI_Werte[2818 + (i * 30)] + ": " + INI_Werte[2803 + (i * 30)]);
         }
        }
        NetzwerkLog.WriteLine("");
        }

        // Address in slot 109: heading value 226, rows 2806 + i*30.
        if (INI_Werte[109] != "?")
        {
        NetzwerkLog.WriteLine("Status der Tests auf IP " + INI_Werte[109]);
        NetzwerkLog.WriteLine(INI_Werte[193] + ": " + INI_Werte[226]);
        for (int i = 0; i < IpAnzahl; i++)
        {
         if (INI_Werte[2818 + (i * 30)] != "")
         {
          NetzwerkLog.WriteLine(INI_Werte[2818 + (i * 30)] + ": " + INI_Werte[2806 + (i * 30)]);
         }
        }
        NetzwerkLog.WriteLine("");
        }

        // Address in slot 112: heading value 229, rows 2809 + i*30.
        if (INI_Werte[112] != "?")
        {
        NetzwerkLog.WriteLine("Status der Tests auf IP " + INI_Werte[112]);
        NetzwerkLog.WriteLine(INI_Werte[193] + ": " + INI_Werte[229]);
        for (int i = 0; i < IpAnzahl; i++)
        {
         if (INI_Werte[2818 + (i * 30)] != "")
         {
          NetzwerkLog.WriteLine(INI_Werte[2818 + (i * 30)] + ": " + INI_Werte[2809 + (i * 30)]);
         }
        }
        NetzwerkLog.WriteLine("");
        }

        // The closing line stamps the overview with AktDate and AktZeit as they stand after
        // aktuelleZeit().
        NetzwerkLog.WriteLine("Diese Übersicht wurde erstellt am " + AktDate + " um " + AktZeit + " Uhr.");
        NetzwerkLog.Close();
    } //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden) ENDE
    catch { }
    ////Logfile-Eintrag erstellen ENDE
  }


  //Archivierung des Protokolls mit den anderen IPs
  public void WeitereIPprotokollEintrag_erstellen(string StatusInfos)
  {
      //Eintrag in der weiterenIPs-Protokolldatei erstellen
      string Wip = "WeitereIPslog.txt";
      // Rolling log LogProt\WeitereIPslog.txt with the same mechanics as the network error log. It
      // has three header lines, inserts the newest StatusInfos text below them, keeps a backup in
      // Copy_of_WeitereIPslog.txt, and moves to LogProtArchiv once the slot 3001 limit plus three
      // lines is reached.
      string LogPfad = applicationPath + "\\LogProt";
      Ordner_Check(LogPfad);
      string wipLog_Datei = LogPfad + "\\" + Wip;
      string wip_Protokoll = wipLog_Datei;
      string wip_Protokoll_Copy = LogPfad + "\\Copy_of_WeitereIPslog.txt";

      //Ini-Inhalt einlesen
      Ini ini = new Ini();
      string[] INI_Werte = new string[6000];
      ini.INI_einlesen(ref INI_Werte);
      string SystemStandort = INI_Werte[7];
      //Ini-Inhalt einlesen ENDE

      //Protokoll kopieren
      try
      {
        if (File.Exists(wip_Protokoll_Copy) == true)
        {
          File.Delete(wip_Protokoll_Copy);
        }
        try
        {
         if (File.Exists(wip_Protokoll) == false)
         { //erstmal Logfile erstellen
          StreamWriter Wip_Protokoll_Eintrag = new StreamWriter(wip_Protokoll);
          // This header names slot 7, while the one written in the rewrite step's create branch
          // does not, so a file recreated after rotation starts with the shorter title.
          Wip_Protokoll_Eintrag.WriteLine("Statusinfos der weiteren gecheckten IP-Adressen an " + SystemStandort);
          Wip_Protokoll_Eintrag.WriteLine("====================================================================");
          Wip_Protokoll_Eintrag.WriteLine("");
          Wip_Protokoll_Eintrag.Close();
         } //erstmal Logfile erstellen ENDE
         else
         {
          File.Copy(wip_Protokoll, wip_Protokoll_Copy);
         }
        }
        catch { }
      }
      catch { }
      //Protokoll kopieren ENDE

      //Aktuelle Zeit bestimmen
      DateTime Da = DateTime.Now;
      string DatumKrit = Da.ToString("dd.MM.yyyy");
      string ZeitKrit = Da.ToString("HH:mm:ss");
      //Aktuelle Zeit bestimmen ENDE

      int KritZeilfensterAnzahlZeilen = 0;
      // Shares slot 3001 with the network error log, so both rolling files keep the same number of
      // entries.
      int anzKritZeilfensterZeilen = Convert.ToInt32(INI_Werte[3001]);
      string[] KritInhalt = new string[1000];
      string[] KritInhaltN1 = new string[1000];
      //Protokoll lesen
      try
      {
        if (File.Exists(wip_Protokoll) == true)
        { // Protokollinhalt einlesen
          int fileCounter = 0;
          StreamReader sr = new StreamReader(wip_Protokoll);
          do
          {
            KritInhalt[fileCounter] = sr.ReadLine();
            fileCounter = fileCounter + 1;
            KritZeilfensterAnzahlZeilen = KritZeilfensterAnzahlZeilen + 1;
          } while (sr.Peek() != -1);
          sr.Close();

          // Same rotation test as the network error log: archived at limit + 3 lines.
          if (KritZeilfensterAnzahlZeilen >= anzKritZeilfensterZeilen + 3)
          {
            int Tagpos = Wip.Length;
            // "WeitereIPslog.txt" is 17 characters; dropping the last four and adding "_", the day
            // in dd.MM.yyyy form and ".txt" gives the archive name.
            string WIpArchiv = Wip.Substring(0, Tagpos - 4) + "_" + DatumKrit + ".txt";
            string LogArchivPfad = LogPfad + "\\LogProtArchiv";
            Info info = new Info();
            info.Ordner_Check(LogArchivPfad);
            string wipArchivDatei = LogArchivPfad + "\\" + WIpArchiv;
            if (File.Exists(wipArchivDatei) == true)
            {
              File.AppendAllText(wipArchivDatei, File.ReadAllText(wip_Protokoll));
            }
            else File.Copy(wip_Protokoll, wipArchivDatei);
            File.Delete(wip_Protokoll);
          }
        } //Protokollinhalt einlesen ENDE
        // Same one-position shift as in the network error log, so the old entries reappear after
        // the new status text.
        System.Array.Copy(KritInhalt, 3, KritInhaltN1, 4, anzKritZeilfensterZeilen - 1);
        KritZeilfensterAnzahlZeilen = KritZeilfensterAnzahlZeilen + 1;
      }
      catch { }
      //Protokoll lesen ENDE

      //Protokoll neu schreiben
      try
      {
        if (File.Exists(wip_Protokoll) == false)
        { //erstmal Logfile erstellen
          StreamWriter Wip_Protokoll_Eintrag = new StreamWriter(wip_Protokoll);
          Wip_Protokoll_Eintrag.WriteLine("Statusinfos der weiteren gecheckten IP-Adressen");
          Wip_Protokoll_Eintrag.WriteLine("==========================================================================================================");
          Wip_Protokoll_Eintrag.WriteLine("");
          // After rotation the file contains only the shorter title, rule, blank line and the new
          // status text.
          Wip_Protokoll_Eintrag.WriteLine(StatusInfos);
          Wip_Protokoll_Eintrag.Close();
        } //erstmal Logfile erstellen ENDE
        else
        { //nun vorhandenes Logfile öffnen
          StreamWriter Wip_Protokoll_Eintrag = new StreamWriter(wip_Protokoll);
          for (int i = 0; i < 3; i++)
          {
            Wip_Protokoll_Eintrag.WriteLine(KritInhalt[i]);
          }
          // StatusInfos may itself span several lines; it is written as one block, but the next
          // call reads, counts and shifts those as separate lines.
          Wip_Protokoll_Eintrag.WriteLine(StatusInfos);
          for (int i = 4; i < KritZeilfensterAnzahlZeilen; i++)
          {
            Wip_Protokoll_Eintrag.WriteLine(KritInhaltN1[i]);
          }
          Wip_Protokoll_Eintrag.Close();
        } //nun vorhandenes Logfile öffnen ENDE

      }
      catch (Exception anEx)
      {
        MessageBox.Show((anEx.InnerException ?? anEx).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      //Protokoll neu schreiben
  }
  //Archivierung des Protokolls mit den anderen IPs ENDE


  public void MailtestProtokollEintrag_erstellen(string StatusInfos)
  {
      //Eintrag in der Versand-Testnachrichten-Protokolldatei erstellen
      string Mlog = "MailversandLog.txt";
      // Rolling log LogProt\MailversandLog.txt of test-mail dispatches. Its header has four lines,
      // the fourth naming the columns, so every index in the shift and rewrite below is one higher
      // than in the other rolling logs. Its limit is fixed at 100.
      string LogPfad = applicationPath + "\\LogProt";
      Ordner_Check(LogPfad);
      string mLog_Datei = LogPfad + "\\" + Mlog;
      string m_Protokoll = mLog_Datei;
      string m_Protokoll_Copy = LogPfad + "\\Copy_of_MailversandLog.txt";

      //Ini-Inhalt einlesen
      Ini ini = new Ini();
      // Only 300 slots are allocated; slots 4 and 7 are the only ones read here.
      string[] INI_Werte = new string[300];
      ini.INI_einlesen(ref INI_Werte);
      string SystemName = INI_Werte[4];
      string SystemStandort = INI_Werte[7];
      //Ini-Inhalt einlesen ENDE

      //Protokoll kopieren
      try
      {
        if (File.Exists(m_Protokoll_Copy) == true)
        {
          File.Delete(m_Protokoll_Copy);
        }
        try
        {
          if (File.Exists(m_Protokoll) == false)
          { //erstmal Logfile erstellen
            StreamWriter Wip_Protokoll_Eintrag = new StreamWriter(m_Protokoll);
            Wip_Protokoll_Eintrag.WriteLine("Aufzeichnungen über verschickte Testmails von " + SystemName + " an " + SystemStandort);
            Wip_Protokoll_Eintrag.WriteLine("==========================================================================================================");
            Wip_Protokoll_Eintrag.WriteLine("");
            Wip_Protokoll_Eintrag.WriteLine("Datum/Uhrzeit: Absender, Empfänger, SMTP-Server, Auth_User, Versandstatus");
            Wip_Protokoll_Eintrag.Close();
          } //erstmal Logfile erstellen ENDE
          else
          {
            File.Copy(m_Protokoll, m_Protokoll_Copy);
          }
        }
        catch { }
      }
      catch { }
      //Protokoll kopieren ENDE

      //Aktuelle Zeit bestimmen
      DateTime Da = DateTime.Now;
      string DatumKrit = Da.ToString("dd.MM.yyyy");
      string ZeitKrit = Da.ToString("HH:mm:ss");
      //Aktuelle Zeit bestimmen ENDE

      int KritZeilfensterAnzahlZeilen = 0;
      // The file is archived once it reaches 103 lines, which with this four-line header means 99
      // entries.
      int anzKritZeilfensterZeilen = 100;
      string[] KritInhalt = new string[1000];
      string[] KritInhaltN1 = new string[1000];
      //Protokoll lesen
      try
      {
        if (File.Exists(m_Protokoll) == true)
        { // Protokollinhalt einlesen
          int fileCounter = 0;
          StreamReader sr = new StreamReader(m_Protokoll);
          do
          {
            KritInhalt[fileCounter] = sr.ReadLine();
            fileCounter = fileCounter + 1;
            KritZeilfensterAnzahlZeilen = KritZeilfensterAnzahlZeilen + 1;
          } while (sr.Peek() != -1);
          sr.Close();

          if (KritZeilfensterAnzahlZeilen >= anzKritZeilfensterZeilen + 3)
          {
            int Tagpos = Mlog.Length;
            string MlogArchiv = Mlog.Substring(0, Tagpos - 4) + "_" + DatumKrit + ".txt";
            string LogArchivPfad = LogPfad + "\\LogProtArchiv";
            Info info = new Info();
            info.Ordner_Check(LogArchivPfad);
            string NetzlogArchivDatei = LogArchivPfad + "\\" + MlogArchiv;
            if (File.Exists(NetzlogArchivDatei) == true)
            {
              File.AppendAllText(NetzlogArchivDatei, File.ReadAllText(m_Protokoll));
            }
            else File.Copy(m_Protokoll, NetzlogArchivDatei);
            File.Delete(m_Protokoll);
          }
        } //Protokollinhalt einlesen ENDE
        // Shifts limit-1 = 99 lines from index 4 into N1 from index 5, keeping the four header
        // lines out of the shift.
        System.Array.Copy(KritInhalt, 4, KritInhaltN1, 5, anzKritZeilfensterZeilen - 1);
        KritZeilfensterAnzahlZeilen = KritZeilfensterAnzahlZeilen + 1;
      }
      catch { }
      //Protokoll lesen ENDE

      //Protokoll neu schreiben
      try
      {
        if (File.Exists(m_Protokoll) == false)
        { //erstmal Logfile erstellen
          StreamWriter m_Protokoll_Eintrag = new StreamWriter(m_Protokoll);
          m_Protokoll_Eintrag.WriteLine("Aufzeichnungen über verschickte Testmails von " + SystemName + " an " + SystemStandort);
          m_Protokoll_Eintrag.WriteLine("==========================================================================================================");
          m_Protokoll_Eintrag.WriteLine("");
          m_Protokoll_Eintrag.WriteLine("Datum/Uhrzeit: Absender, Empfänger, SMTP-Server, Auth_User, Versandstatus");
          m_Protokoll_Eintrag.WriteLine(StatusInfos);
          m_Protokoll_Eintrag.Close();
        } //erstmal Logfile erstellen ENDE
        else
        { //nun vorhandenes Logfile öffnen
          StreamWriter m_Protokoll_Eintrag = new StreamWriter(m_Protokoll);
          for (int i = 0; i < 4; i++)
          {
            m_Protokoll_Eintrag.WriteLine(KritInhalt[i]);
          }
          m_Protokoll_Eintrag.WriteLine(StatusInfos);
          for (int i = 5; i < KritZeilfensterAnzahlZeilen; i++)
          {
            m_Protokoll_Eintrag.WriteLine(KritInhaltN1[i]);
          }
          m_Protokoll_Eintrag.Close();
        } //nun vorhandenes Logfile öffnen ENDE

      }
      catch (Exception anEx)
      {
        MessageBox.Show((anEx.InnerException ?? anEx).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      //Protokoll neu schreiben
  }


  /// <summary>
  /// Appends one timestamped line to LogProt\&lt;LogfileBereich&gt;.log, with a three-line header
  /// on a new file. Before writing, the file's lines are counted. Above 20000 lines the file is
  /// copied to &lt;LogfileBereich&gt;_&lt;AktDate&gt;.log in LogProt itself, not in LogProtArchiv,
  /// and deleted, so the entry starts a fresh file.
  /// </summary>
  public void LogfileEintrag_erstellen(string LogfileBereich, string Text)
  {
    //Logfile-Eintrag erstellen
    Ini ini = new Ini ();
    string[] INI_Werte = new string [ 6000 ];
    ini.INI_einlesen ( ref INI_Werte );
    aktuelleZeit ();
    string Logfilename = LogfileBereich + ".log";
    string LogfilenameArch = LogfileBereich + "_" + AktDate + ".log";

    string LogPfad = applicationPath + "\\LogProt";
    Ordner_Check(LogPfad);
    string logDatei = LogPfad + "\\" + Logfilename;
    string logArchDatei = LogPfad + "\\" + LogfilenameArch;
    int ZeilfensterAnzahlZeilen = 0;
    int maxZeilfensterAnzahlZeilen = 20000;
    try
    { // Protokollinhalt zählen
      if (File.Exists(logDatei) == true)
      {
        StreamReader sr = new StreamReader(logDatei);
        // Peek before each read counts exactly the lines present; an empty file yields 0.
        while (sr.Peek() != -1)
        {
          sr.ReadLine();
          ZeilfensterAnzahlZeilen = ZeilfensterAnzahlZeilen + 1;
        }
        sr.Close();
      }
    }
    catch { }
    // The rotation runs outside any try, so a failing copy or delete reaches the caller. A second
    // rotation with the same AktDate is appended to the earlier archive.
    if (ZeilfensterAnzahlZeilen > maxZeilfensterAnzahlZeilen)
    {
        if (File.Exists(logArchDatei) == true)
        {
            File.AppendAllText(logArchDatei, File.ReadAllText(logDatei));
        }
        else File.Copy(logDatei, logArchDatei);
        File.Delete(logDatei);
    } // Ende Zähle Protokollinhalt

    try
    {
     if ( File.Exists ( logDatei ) == false )
     { //erstmal Logfile erstellen
                  StreamWriter Log_Eintrag = new StreamWriter ( logDatei, false );
                  Log_Eintrag.WriteLine ( LogfileBereich + "-Logfile" );
                  Log_Eintrag.WriteLine ( "=============================================================================================================" );
                  Log_Eintrag.WriteLine("");
                  // Each entry is a single line: AktDate, AktZeit, then the text.
                  Log_Eintrag.WriteLine ( AktDate + " " + AktZeit + ": " + Text );
                  Log_Eintrag.Close ();
     } //erstmal Logfile erstellen ENDE
     else
     { //nun vorhandenes Logfile öffnen
                  StreamWriter Log_Eintrag = new StreamWriter ( logDatei, true );
                  Log_Eintrag.WriteLine ( AktDate + " " + AktZeit + ": " + Text );
                  Log_Eintrag.Close ();
     } //nun vorhandenes Logfile öffnen ENDE
    }
    catch (Exception anEx)
    {
        MessageBox.Show((anEx.InnerException ?? anEx).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    ////Logfile-Eintrag erstellen ENDE
  }


  //Protokoll für die Updateinstallationen
  public void UpdateProtokollEintrag_erstellen(string ProtokollName, string Text)
  {
    //Protokoll-Eintrag erstellen
    Ini ini = new Ini ();
    // ProtokollName is used as the complete file path, relative to the current directory unless it
    // is absolute; nothing is placed in LogProt. A new file gets a title built from ProtokollName,
    // AktDate and AktZeit, a rule and a fixed sentence, then Text.
    string[] INI_Werte = new string [ 6000 ];
    ini.INI_einlesen ( ref INI_Werte );
    aktuelleZeit ();
    string prot = ProtokollName;
    try
    {
     // When the file exists, the header is not written again, so repeated calls with one
     // ProtokollName collect all Text blocks under one title.
     if ( File.Exists ( prot ) == false )
     { //erstmal Logfile erstellen
      StreamWriter sw = new StreamWriter ( prot, false );
      sw.WriteLine ( ProtokollName + " vom " + AktDate + " um " + AktZeit );
      sw.WriteLine ( "================================================================================" );
      sw.WriteLine ( "Folgende Dateien sind in dem Update enthalten und wurden ins SOS116 eingebaut:" );
      sw.WriteLine ();
      sw.WriteLine ( Text );
      sw.Close ();
     } //erstmal Logfile erstellen ENDE
     else
     { //nun vorhandenes Logfile öffnen
      StreamWriter sw = new StreamWriter ( prot, true );
      sw.WriteLine ( Text );
      sw.Close ();
     } //nun vorhandenes Logfile öffnen ENDE
    }
    catch (Exception anEx)
    { MessageBox.Show(anEx.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); }
    ////Protokoll-Eintrag erstellen ENDE
  }
  //Protokoll für die Updateinstallationen ENDE


  public void Temperaturen_archivieren(string Daten)
  {
    //Eintrag in Temperaturlog.txt erstellen - ohne Information wann
    string Temperaturlog = "Temperaturlog.txt";
    // Rolling log LogProt\Temperaturlog.txt of temperature records without their own time stamp.
    // It has three header lines, inserts the newest Daten below them, keeps a backup in
    // Copy_of_Temperaturlog.txt, and moves to LogProtArchiv once the limit in slot 1603 plus three
    // lines is reached. TemperaturInfos_erstellen writes the same file name and replaces its whole
    // content.
    string LogPfad = applicationPath + "\\LogProt";
    Ordner_Check(LogPfad);
    string TempRecordlog_Datei = LogPfad + "\\" + Temperaturlog;
    string Temp_Protokoll = TempRecordlog_Datei;
    string Temp_Protokoll_Copy = LogPfad + "\\Copy_of_Temperaturlog.txt";

    //Ini-Inhalt einlesen
    Ini ini = new Ini();
    string[] INI_Werte = new string[6000];
    ini.INI_einlesen(ref INI_Werte);
    string SystemStandort = INI_Werte[7];
    //Ini-Inhalt einlesen ENDE

    //Protokoll kopieren
    try
    {
      if (File.Exists(Temp_Protokoll_Copy) == true)
      {
        File.Delete(Temp_Protokoll_Copy);
      }
      try
      {
        if (File.Exists(Temp_Protokoll) == false)
        { //erstmal Logfile erstellen
          StreamWriter Tem_Protokoll_Eintrag = new StreamWriter(Temp_Protokoll);
          Tem_Protokoll_Eintrag.WriteLine("TEMPERATURÜBERSICHT an " + SystemStandort);
          Tem_Protokoll_Eintrag.WriteLine("===================================================");
          Tem_Protokoll_Eintrag.WriteLine("");
          Tem_Protokoll_Eintrag.Close();
        } //erstmal Logfile erstellen ENDE
      }
      catch { }
      // The backup copy here runs after the create step in every case, so a freshly created
      // header-only file is backed up too.
      File.Copy(Temp_Protokoll, Temp_Protokoll_Copy);
    }
    catch { }
    //Protokoll kopieren ENDE

    //Aktuelle Zeit bestimmen
    DateTime Da = DateTime.Now;
    string DatumKrit = Da.ToString("dd.MM.yyyy");
    string ZeitKrit = Da.ToString("HH:mm:ss");
    //Aktuelle Zeit bestimmen ENDE

    int TempZeilfensterAnzahlZeilen = 0;
    // Entry limit for this file; as with slot 3001, null gives 0 and non-numeric text throws
    // outside any try.
    int anzTempZeilfensterZeilen = Convert.ToInt32(INI_Werte[1603]);
    string[] TempInhalt = new string[1000];
    string[] TempInhaltN1 = new string[1000];
    //Protokoll lesen
    try
    {
      if (File.Exists(Temp_Protokoll) == true)
      { // Protokollinhalt einlesen
        int fileCounter = 0;
        StreamReader sr = new StreamReader(Temp_Protokoll);
        do
        {
          TempInhalt[fileCounter] = sr.ReadLine();
          // Reading stops at the first empty line after index 3; the header's blank line at index
          // 2 does not end it. The empty line itself is not counted because the break comes before
          // the increment. An overview left by TemperaturInfos_erstellen has a blank line before
          // its closing sentence, so reading stops there.
          if (fileCounter > 3 && TempInhalt[fileCounter] == "")
          {
            break;
          }
          fileCounter = fileCounter + 1;
          // The count is taken from fileCounter, so it equals the number of lines kept in
          // TempInhalt.
          TempZeilfensterAnzahlZeilen = fileCounter;
        } while (sr.Peek() != -1);
        sr.Close();

        if (TempZeilfensterAnzahlZeilen >= anzTempZeilfensterZeilen + 3)
        {
          int Tagpos = Temperaturlog.Length;
          // "Temperaturlog.txt" is 17 characters, so the archive name is "Temperaturlog_" plus the
          // day in dd.MM.yyyy form plus ".txt".
          string TempArchiv = Temperaturlog.Substring(0, Tagpos - 4) + "_" + DatumKrit + ".txt";
          string LogArchivPfad = LogPfad + "\\LogProtArchiv";
          Info info = new Info();
          info.Ordner_Check(LogArchivPfad);
          string tempArchivDatei = LogArchivPfad + "\\" + TempArchiv;
          if (File.Exists(tempArchivDatei) == true)
          {
            File.AppendAllText(tempArchivDatei, File.ReadAllText(Temp_Protokoll));
          }
          else File.Copy(Temp_Protokoll, tempArchivDatei);
          File.Delete(Temp_Protokoll);
        }
      } //Protokollinhalt einlesen ENDE
      // Same one-position shift as the other rolling logs: N1[4..] gets the lines from index 3 on,
      // freeing the place below the header for Daten.
      System.Array.Copy(TempInhalt, 3, TempInhaltN1, 4, anzTempZeilfensterZeilen - 1);
      TempZeilfensterAnzahlZeilen = TempZeilfensterAnzahlZeilen + 1;
    }
    catch { }
    //Protokoll lesen ENDE

    //Protokoll neu schreiben
    try
    {
      if (File.Exists(Temp_Protokoll) == false)
      { //erstmal Logfile erstellen
        StreamWriter Temp_Protokoll_Eintrag = new StreamWriter(Temp_Protokoll);
        Temp_Protokoll_Eintrag.WriteLine("TEMPERATURVERLAUF");
        Temp_Protokoll_Eintrag.WriteLine("==========================================================================================================");
        Temp_Protokoll_Eintrag.WriteLine("");
        Temp_Protokoll_Eintrag.WriteLine(Daten);
        Temp_Protokoll_Eintrag.Close();
      } //erstmal Logfile erstellen ENDE
      else
      { //nun vorhandenes Logfile öffnen
        StreamWriter Temp_Protokoll_Eintrag = new StreamWriter(Temp_Protokoll);
        for (int i = 0; i < 3; i++)
        {
          Temp_Protokoll_Eintrag.WriteLine(TempInhalt[i]);
        }
        Temp_Protokoll_Eintrag.WriteLine(Daten);
        // Writes the kept old lines after Daten; lines beyond the empty-line stop above are not
        // written back.
        for (int i = 4; i < TempZeilfensterAnzahlZeilen; i++)
        {
          Temp_Protokoll_Eintrag.WriteLine(TempInhaltN1[i]);
        }
        Temp_Protokoll_Eintrag.Close();
      } //nun vorhandenes Logfile öffnen ENDE

    }
    catch (Exception anEx)
    {
      MessageBox.Show((anEx.InnerException ?? anEx).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    //Protokoll neu schreiben
  }


  /// <summary>
  /// Keeps LogProt\TemperaturProt.txt as an append log. The current file is first backed up as
  /// Copy_of_TemperaturProt.txt, its lines are counted and rotated above 100, and one line with
  /// Daten, stamped with the current AktDate and AktZeit, is appended.
  /// </summary>
  public void Temperaturprotokoll_erstellen(string Daten)
  {
    //Logfile-Eintrag erstellen
    aktuelleZeit();
    string Temperaturlog = "TemperaturProt.txt";
    string Temperaturlog_Copy = "Copy_of_TemperaturProt.txt";

    string LogPfad = applicationPath + "\\LogProt";
    Ordner_Check(LogPfad);
    string TempRecordlog_Datei = LogPfad + "\\" + Temperaturlog;
    string TempRecordlog_Copy = LogPfad + "\\" + Temperaturlog_Copy;

    string Temp_Protokoll = TempRecordlog_Datei;
    string Temp_Protokoll_Copy = TempRecordlog_Copy;

    try
    {
        if (File.Exists(Temp_Protokoll_Copy) == true)
        {
            File.Delete(Temp_Protokoll_Copy);
        }
        // When TemperaturProt.txt does not exist yet, File.Copy throws and the catch skips the
        // backup.
        File.Copy(Temp_Protokoll, Temp_Protokoll_Copy);
    }
    catch { }

    DateTime DaT = DateTime.Now;
    string DatumTemp = DaT.ToString("dd.MM.yyyy");
    string ZeitTemp = DaT.ToString("HH:mm:ss");
    string TempRecordlog_ArchDatei = LogPfad + "\\Temperatur_" + AktDate + ".txt";
    int nLogZeilfensterAnzahlZeilen = 0;
    // Rotation threshold: more than 100 lines, the three header lines included.
    int nLogxZeilfensterAnzahlZeilen = 100;
    try
    { // Protokollinhalt zählen
      if (File.Exists(Temp_Protokoll) == true)
      {
          StreamReader sr = new StreamReader(Temp_Protokoll);
          while (sr.Peek() != -1)
          {
            sr.ReadLine();
            nLogZeilfensterAnzahlZeilen = nLogZeilfensterAnzahlZeilen + 1;
          }
          sr.Close();
      }
    }
    catch { }
    // As in LogfileEintrag_erstellen, the rotation sits outside any try, so a failing copy or
    // delete reaches the caller.
    if (nLogZeilfensterAnzahlZeilen > nLogxZeilfensterAnzahlZeilen)
    {
        if (File.Exists(TempRecordlog_ArchDatei) == true)
        {
            File.AppendAllText(TempRecordlog_ArchDatei, File.ReadAllText(Temp_Protokoll));
        }
        else File.Copy(Temp_Protokoll, TempRecordlog_ArchDatei);
        File.Delete(Temp_Protokoll);
    } // Ende Zähle Protokollinhalt
    string Inhalt = Daten;

    try
    {
      if (File.Exists(Temp_Protokoll) == false)
      { //erstmal Logfile erstellen
        StreamWriter Temp_Protokoll_Eintrag = new StreamWriter(Temp_Protokoll);
        Temp_Protokoll_Eintrag.WriteLine("TEMPERATURVERLAUF");
        Temp_Protokoll_Eintrag.WriteLine("==========================================================================================================");
        Temp_Protokoll_Eintrag.WriteLine("");
        Temp_Protokoll_Eintrag.WriteLine(AktDate + " " + AktZeit + ": " + Inhalt);
        Temp_Protokoll_Eintrag.Close();
      } //erstmal Logfile erstellen ENDE
      else
      { //nun vorhandenes Logfile öffnen
        // true appends, so entries run oldest to newest, the opposite order of the rolling logs.
        StreamWriter Temp_Protokoll_Eintrag = new StreamWriter(Temp_Protokoll, true);
        Temp_Protokoll_Eintrag.WriteLine(AktDate + " " + AktZeit + ": " + Inhalt);
        Temp_Protokoll_Eintrag.Close();
      } //nun vorhandenes Logfile öffnen ENDE
    }
    catch { }
  }


  /// <summary>
  /// Rewrites LogProt\Temperaturlog.txt from scratch as an overview of sensor 1, replacing whatever
  /// Temperaturen_archivieren kept in that file. Up to 31 rows are listed, 24 slots apart.
  /// </summary>
  public void TemperaturInfos_erstellen()
  {
    //Logfile-Eintrag erstellen
    Ini ini = new Ini ();
    string[] INI_Werte = new string [ 6000 ];
    ini.INI_einlesen ( ref INI_Werte );
    aktuelleZeit ();
    string TemplogDat = "Temperaturlog.txt";
    string TemplogKopie = "Temperaturlog_" + AktDate + ".txt";
    string TempDatei = "";
    Int16 TempAnzahl = 31;
    TempDatei = applicationPath + "\\LogProt\\" + TemplogDat;
    string TemplogKopieDatei = applicationPath + "\\LogProt\\" + TemplogKopie;
    try
    { //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden)
        StreamWriter TempLog = new StreamWriter(TempDatei, false);
        TempLog.WriteLine("Temperaturentwicklung");
        TempLog.WriteLine("=======================================================================");
        TempLog.WriteLine("");
            // The whole sensor block is skipped when the first value slot, 1702, holds "---".
            if (INI_Werte[1702] != "---")
            {
                TempLog.WriteLine("Temperaturen an Sensor 1");
                for (int i = 0; i < TempAnzahl; i++)
                {
                    // Row i takes its value from 1702 + i*24 and its label from 1714 + i*24; for i
                    // = 1 these are slots 1726 and 1738. Rows whose value is empty or "---" are
                    // left out.
                    if (INI_Werte[1702 + (i * 24)] != "" && INI_Werte[1702 + (i * 24)] != "---")
                    {
                        TempLog.WriteLine(INI_Werte[1714 + (i * 24)] + ": " + INI_Werte[1702 + (i * 24)] + " °C");
                    }
                }
                TempLog.WriteLine("");
            }
                
        TempLog.WriteLine("Diese Übersicht wurde erstellt am " + AktDate + " um " + AktZeit + " Uhr.");
        TempLog.Close();
    } //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden) ENDE
    catch { }
    ////Logfile-Eintrag erstellen ENDE
  }


  /// <summary>
  /// Rewrites LogProt\Speicherlog.txt as a disk-space overview with one block for each of eight
  /// drives named in slots 1474 to 1495, three slots apart. Every block lists the same row labels,
  /// and the row count comes from slot 1471.
  /// </summary>
  public void SpeicherplatzInfos_erstellen()
  {
    //Logfile-Eintrag erstellen
    Ini ini = new Ini ();
    string[] INI_Werte = new string [ 6000 ];
    ini.INI_einlesen ( ref INI_Werte );
    aktuelleZeit ();
    string SpeiAnzDat = "Speicherlog.txt";
    string SpeiAnzKopie = "Speicherlog_" + AktDate + ".txt";
    string SpeiAnzDatei = "";
    // Convert.ToInt16 runs before the try, so non-numeric text in slot 1471 throws to the caller,
    // and null gives 0 rows. Rows step 39 slots, so label slot 286 + i*39 stays inside the
    // 6000-slot array for at most 147 rows. A larger count throws inside the try and is shown in a
    // message box.
    Int16 SpeiAnz = Convert.ToInt16(INI_Werte[1471]);

    SpeiAnzDatei = applicationPath + "\\LogProt\\" + SpeiAnzDat;
    string SpeiAnzKopieDatei = applicationPath + "\\LogProt\\" + SpeiAnzKopie;
    Ordner_Check(applicationPath + "\\LogProt");
    try
    { //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden)
      if (File.Exists(SpeiAnzDatei) == true)
      {
        File.Delete(SpeiAnzDatei);
        Pause(3);
      }
      StreamWriter SpeiAnzLog = new StreamWriter(SpeiAnzDatei, false);
      SpeiAnzLog.WriteLine("Festplattenspeicherentwicklung");
      SpeiAnzLog.WriteLine("=======================================================================");
      SpeiAnzLog.WriteLine("");
      // Drive in slot 1474: rows take values from 262 + i*39 and labels from 286 + i*39. Each
      // further drive moves the value slot up by 3 (265, 268 and so on up to 283), while the
      // labels stay shared. For i = 2 the label slot is 364 and the value slot 340.
      if (INI_Werte[1474] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1474]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          // A row with an empty label is left out, here as for every other drive.
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[262 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }
                
      if (INI_Werte[1477] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1477]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[265 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }

      if (INI_Werte[1480] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1480]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[268 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }

      if (INI_Werte[1483] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1483]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[271 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }

      if (INI_Werte[1486] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1486]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[274 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }

      if (INI_Werte[1489] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1489]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[277 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }

      if (INI_Werte[1492] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1492]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[280 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }

      if (INI_Werte[1495] != "---")
      {
        SpeiAnzLog.WriteLine("Speicherplatz auf LW " + INI_Werte[1495]);
        for (int i = 0; i < SpeiAnz; i++)
        {
          if (INI_Werte[286 + (i * 39)] != "")
          {
            SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[283 + (i * 39)] + " MB");
          }
        }
        SpeiAnzLog.WriteLine("");
      }
      SpeiAnzLog.WriteLine("Diese Übersicht wurde erstellt am " + AktDate + " um " + AktZeit + " Uhr.");
      SpeiAnzLog.Close();
    } //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden) ENDE
    catch (Exception anEx)
    {
      MessageBox.Show(anEx.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    ////Logfile-Eintrag erstellen ENDE
  }


  /// <summary>
  /// Rewrites LogProt\RAMlog.txt with one row per entry: the shared label at 286 + i*39 and the
  /// value at 289 + i*39, with the row count again from slot 1471. For i = 1 these are slots 325
  /// and 328.
  /// </summary>
  public void RAMSpeicherInfos_erstellen()
  {
    //Logfile-Eintrag erstellen
    Ini ini = new Ini ();
    string[] INI_Werte = new string [ 6000 ];
    ini.INI_einlesen ( ref INI_Werte );
    aktuelleZeit ();
    string SpeiAnzDat = "RAMlog.txt";
    string SpeiAnzKopie = "RAMlog_" + AktDate + ".txt";
    string LogPfad = applicationPath + "\\LogProt";
    Ordner_Check(LogPfad);
    string SpeiAnzDatei = LogPfad + "\\" + SpeiAnzDat;
    string SpeiAnzKopieDatei = LogPfad + "\\" + SpeiAnzKopie;
    // Read before the try as in SpeicherplatzInfos_erstellen, with the same 147-row bound from the
    // 6000-slot array.
    Int16 SpeiAnz = Convert.ToInt16(INI_Werte[1471]);

    try
    { //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden)
      if (File.Exists(SpeiAnzDat) == true)
      {
        File.Delete(SpeiAnzDat);
        Pause(3);
      }
      // false overwrites the previous overview, so the file always holds just the latest rows.
      StreamWriter SpeiAnzLog = new StreamWriter(SpeiAnzDatei, false);
      SpeiAnzLog.WriteLine("RAM-Speicherplatzentwicklung");
      SpeiAnzLog.WriteLine("=======================================================================");
      SpeiAnzLog.WriteLine("");
      for (int i = 0; i < SpeiAnz; i++)
      {
        if (INI_Werte[286 + (i * 39)] != "")
        {
          SpeiAnzLog.WriteLine(INI_Werte[286 + (i * 39)] + ": " + INI_Werte[289 + (i * 39)] + " MB");
        }
      }
      SpeiAnzLog.WriteLine("");
      SpeiAnzLog.WriteLine("Diese Übersicht wurde erstellt am " + AktDate + " um " + AktZeit + " Uhr.");
      SpeiAnzLog.Close();
    } //nun vorhandenes Logfile öffnen (überschreiben falls bereits vorhanden) ENDE
    catch (Exception anEx)
    {
      MessageBox.Show(anEx.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    ////Logfile-Eintrag erstellen ENDE
  }


  //Speicherplatzwarnungen auswerten
  public bool Speicherplatzwarnungen_erstellen(long FreeHD, long WarnGrenzeGB)
  {
    // Returns true when FreeHD divided by 1024 is below WarnGrenzeGB. The long division truncates:
    // with a limit of 10, FreeHD 10239 gives 9 and warns, while FreeHD 10240 gives 10 and does
    // not. A negative limit never warns for non-negative FreeHD.
    bool WarnBool = false;
    try
    {
      if (FreeHD / 1024 < WarnGrenzeGB)
      {
        WarnBool = true;
      }
    }
    catch { }
    if (WarnBool == true)
    {
      return true;
    }
    return false;
  }
  //Speicherplatzwarnungen auswerten ENDE


  public void PopUp_anzeigen(System.Windows.Forms.Form popup, string PopUpTitel, int AnzeigeZeit)
  {
      // Shows the form, then busy-waits on the calling thread until AnzeigeZeit seconds have
      // passed, so the caller is blocked for that time and no other window messages are handled
      // meanwhile. An AnzeigeZeit of 0 or less skips the loop and closes the form right after
      // showing it.
      popup.Show();
      popup.Text = PopUpTitel;
      DateTime StartZeit = DateTime.Now;
      DateTime NeuZeit = DateTime.Now;
      TimeSpan SpanZeit = NeuZeit - StartZeit;
      double Sekunden = SpanZeit.TotalSeconds;
      while (Sekunden < AnzeigeZeit)
      {
          NeuZeit = DateTime.Now;
          SpanZeit = NeuZeit - StartZeit;
          Sekunden = SpanZeit.TotalSeconds;
          // Refresh forces a repaint on every pass; the busy loop pumps no messages, so the popup
          // would otherwise not be drawn.
          popup.Refresh();
      }
      popup.TopMost = false;
      popup.Close();
  }
 }
}
