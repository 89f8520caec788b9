/*
 * Writes small Windows batch scripts into the application's AddOns folders, and writes text
 * reports and timestamped entry logs under LogProt, with every path rooted at applicationPath.
 * Each batch writer builds one fixed file name, overwrites any earlier copy with a short command
 * script, and shows a message box if writing fails, so calling it again just regenerates the
 * script. The report and entry writers share one sequence: read settings through Ini into a
 * 6000-slot array, call aktuelleZeit, count the lines of the current log, and move that log to a
 * dated archive when it has more lines than a limit. Reports then replace the whole file, while
 * entry writers add one line to it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ServerUeberwachungLight
{
    partial class Info
    {
        //************ erstelle_nbtstatBat ************
        public void erstelle_nbtstatBat()
        {
            // nbtstat bat-Datei erstellen
            string batDatei = "nbtstat.bat";
            // Both paths derive from applicationPath. The AddOns\cmd folder is not created here,
            // so if it is missing the StreamWriter throws and the catch below reports the error.
            string batPfad, batpath;
            batPfad = this.applicationPath + @"\AddOns\cmd";
            batpath = batPfad + @"\" + batDatei;

            try
            {
                // Passing false makes the writer overwrite an existing nbtstat.bat rather than
                // append to it, so after each call the file holds exactly the two lines below.
                StreamWriter sw = new StreamWriter(batpath, false);
                // %1 is the first command-line argument of the batch file, so the script queries
                // whatever host is passed when it is started. The @pause line keeps the console
                // open until a key is pressed.
                sw.WriteLine(@"nbtstat.exe -A %1");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                // Any failure, such as a missing folder or no write access, is only shown to the
                // user. The method still returns normally and the caller gets no signal.
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_nbtstatBat


        //************ erstelle_WMIC_HDInfoBat ************
        public void erstelle_WMIC_HDInfoBat()
        {
            // WMIC_HDInfo bat-Datei erstellen
            string batDatei = "WMIC_HDInfo.bat";
            string batPfad, batpath;
            // Same target folder as the other cmd scripts; only the file name differs.
            batPfad = this.applicationPath + @"\AddOns\cmd";
            batpath = batPfad + @"\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Takes no argument. The leading @ hides the command echo, so only WMIC's table of
                // disk captions and status values appears.
                sw.WriteLine(@"@WMIC.Exe diskdrive get caption, status");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_WMIC_HDInfoBat


        //************ erstelle_WMIC_OSInstallDateBat ************
        public void erstelle_WMIC_OSInstallDateBat()
        {
            // WMIC_OSInstallDate bat-Datei erstellen
            string batDatei = "WMIC_OSInstallDate.bat";
            string batPfad, batpath;
            batPfad = this.applicationPath + @"\AddOns\cmd";
            batpath = batPfad + @"\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Prints the install date value exactly as WMIC returns it; no conversion is done
                // here.
                sw.WriteLine(@"@WMIC.Exe os get installdate");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_WMIC_OSInstallDateBat


        //************ erstelle_sfcBat ************
        public void erstelle_sfcBat()
        {
            // sfc bat-Datei erstellen
            string batDatei = "sfc.bat";
            // Builds the full path in one step, which gives the same result as the two-step build
            // in the methods above.
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Unlike the WMIC lines, this line has no @ prefix, so cmd echoes the command
                // before running it.
                sw.WriteLine(@"sfc /scannow");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_sfcBat


        //************ erstelle_dauerpingBat ************
        public void erstelle_dauerpingBat()
        {
            // dauerping bat-Datei erstellen
            string batDatei = "dauerping.bat";
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // With -t, ping repeats until the user interrupts it, so the pause line runs only
                // after the ping has been stopped. %1 is the target host passed to the script.
                sw.WriteLine(@"ping.exe -t %1");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_dauerpingBat


        //************ erstelle_dauerpingAufzeichnungBat ************
        public void erstelle_dauerpingAufzeichnungBat()
        {
            // Dauerping Aufzeichnung bat-Datei erstellen
            string batDatei = "dauerpingAufz.bat";
            string altpath = "dauerping.txt";
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;
            // This is an absolute path that is written into the batch text when the script is
            // generated. If the application folder moves, the script must be generated again to
            // point at the new location.
            string altpfad = this.applicationPath + @"\LogProt\" + altpath;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // The two echo lines tell the user how to stop the capture. They are needed
                // because all of ping's output goes to the file, which leaves the window otherwise
                // empty.
                sw.WriteLine(@"@Echo Dauerping mit Aufzeichnung wurde gestartet.");
                sw.WriteLine(@"@Echo Zum Beenden der Aufzeichnung dieses Fenster wieder schließen.");
                sw.WriteLine(@"@ping.exe -t %1 > """ + altpfad + @"""");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_dauerpingAufzeichnungBat


        //************ erstelle_RuheZustandAusBat ************
        public void erstelle_RuheZustandAusBat()
        {
            // Ruhezustand ausschalten bat-Datei erstellen
            string batDatei = "RuheZustandAus.bat";
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Writes a single line with no pause, so the console closes as soon as powercfg
                // finishes.
                sw.WriteLine(@"powercfg -H off");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_RuheZustandAusBat


        //************ erstelle_RuheZustandEinBat ************
        public void erstelle_RuheZustandEinBat()
        {
            // Ruhezustand einschalten bat-Datei erstellen
            string batDatei = "RuheZustandEin.bat";
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Counterpart to RuheZustandAus.bat that switches -H on; it likewise has one line
                // and no pause.
                sw.WriteLine(@"powercfg -H on");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_RuheZustandEinBat



        //************ erstelle_pathpingBat ************
        public void erstelle_pathpingBat()
        {
            // pathping bat-Datei erstellen
            string batDatei = "pathping.bat";
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // %1 is the target. pathping first lists the route and then gathers statistics per
                // hop, so its result appears only after a while, and pause keeps it on screen.
                sw.WriteLine(@"pathping.exe %1");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_pathpingBat


        //************ erstelle_RoutePrintBat ************
        public void erstelle_RoutePrintBat()
        {
            // Route Print bat-Datei erstellen
            string batDatei = "route_print.bat";
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Prints the local routing table and takes no argument.
                sw.WriteLine(@"route.exe print");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_RoutePrintBat


        //************ erstelle_nsLookupBat ************
        public void erstelle_nsLookupBat()
        {
            // ns_lookup bat-Datei erstellen
            string batDatei = "ns_lookup.bat";
            string batpath = this.applicationPath + @"\AddOns\cmd\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Started without arguments, nslookup opens its interactive prompt, so the pause
                // line is reached only after the user leaves that prompt.
                sw.WriteLine(@"nslookup.exe");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_nsLookupBat


        //************ erstelle_ipsBat ************
        public void erstelle_ipsBat()
        {
            // ips bat-Datei erstellen
            string iperfPfad = this.applicationPath + @"\AddOns\iperf";
            // The iperf scripts are written next to the iperf program in AddOns\iperf, not into
            // AddOns\cmd.
            string batDatei = "ips.bat";
            string batpath = iperfPfad + @"\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // The full iperf path is written into the line, so this script does not depend on
                // its current directory. -s runs iperf as a server, and -i 1 prints an interval
                // report every second.
                sw.WriteLine(@"""" + iperfPfad + @"\iperf"" -s -i 1");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_ipsBat


        //************ erstelle_ipsmBat ************
        public void erstelle_ipsmBat()
        {
            // ipsm bat-Datei erstellen
            string iperfPfad = this.applicationPath + @"\AddOns\iperf";
            string batDatei = "ipsm.bat";
            string batpath = iperfPfad + @"\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                sw.WriteLine(@"""" + iperfPfad + @"\iperf"" -s -u -B 224.0.55.55 -i 1");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_ipsmBat


        //************ erstelle_ipsuBat ************
        public void erstelle_ipsuBat()
        {
            // ipsu bat-Datei erstellen
            string iperfPfad = this.applicationPath + @"\AddOns\iperf";
            string batDatei = "ipsu.bat";
            string batpath = iperfPfad + @"\" + batDatei;

            try
            {
                // In the verbatim literal below, each doubled quote becomes one quote character.
                // The batch line therefore reads runas /user:administrator "iperf -s -i 1", and
                // runas receives the whole iperf command as a single argument.
                string aufruf1 = @"runas /user:administrator ";
                string aufruf2 = @"""iperf -s -i 1""";
                StreamWriter sw = new StreamWriter(batpath, false);
                // Changes into the iperf folder first, as ipc.bat does, instead of writing the
                // full path the way ips.bat does.
                sw.WriteLine(@"cd " + iperfPfad);
                // runas prompts in the console for the password of the named account, so this
                // script cannot run unattended.
                sw.WriteLine(aufruf1 + aufruf2);
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_ipsuBat


        //************ erstelle_ipsumBat ************
        public void erstelle_ipsumBat()
        {
            // ipsum bat-Datei erstellen
            string iperfPfad = this.applicationPath + @"\AddOns\iperf";
            string batDatei = "ipsum.bat";
            string batpath = iperfPfad + @"\" + batDatei;

            try
            {
                string aufruf1 = @"runas /user:administrator ";
                // Same structure as ipsu.bat, but it launches the UDP multicast server command
                // used in ipsm.bat through runas.
                string aufruf2 = @"""iperf -s -u -B 224.0.55.55 -i 1""";
                StreamWriter sw = new StreamWriter(batpath, false);
                sw.WriteLine(@"cd " + iperfPfad);
                sw.WriteLine(aufruf1 + aufruf2);
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_ipsumBat


        //************ erstelle_ipcBat ************
        public void erstelle_ipcBat()
        {
            // ipc bat-Datei erstellen
            string iperfPfad = this.applicationPath + @"\AddOns\iperf";
            string batDatei = "ipc.bat";
            string batpath = iperfPfad + @"\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                // Changing into the folder lets the next line call iperf by its bare name.
                sw.WriteLine(@"cd " + iperfPfad);
                sw.WriteLine(@"iperf -c %1");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_ipcBat


        //************ erstelle_ipcmBat ************
        public void erstelle_ipcmBat()
        {
            // ipcm bat-Datei erstellen
            string iperfPfad = this.applicationPath + @"\AddOns\iperf";
            string batDatei = "ipcm.bat";
            string batpath = iperfPfad + @"\" + batDatei;

            try
            {
                StreamWriter sw = new StreamWriter(batpath, false);
                sw.WriteLine(@"cd " + iperfPfad);
                // Sends UDP (-u) to the group address used by ipsm.bat and ipsum.bat, with
                // time-to-live 32 (-T), for 10 seconds (-t), and reports every second (-i).
                sw.WriteLine(@"iperf -c 224.0.55.55 -u -T 32 -t 10 -i 1");
                sw.WriteLine(@"@pause");
                sw.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }   // Ende erstelle_ipcmBat


        //************ SEP_SignatureDates_Protokoll_erstellen ************
        public void SEP_SignatureDates_Protokoll_erstellen(string ProtokollBereich, string[] SignatureDate, int AnzPCs, int StartNr, int EndNr, bool[] DatenOK, bool AlleDaten)
        {
            // The settings slot at index 7 is written into the report's first line after
            // "protokoll an".
            string SystemStandort;

            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            // INI_einlesen receives the array by ref. The code then reads only the fixed slots 7
            // and 3001 from it.
            cfgIni.INI_einlesen(ref INI_Werte);

            SystemStandort = INI_Werte[7];

            // Runs before AktDate and AktZeit are read for the archive name and the header
            // timestamp.
            aktuelleZeit();

            string filename = ProtokollBereich + "protokoll.txt";
            // The live name is ProtokollBereich with "protokoll.txt" attached directly, so "Scan"
            // gives Scanprotokoll.txt. The archive name inserts AktDate, which gives one archive
            // name per date.
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            // This default applies only when slot 3001 is empty or the file does not exist yet,
            // because the override below is read only for an existing file.
            int MaxZeilen = 300;							// wird bei 300 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    // The slot must parse as a 16-bit integer. If it does not, Convert throws, the
                    // catch shows the message, and Zeilenzahl stays 0, so no archiving happens on
                    // that call.
                    if (INI_Werte[3001] != "")				// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    // Peek returns -1 only at the end of the stream, so this loop counts every
                    // line, including a last line with no line break.
                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The test is strictly greater than. With a limit of 300, a file of 300 lines stays
            // and a file of 301 lines is archived. A missing file leaves Zeilenzahl at 0, so this
            // branch is skipped.
            if (Zeilenzahl > MaxZeilen)
            {
                // A second rotation on one day appends to the archive of that date, so the
                // earlier archive is kept.
                // Copying and then deleting moves the old report aside, so the writer below starts
                // a new file.
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }


            try
            {
                StreamWriter sw;

                // Opening with false means the report always replaces the whole file. The file
                // therefore holds only the latest run, and the line count above measured the
                // previous report.
                sw = new StreamWriter(pfad, false);
                sw.WriteLine(ProtokollBereich + "protokoll an " + SystemStandort);
                sw.WriteLine(@"=======================================================================");
                sw.WriteLine(@"");
                sw.WriteLine(@"SEP-Signaturedates zuletzt gescannt am " + AktDate + @" um " + AktZeit + @" Uhr");
                sw.WriteLine(@"");
                sw.WriteLine(@"Die SEP-Signaturdateien sind folgenden Datums:");

                int i;

                // Both bounds are inclusive indices into the caller's arrays, so SignatureDate,
                // and DatenOK when it is consulted, need at least EndNr + 1 entries. Example:
                // StartNr 1, EndNr 3, AlleDaten false and DatenOK[1..3] = true, false, true write
                // entries 1 and 3.
                for (i = StartNr; i <= EndNr; i++)
                {
                    // When AlleDaten is true, DatenOK is never read, so it may be shorter than the
                    // range.
                    if (AlleDaten)
                        sw.WriteLine(SignatureDate[i]);
                    else
                    {
                        if (DatenOK[i])
                            sw.WriteLine(SignatureDate[i]);
                    }
                }

                sw.Close();
            }
            catch (Exception e1)
            {
                // Write errors are shown to the user; the caller is never told about them.
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }   // Ende SEP_SignatureDates_Protokoll_erstellen


        //************ SEP_Versions_Protokoll_erstellen ************
        public void SEP_Versions_Protokoll_erstellen(string ProtokollBereich, string[] VersionsNr, int AnzPCs, int StartNr, int EndNr, bool[] DatenOK, bool AlleDaten)
        {
            // Follows the same settings, timestamp, rotation and header steps as the
            // signature-date report; only the texts and the source array differ.
            string SystemStandort;

            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            SystemStandort = INI_Werte[7];

            aktuelleZeit();

            string filename = ProtokollBereich + "protokoll.txt";
            // Both reports derive their file names only from ProtokollBereich. Passing the same
            // prefix to both would make them overwrite and archive each other's file.
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            int MaxZeilen = 300;							// wird bei 300 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    // Here too, a non-empty slot 3001 replaces the default of 300 before the
                    // existing file is counted.
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Rotation looks only at the file as it was before this call, never at the lines about
            // to be written.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                sw = new StreamWriter(pfad, false);
                sw.WriteLine(ProtokollBereich + "protokoll an " + SystemStandort);
                sw.WriteLine(@"=======================================================================");
                sw.WriteLine(@"");
                sw.WriteLine(@"SEP-Versionen zuletzt gescannt am " + AktDate + @" um " + AktZeit + @" Uhr");
                sw.WriteLine(@"");
                sw.WriteLine(@"Folgende SEP-Versionen sind installiert:");

                int i;

                // Uses the same inclusive range and the same DatenOK filter as the signature
                // report, applied to VersionsNr.
                for (i = StartNr; i <= EndNr; i++)
                {
                    if (AlleDaten)
                        sw.WriteLine(VersionsNr[i]);
                    else
                    {
                        if (DatenOK[i])
                            sw.WriteLine(VersionsNr[i]);
                    }
                }

                // Unlike the signature report, a write failure here produces no message, because
                // the catch below is empty.
                sw.Close();
            }
            catch
            {
            }
        }   // Ende SEP_Versions_Protokoll_erstellen


       //************ ScanProtokoll_erstellen ************
        public void ScanProtokoll_erstellen(string ProtokollBereich, string[] activeIP, int ipActiveCount)
        {
            // Records the active addresses found by a scan; the overload further down adds a MAC
            // address to each line.
            string SystemStandort;

            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            SystemStandort = INI_Werte[7];

            aktuelleZeit();

            // Example: ProtokollBereich "Scan" gives Scanprotokoll.txt, and its archive is
            // Scanprotokoll_ followed by AktDate and .txt.
            string filename = ProtokollBereich + "protokoll.txt";
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            // Same default and override rule as the other reports.
            int MaxZeilen = 300;							// wird bei 300 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The rotation check happens before the new report is written, so a rotated report is
            // replaced by a file that begins with a fresh header.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                sw = new StreamWriter(pfad, false);
                sw.WriteLine(ProtokollBereich + "protokoll an " + SystemStandort);
                sw.WriteLine(@"=======================================================================");
                sw.WriteLine(@"");
                // AktDate and AktZeit come from the aktuelleZeit call above, so they record when
                // this report is written.
                sw.WriteLine(@"Zuletzt gescannt und erstellt am " + AktDate + " um " + AktZeit + " Uhr");
                sw.WriteLine(@"");
                sw.WriteLine(@"Folgende aktive Adressen wurden gefunden:");

                // Only the first ipActiveCount entries are written, so activeIP may be longer than
                // that count. A count of 0 leaves just the header lines.
                for (int i = 0; i < ipActiveCount; i++)
                {
                    sw.WriteLine(activeIP[i]);
                }

                sw.Close();
            }
            catch { } 
        } // Ende ScanProtokoll_erstellen


        /// <summary>
        /// Produces the same report as the overload above, but each line pairs an address with the
        /// MAC address at the same index.
        /// </summary>
        public void ScanProtokoll_erstellen(string ProtokollBereich, string[] activeIP, int ipActiveCount, string[] activeMAC, int MACActiveCount)
        {
            string SystemStandort;

            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            SystemStandort = INI_Werte[7];

            // Must run before the file names below are built, because the archive name contains
            // AktDate.
            aktuelleZeit();

            string filename = ProtokollBereich + "protokoll.txt";
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            int MaxZeilen = 300;							// wird bei 300 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Archives under the same rules as the address-only overload; both overloads write the
            // same file when given the same prefix.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                sw = new StreamWriter(pfad, false);
                sw.WriteLine(ProtokollBereich + "protokoll an " + SystemStandort);
                sw.WriteLine(@"=======================================================================");
                sw.WriteLine(@"");
                sw.WriteLine(@"Zuletzt gescannt und erstellt am " + AktDate + " um " + AktZeit + " Uhr");
                sw.WriteLine(@"");
                sw.WriteLine(@"Folgende aktive Adressen wurden gefunden:");

                // The loop is bounded by ipActiveCount for both arrays, so activeMAC must hold at
                // least that many entries.
                for (int i = 0; i < ipActiveCount; i++)
                {
                    sw.WriteLine(activeIP[i] + " - " + activeMAC[i]);
                }

                sw.Close();
            }
            catch { }
        } // Ende ScanProtokoll_erstellen


        //************ ShutdownProtokoll_erstellen ************
        public void ShutdownProtokoll_erstellen(string ProtokollBereich, String[] Text, int Laenge, string BereichsName, string BereichsNr, string BereichsAnfang, string BereichsEnde)
        {
            // Writes a per-range report. BereichsNr is part of the file name, so each IP range
            // keeps its own file and its own dated archive.
            string SystemStandort;

            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            SystemStandort = INI_Werte[7];

            aktuelleZeit();

            // Example: ProtokollBereich "Shutdown" with BereichsNr "2" gives
            // Shutdownprotokoll2.txt, which is archived as Shutdownprotokoll2_ followed by AktDate
            // and .txt.
            string filename = ProtokollBereich + "protokoll" + BereichsNr + ".txt";
            string filealt = ProtokollBereich + "protokoll" + BereichsNr + "_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            int MaxZeilen = 300;							// wird bei 300 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Rotation is decided per range file, so a long report for one range does not archive
            // the reports of other ranges.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                sw = new StreamWriter(pfad, false);
                sw.WriteLine(ProtokollBereich + "protokoll an " + SystemStandort);
                sw.WriteLine(@"===============================================================================");
                sw.WriteLine(@"IP-Bereich " + BereichsNr + @": " + BereichsName + " (" + BereichsAnfang + @" - " + BereichsEnde + @")");
                sw.WriteLine(@"");
                sw.WriteLine(@"Folgende Adresse(n) war(en) noch aktiv:");

                int i;

                // Writes entries 0 to Laenge - 1 of Text. A Laenge of 0 writes an empty list
                // between the header and the timestamp.
                for (i = 0; i < Laenge; i++)
                {
                    sw.WriteLine(Text[i]);
                }

                sw.WriteLine(@"");
                // Unlike the scan reports, the timestamp comes after the address list, at the end
                // of the file.
                sw.WriteLine(@"Zuletzt gescannt und Protokoll erstellt am " + AktDate + @" um " + AktZeit + @" Uhr");

                sw.Close();
            }
            catch
            {
            }
        }   // End ShutdownProtokoll_erstellen


        //************ ProtokollEintrag_erstellen_alt ************
        public void ProtokollEintrag_erstellen_alt(string ProtokollBereich, string Text)
        {
            // Entry logs read only slot 3001 from the settings, and their header carries no
            // configuration value.
            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            // AktDate and AktZeit are set by this call and used both in the archive name and in
            // the entry's timestamp.
            aktuelleZeit();

            string filename = ProtokollBereich + "protokoll.txt";
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            // The default limit is 20 lines, far below the reports' 300, because each call adds
            // only one line.
            int MaxZeilen = 20;							// wird bei 20 Zeilen ersetzt

            // Counting errors are swallowed here without a message. Zeilenzahl keeps whatever
            // value it reached, and the archive decision below uses that value.
            try
            {
                if (File.Exists(pfad))
                {
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch { }

            // Example with limit 20: a new file has 4 lines, three header lines plus the entry.
            // After 17 more calls it has 21 lines, so the next call archives it and starts a fresh
            // file.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                // This check runs after rotation, so it is also true right after archiving. In
                // both cases the header is written before the first entry.
                if (!File.Exists(pfad))
                {
                    sw = new StreamWriter(pfad, false);
                    sw.WriteLine(ProtokollBereich + "protokoll ");
                    sw.WriteLine(@"=======================================================================");
                    sw.WriteLine(@"");
                    // Each entry has the form AktDate, a space, AktZeit, a colon and a space, then
                    // Text.
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
                else
                {
                    // Opening with true appends the entry as the file's last line and keeps all
                    // earlier entries.
                    sw = new StreamWriter(pfad, true);
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
            }
            catch
            {
            }
        }   // End ProtokollEintrag_erstellen_alt



        //************ KopierProtokollEintrag_erstellen ************
        public void KopierProtokollEintrag_erstellen(string ProtokollBereich, string Text)
        {
            // Uses the same steps and file layout as ProtokollEintrag_erstellen_alt. Only the
            // ProtokollBereich passed in decides which file receives the entry.
            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            aktuelleZeit();

            string filename = ProtokollBereich + "protokoll.txt";
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            // Uses the same 20-line default, overridden by a non-empty slot 3001.
            int MaxZeilen = 20;							// wird bei 20 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch { }

            // Archives the log when it has more than the limit, replacing any archive already made
            // under the same date.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                // A missing file, whether new or just archived, gets the three header lines before
                // the entry.
                if (!File.Exists(pfad))
                {
                    sw = new StreamWriter(pfad, false);
                    sw.WriteLine(ProtokollBereich + "protokoll ");
                    sw.WriteLine(@"=======================================================================");
                    sw.WriteLine(@"");
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
                else
                {
                    // An existing file receives only the timestamped entry, appended at its end.
                    sw = new StreamWriter(pfad, true);
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
            }
            catch
            {
            }
        }   // End KopierProtokollEintrag_erstellen


        //************ IKARUS_UpdateProtokollEintrag_erstellen ************
        public void IKARUS_UpdateProtokollEintrag_erstellen(string ProtokollBereich, string Text)
        {
            // Uses the same sequence again: load settings, timestamp, count, rotate, then write or
            // append one line.
            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            aktuelleZeit();

            string filename = ProtokollBereich + "protokoll.txt";
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            // With slot 3001 empty, a file of 21 lines is archived on the next call.
            int MaxZeilen = 20;							// wird bei 20 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch { }

            // Rotation happens before writing, so the entry from this call always lands in the new
            // file.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                // Whether the header is written depends only on whether the file exists after
                // rotation.
                if (!File.Exists(pfad))
                {
                    sw = new StreamWriter(pfad, false);
                    sw.WriteLine(ProtokollBereich + "protokoll ");
                    sw.WriteLine(@"=======================================================================");
                    sw.WriteLine(@"");
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
                else
                {
                    sw = new StreamWriter(pfad, true);
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
            }
            catch
            {
            }
        }   // End IKARUS_UpdateProtokollEintrag_erstellen


        //************ ProtokollEintrag_erstellen ************
        public void ProtokollEintrag_erstellen(string ProtokollBereich, string Text)
        {
            // Shares its file naming with ProtokollEintrag_erstellen_alt, so calls with the same
            // prefix to either method append to the same log.
            String[] INI_Werte = new String[6000];
            Ini cfgIni = new Ini();
            cfgIni.INI_einlesen(ref INI_Werte);

            aktuelleZeit();

            string filename = ProtokollBereich + "protokoll.txt";
            string filealt = ProtokollBereich + "protokoll_" + AktDate + ".txt";
            string pfad = "";
            string altpath = "";
            pfad = this.applicationPath + @"\LogProt\" + filename;
            altpath = this.applicationPath + @"\LogProt\" + filealt;

            int Zeilenzahl = 0;
            // Default limit of 20 lines; a non-empty slot 3001 replaces it for an existing file.
            int MaxZeilen = 20;							// wird bei 20 Zeilen ersetzt

            try
            {
                if (File.Exists(pfad))
                {
                    if (INI_Werte[3001] != "")					// max. Lines des Logfiles
                        MaxZeilen = Convert.ToInt16(INI_Werte[3001]);

                    StreamReader sr = new StreamReader(pfad);	// zähle die Lines

                    while (sr.Peek() != -1)
                    {
                        sr.ReadLine();
                        Zeilenzahl++;
                    }
                    sr.Close();
                }
            }
            catch { }

            // Example: if slot 3001 holds 50, a log of 51 lines is moved to the dated archive
            // before this entry is written.
            if (Zeilenzahl > MaxZeilen)
            {
                if (File.Exists(altpath))
                    File.AppendAllText(altpath, File.ReadAllText(pfad));
                else
                    File.Copy(pfad, altpath);
                File.Delete(pfad);
            }

            try
            {
                StreamWriter sw;

                // After archiving or on first use, the file starts with the header and then this
                // entry; otherwise the entry is appended below the existing ones.
                if (!File.Exists(pfad))
                {
                    sw = new StreamWriter(pfad, false);
                    sw.WriteLine(ProtokollBereich + "protokoll ");
                    sw.WriteLine(@"=======================================================================");
                    sw.WriteLine(@"");
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
                else
                {
                    sw = new StreamWriter(pfad, true);
                    sw.WriteLine(AktDate + " " + AktZeit + ": " + Text);
                    sw.Close();
                }
            }
            catch
            {
            }
        }   // End ProtokollEintrag_erstellen


    }       // Ende class Info

}           // Ende namespace
