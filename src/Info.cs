/*
 * Builds status text and helper files for the monitor as part of the partial Info class. It
 * formats uptime from Environment.TickCount, free disk space, file sizes and zero-padded IP
 * strings, and most methods hand results back through ref parameters. Testergebnisse_HDs_erzeugen
 * loads the settings array through Ini, measures each configured drive with
 * Freien_Speicher_ermitteln, and appends lines and a warning block to the caller's mail text and
 * subject. StickINI_to_INI and INI_to_StickINI copy a fixed set of entries by index between the
 * main settings array and the stick array, then rewrite the target, so their two index maps must
 * stay mirror images. erstelle_INIConf stores a line count that INI_Vergleich later compares with
 * SUEL.INI, and the erstelle_ methods overwrite small script and marker files.
 */
using System;
using System.Diagnostics;
using System.Net.Mail;
using System.IO;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    partial class Info
    {
        /// <summary>
        /// These three strings keep the last values set by aktuelleZeit and stay null until that
        /// method has run once.
        /// </summary>
        string AktZeit;                 //uhrzeit kurz
        string AktZeitLang;             //uhrzeit lang
        string AktDate;                 //Datum

        //Performance Counter für Automatikneustart 
        static PerformanceCounter cpuCounter;
        static PerformanceCounter ramCounter;
        

        /// <summary>
        /// All three strings come from one DateTime.Now reading, so time and date always belong to
        /// the same instant. Their formats follow the current culture.
        /// </summary>
        public void aktuelleZeit()
        {
            DateTime d;
            d = System.DateTime.Now;
            AktZeit = d.ToShortTimeString();
            AktZeitLang = d.ToLongTimeString();
            AktDate = d.ToShortDateString();
        }


        /// <summary>
        /// Waits Dauer seconds by re-reading the clock in a loop without sleeping, so the calling
        /// thread does nothing else until it returns. A Dauer of zero or less returns at once,
        /// because the first difference is already at least that large.
        /// </summary>
        public void Pause(int Dauer)
        {
            DateTime t1;
            DateTime t2;
            TimeSpan zeit;
            double tsec;

            t1 = System.DateTime.Now;
            t2 = System.DateTime.Now;
            zeit = t2 - t1;
            tsec = zeit.TotalSeconds;

            while (tsec < Dauer)
            {
                t2 = System.DateTime.Now;
                zeit = t2 - t1;
                tsec = zeit.TotalSeconds;
            }
        }


        /// <summary>
        /// Version is written only on success. A missing file throws, and a file without a version
        /// resource has a null FileVersion, so its ToString call throws. Both cases end in the
        /// empty catch and leave the caller's value unchanged.
        /// </summary>
        public void Datei_Version_auslesen(ref string Version, string DateiName)
        {
            try
            {
                FileVersionInfo fv;

                fv  = FileVersionInfo.GetVersionInfo(DateiName);
                Version = fv.FileVersion.ToString();
               
            }
            catch (Exception )
            {
                
            }
        }



        /// <summary>
        /// Picks the largest unit that bytes strictly exceeds, so a value exactly equal to a unit
        /// boundary is shown in the next smaller unit. Values up to kilobyte are printed raw, with
        /// "Bytes" appended and no space between.
        /// </summary>
        public static string ToByteString(long bytes)
        {
            if (bytes > terabyte) return (bytes / terabyte).ToString("0.00 TB");
            if (bytes > gigabyte) return Math.Round((decimal)bytes / gigabyte).ToString("0.00 GB");
            if (bytes > megabyte) return Math.Round((decimal)bytes / megabyte).ToString("0.00 MB");
            if (bytes > kilobyte) return Math.Round((decimal)bytes / kilobyte).ToString("0.00 kB");
            return bytes + "Bytes";
        }

        /// <summary>
        /// Groesse is written only on success. A missing file makes FileInfo.Length throw, the
        /// message appears in a box titled FehlerV2, and Groesse keeps whatever the caller passed
        /// in.
        /// </summary>
        public void Dateigroesse_ermitteln(ref long Groesse, string DateiName)
        {
            try
            {
                System.IO.FileInfo fi;

                fi = new System.IO.FileInfo(DateiName);
                
                Groesse = fi.Length;
            }
            catch (Exception e )
            {
                MessageBox.Show(e.Message.ToString(), "FehlerV2", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same lookup as Dateigroesse_ermitteln, with the length passed through ToByteString. On
        /// any error formatierteGroesse stays as the caller passed it, and the message box is
        /// shown.
        /// </summary>
        public void Dateigroesse_formatiert_ermitteln(ref string formatierteGroesse, string DateiName)
        {
            try
            {
                System.IO.FileInfo fi;

                fi = new System.IO.FileInfo(DateiName);

                long Groesse;
                Groesse = fi.Length;

                formatierteGroesse = ToByteString(Groesse);
               
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "FehlerV2", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Scales the uptime to its largest unit (s, min, h, d), then splits the fractional part
        /// into smaller fields as strings. Fields larger than the chosen unit get "---", and all
        /// four strings are copied once more into d, h, m and s.
        /// </summary>
        public void ZeitInBetrieb(ref double Zeit, ref string ZeitEinheit, ref string strTage, ref string strStunden, ref string strMinuten, ref string strSekunden, ref string d, ref string h, ref string m, ref string s)
        {
            double dT;
            double dS;
            double dM;
            double std;
            double min;
            double tage;
            double sek;
            double t;
            double st;
            double mn;

            ZeitEinheit = "s";
            // TickCount counts milliseconds since system start in a signed 32-bit int. Integer
            // division by 1000 drops the milliseconds before the value becomes a double, so Zeit
            // starts as whole seconds.
            Zeit = Environment.TickCount / 1000;

            // Each step divides only while the value reaches the next unit. Example: 8100 s is
            // 135, so it becomes 135 min; 135 divided by 60 is 2.25 h; that is below 24, so the
            // unit stays "h".
            if (Zeit >= 60)
            {
                Zeit = Zeit / 60;
                ZeitEinheit = "min";

                if (Zeit >= 60)
                {
                    Zeit = Zeit / 60;
                    ZeitEinheit = "h";

                    if (Zeit >= 24)
                    {
                        Zeit = Zeit / 24;
                        ZeitEinheit = "d";
                    }
                }
            }

            // After about 24.9 days of uptime TickCount turns negative, every division above is
            // skipped, and the unit becomes "gr24". None of the unit blocks below then match, so
            // the caller's strings pass through untouched into d, h, m and s.
            if (Zeit < 0)
            {
                ZeitEinheit = "gr24";
            }

            String.Format("{0:0.0}", Zeit);




            // Days example: 194400 s scales to 2.25 d. The fraction 0.25 times 24 gives 6 hours,
            // and 6 % 1 gives 0 minutes. tage drops the fraction, so the strings become "2", "6"
            // and "0".
            if (ZeitEinheit == "d")
            {

                dT = (Zeit % 1) * 24;
                dS = (dT % 1) * 60;

                tage = Zeit - (Zeit % 1);
                dT = dT - (dT % 1);


                std = dT;
                mn = dS;


                strStunden = std.ToString("0");
                strMinuten = mn.ToString("0");

                // The "0" format rounds, so minutes such as 59.7 print as "60". In that case the
                // hour moves up by one and the minutes are reset to "0", giving 3 h 0 min rather
                // than 2 h 60 min.
                if (strMinuten == "60")
                {
                    dT = dT + 1;
                    dS = 0;
                    std = dT;
                    mn = dS;
                    strStunden = std.ToString("0");
                    strMinuten = mn.ToString("0");

                }

                strTage = tage.ToString("0");
            }


            // Hours example: 2.25 h gives dT 2. The fraction times 60 gives 15 minutes, and the
            // remaining fraction of those minutes times 60 gives 0 seconds, truncated. The strings
            // become "2", "15" and "0".
            if (ZeitEinheit == "h")
            {
                dT = Zeit - (Zeit % 1);
                dS = (Zeit % 1) * 60;
                dM = (dS % 1) * 60;
                dM = dM - (dM % 1);
                std = dT;
                min = dS - (dS % 1);
                sek = dM;
                strStunden = std.ToString("0");
                strMinuten = min.ToString("0");
                strSekunden = sek.ToString("0");

            }


            // Minutes example: 150 s scales to 2.5 min. The whole part 2 becomes strMinuten, and
            // the fraction 0.5 times 60 gives 30, truncated, as strSekunden.
            if (ZeitEinheit == "min")
            {
                t = Zeit - (Zeit % 1);
                st = (Zeit % 1) * 60; //sek
                st = st - (st % 1); //für sekunden runden
                mn = t;
                min = st;
                strMinuten = mn.ToString("0");
                strSekunden = min.ToString("0");

            }


            if (ZeitEinheit == "s")
            {
                strSekunden = Zeit.ToString("0");

            }


            //////////////////
            if (ZeitEinheit == "s")
            {
                // Every field larger than the chosen unit is blanked with "---". For "s" that is
                // days, hours and minutes, for "min" it is days and hours, and for "h" only days.
                strTage = "---";
                strStunden = "---";
                strMinuten = "---";
            }


            if (ZeitEinheit == "min")
            {
                strTage = "---";
                strStunden = "---";
            }

            if (ZeitEinheit == "h")
            {
                strTage = "---";
            }


            // d, h, m and s receive the same four strings as strTage to strSekunden, so the caller
            // gets every value twice.
            d = strTage;
            h = strStunden;
            m = strMinuten;
            s = strSekunden;
        }

        //overloading
        //für Info: Überladung in Objekt-Variablen ohne d, h, m, s
        public void ZeitInBetrieb(ref double Zeit, ref string ZeitEinheit)
        {
            // Uses the same unit cascade as the longer overload but without the field breakdown.
            // Zeit keeps the fraction in the chosen unit, so 8100 s gives 2.25 and "h", and a
            // negative TickCount gives "gr24".
            ZeitEinheit="s";
            Zeit = Environment.TickCount / 1000;

            if (Zeit >= 60)
            {
                Zeit = Zeit / 60;
                ZeitEinheit="min";

                if (Zeit >= 60)
                {
                    Zeit = Zeit / 60;
                    ZeitEinheit="h";

                    if (Zeit >= 24)
                    {
                        Zeit = Zeit / 24;
                        ZeitEinheit="d";
                    }
                }
            }

            if (Zeit < 0)
            {
                ZeitEinheit="gr24"; //für Massnahmen als Alarm
            }


        }

        /// <summary>
        /// Expects a fixed-width string with three-digit groups starting at positions 0, 4, 8 and
        /// 12. The separator characters are not checked. A string shorter than 15 characters makes
        /// Substring throw ArgumentOutOfRangeException to the caller, and IP is only replaced after
        /// all four groups are done.
        /// </summary>
        public void convert_IP(ref string IP)
        {
            String[] IPStat = new String[4];


            IPStat[0] =  IP.Substring(0, 3);

            // Two separate checks strip at most two leading zeros, so "001" becomes "1", "010"
            // becomes "10" and "000" becomes "0" instead of an empty group.
            if (IPStat[0].Substring(0, 1) == "0")
            {
                IPStat[0] = IPStat[0].Remove(0, 1);
            }

            if (IPStat[0].Substring(0, 1) == "0")
            {
                IPStat[0] = IPStat[0].Remove(0, 1);
            }

            /////

            IPStat[1] = IP.Substring(4, 3);

            if (IPStat[1].Substring(0, 1) == "0")
            {
                IPStat[1] = IPStat[1].Remove(0, 1);
            }

            if (IPStat[1].Substring(0, 1) == "0")
            {
                IPStat[1] = IPStat[1].Remove(0, 1);
            }

            /////

            IPStat[2] = IP.Substring(8, 3);

            if (IPStat[2].Substring(0, 1) == "0")
            {
                IPStat[2] = IPStat[2].Remove(0, 1);
            }

            if (IPStat[2].Substring(0, 1) == "0")
            {
                IPStat[2] = IPStat[2].Remove(0, 1);
            }

            /////

            IPStat[3] = IP.Substring(12, 3);

            if (IPStat[3].Substring(0, 1) == "0")
            {
                IPStat[3] = IPStat[3].Remove(0, 1);
            }

            if (IPStat[3].Substring(0, 1) == "0")
            {
                IPStat[3] = IPStat[3].Remove(0, 1);
            }

            // The trimmed groups are joined with dots and written back into IP, replacing the
            // padded form the caller passed in.
            IP = IPStat[0] + "." + IPStat[1] + "." + IPStat[2] + "." + IPStat[3];


        }


        /// <summary>
        /// Pulls the stick's values into the main settings. It loads the main array through Ini
        /// first, and only if Stick.INI exists under StickData does it load the stick array, copy
        /// the mapped entries over and rewrite the main settings.
        /// </summary>
        public void StickINI_to_INI()
        {
            string appPath = System.Windows.Forms.Application.StartupPath;
            string DateiINI = appPath + @"\SUEL.INI";
            string DateiCopy1 = appPath + @"\Copy1_of_SUEL.INI";
            string DateiCopy2 = appPath + @"\Copy2_of_SUEL.INI";
            string NetDetect = appPath + @"\NetDetect.vbs";
            string NetzInfo = appPath + @"\Netzinfo.txt";
            string usbJa = appPath + @"\usb.ja";
            string StickDataApp = appPath + @"\StickData";

            string DateiStickINI = StickDataApp + @"\Stick.INI";


            // Both arrays must be larger than the highest indices used: 3781 here and 361 in the
            // stick array, which has 500 slots.
            String[] dataIni = new String[6000];

            Ini ini = new Ini();
            ini.INI_einlesen(ref dataIni);


            // Without Stick.INI nothing is copied and nothing is written, so the main settings
            // stay exactly as they were.
            if (System.IO.File.Exists(DateiStickINI) == true)
            {
                String[] StickIni = new String[500];
                ini.StickINI_einlesen(ref StickIni);



                // Indices 4, 7 and 13 are the same in both arrays. The entries after them sit at
                // different positions in each array.
                dataIni[4] = StickIni[4];
                dataIni[7] = StickIni[7];
                dataIni[13] = StickIni[13];
                dataIni[3103] = StickIni[31];
                dataIni[3106] = StickIni[34];
                dataIni[3109] = StickIni[37];
                dataIni[3112] = StickIni[40];
                dataIni[3115] = StickIni[43];
                dataIni[3166] = StickIni[46];

                //////////sd1

                // In this block each stick index from 202 to 316 maps to the main index 3300
                // higher, for example 217 to 3517.
                dataIni[3502] = StickIni[202];
                dataIni[3505] = StickIni[205];
                dataIni[3508] = StickIni[208];
                dataIni[3514] = StickIni[214];
                dataIni[3517] = StickIni[217];
                dataIni[3520] = StickIni[220];
                dataIni[3526] = StickIni[226];
                dataIni[3529] = StickIni[229];
                dataIni[3532] = StickIni[232];
                dataIni[3538] = StickIni[238];
                dataIni[3541] = StickIni[241];
                dataIni[3544] = StickIni[244];
                dataIni[3550] = StickIni[250];
                dataIni[3553] = StickIni[253];
                dataIni[3556] = StickIni[256];
                dataIni[3562] = StickIni[262];
                dataIni[3565] = StickIni[265];
                dataIni[3568] = StickIni[268];
                dataIni[3574] = StickIni[274];
                dataIni[3577] = StickIni[277];
                dataIni[3580] = StickIni[280];
                dataIni[3586] = StickIni[286];
                dataIni[3589] = StickIni[289];
                dataIni[3592] = StickIni[292];
                dataIni[3598] = StickIni[298];
                dataIni[3601] = StickIni[301];
                dataIni[3604] = StickIni[304];
                dataIni[3610] = StickIni[310];
                dataIni[3613] = StickIni[313];
                dataIni[3616] = StickIni[316];

                // From here on the offset is 3420, for example 340 to 3760 and 361 to 3781.
                dataIni[3760] = StickIni[340];
                dataIni[3763] = StickIni[343];
                dataIni[3766] = StickIni[346];
                dataIni[3769] = StickIni[349];
                dataIni[3772] = StickIni[352];
                dataIni[3775] = StickIni[355];
                dataIni[3778] = StickIni[358];
                dataIni[3781] = StickIni[361];


                // The whole main array is written back, so entries not copied above keep the
                // values that INI_einlesen loaded.
                ini.INI_neu_schreiben(ref dataIni);




            }


        }


        /// <summary>
        /// Mirror of StickINI_to_INI: the main settings are the source, the stick array is
        /// overwritten at the same index pairs, and the stick file is rewritten only when Stick.INI
        /// exists. Any pair added to one method must be added to the other in reverse.
        /// </summary>
        public void INI_to_StickINI()
        {
            string appPath = System.Windows.Forms.Application.StartupPath;
            string DateiINI = appPath + @"\SUEL.INI";
            string DateiCopy1 = appPath + @"\Copy1_of_SUEL.INI";
            string DateiCopy2 = appPath + @"\Copy2_of_SUEL.INI";
            string NetDetect = appPath + @"\NetDetect.vbs";
            string NetzInfo = appPath + @"\Netzinfo.txt";
            string usbJa = appPath + @"\usb.ja";
            string StickDataApp = appPath + @"\StickData";

            string DateiStickINI = StickDataApp + @"\Stick.INI";


            String[] dataIni = new String[6000];

            Ini ini = new Ini();
            ini.INI_einlesen(ref dataIni);


            if (System.IO.File.Exists(DateiStickINI) == true)
            {
                String[] StickIni = new String[500];
                ini.StickINI_einlesen(ref StickIni);


                // Main indices 4, 7 and 13 go to the same stick indices. The main indices below
                // map back by subtracting 3300 or, from 3760 on, 3420.
                StickIni[4] = dataIni[4];
                StickIni[7] = dataIni[7];
                StickIni[13] = dataIni[13];
                StickIni[31] = dataIni[3103];
                StickIni[34] = dataIni[3106];
                StickIni[37] = dataIni[3109];
                StickIni[40] = dataIni[3112];
                StickIni[43] = dataIni[3115];
                StickIni[46] = dataIni[3166];

                //////////////////sd1

                // Example of the reverse offset: main 3502 becomes stick 202, and main 3616
                // becomes stick 316.
                StickIni[202] = dataIni[3502];
                StickIni[205] = dataIni[3505];
                StickIni[208] = dataIni[3508];
                StickIni[214] = dataIni[3514];
                StickIni[217] = dataIni[3517];
                StickIni[220] = dataIni[3520];
                StickIni[226] = dataIni[3526];
                StickIni[229] = dataIni[3529];
                StickIni[232] = dataIni[3532];
                StickIni[238] = dataIni[3538];
                StickIni[241] = dataIni[3541];
                StickIni[244] = dataIni[3544];
                StickIni[250] = dataIni[3550];
                StickIni[253] = dataIni[3553];
                StickIni[256] = dataIni[3556];
                StickIni[262] = dataIni[3562];
                StickIni[265] = dataIni[3565];
                StickIni[268] = dataIni[3568];
                StickIni[274] = dataIni[3574];
                StickIni[277] = dataIni[3577];
                StickIni[280] = dataIni[3580];
                StickIni[286] = dataIni[3586];
                StickIni[289] = dataIni[3589];
                StickIni[292] = dataIni[3592];
                StickIni[298] = dataIni[3598];
                StickIni[301] = dataIni[3601];
                StickIni[304] = dataIni[3604];
                StickIni[310] = dataIni[3610];
                StickIni[313] = dataIni[3613];
                StickIni[316] = dataIni[3616];
                StickIni[340] = dataIni[3760];
                StickIni[343] = dataIni[3763];
                StickIni[346] = dataIni[3766];
                StickIni[349] = dataIni[3769];
                StickIni[352] = dataIni[3772];
                StickIni[355] = dataIni[3775];
                StickIni[358] = dataIni[3778];
                StickIni[361] = dataIni[3781];

               

                // Every stick entry that is not mapped keeps the value StickINI_einlesen loaded,
                // so only the listed positions change on the stick.
                ini.StickINI_neu_schreiben(ref StickIni);




            }








        }


        /// <summary>
        /// Sets INI_Fehler to true when SUEL.INI has a different number of lines than the count
        /// stored as the first line of Config\INI.Conf. Read or parse errors are shown in a message
        /// box titled "Fehler" and leave the flag unchanged.
        /// </summary>
        public void INI_Vergleich(ref bool INI_Fehler)
        {
            string appPath = System.Windows.Forms.Application.StartupPath;
            string DateiINI = appPath + @"\SUEL.INI";
         
            string ConfigApp = appPath + @"\Config";
            string DateiConfigINI = ConfigApp + @"\INI.Conf";

            try
            {
            
                String[] dataIni = new String[6000];

                int anzZeilenIni = 0;

                int zeile = 0;

                System.IO.StreamReader objReaderIni = new System.IO.StreamReader(DateiINI);

                // The do-while reads before it checks Peek, so an empty file still counts as one
                // line. More than 6000 lines overrun the array, and the exception lands in the
                // catch below.
                do
                {
                    dataIni[zeile] = objReaderIni.ReadLine();
                    zeile = zeile + 1;
                }
                while (objReaderIni.Peek() != -1);

                objReaderIni.Close();

                anzZeilenIni = zeile;


                // Only the first line of INI.Conf is used. A conf file with more than ten lines
                // overruns this array and ends in the catch.
                String[] dataIniConf = new String[10];

                int anzZeilenIniConf = 0;

                int zeile2 = 0;

                System.IO.StreamReader objReaderIniConf = new System.IO.StreamReader(DateiConfigINI);

                do
                {
                    dataIniConf[zeile2] = objReaderIniConf.ReadLine();
                    zeile2 = zeile2 + 1;
                }
                while (objReaderIniConf.Peek() != -1);

                objReaderIniConf.Close();

                // A non-numeric first line makes Convert.ToInt16 throw, the message box appears,
                // and INI_Fehler is not touched.
                anzZeilenIniConf = Convert.ToInt16(dataIniConf[0]);

                // The flag is only ever set to true and never reset, so the caller must pass in
                // false for a matching count to read as no error.
                if (anzZeilenIni < anzZeilenIniConf || anzZeilenIni > anzZeilenIniConf) //Zeilenzahl beider INIs stimmt nicht überein
                {
                    INI_Fehler = true;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);


            }
            
        }


        /// <summary>
        /// Counts lines the same way as INI_Vergleich, with an empty file counting as one, so its
        /// result fits the value INI_Vergleich expects in INI.Conf. There is no try block: a
        /// missing file or more than 6000 lines throws to the caller.
        /// </summary>
        public int ZeilenZahl_ermitteln(string DateiPfad)
        {
            string[] dataIni = new String[6000];

            int anzZeilenIni = 0;
            int zeile = 0;

            System.IO.StreamReader objReaderIni = new System.IO.StreamReader(DateiPfad);
            do
            {

                dataIni[zeile] = objReaderIni.ReadLine();
                zeile = zeile + 1;
            }
            while (objReaderIni.Peek() != -1);
            objReaderIni.Close();

            anzZeilenIni = zeile;
            return anzZeilenIni;



        }


        /// <summary>
        /// Overwrites Config\INI.Conf with ZeilenZahl as its only content. The Config folder is
        /// created first through Ordner_Check on a new Info instance, and write errors are ignored.
        /// </summary>
        public void erstelle_INIConf(int ZeilenZahl)
        {
            string ConfigApp = applicationPath + @"\Config";
            
            //config Ordner überprüfen, ggf. erstellen
            Info objInfo = new Info();
            objInfo.Ordner_Check(ConfigApp);

            string DateiConfigINI = ConfigApp + @"\INI.Conf";


            try
            {

                System.IO.StreamWriter objWriterConfigINI = new System.IO.StreamWriter(DateiConfigINI, false);
                
                // Write adds no line break, so the file holds only the digits, which INI_Vergleich
                // reads back as its first line.
                objWriterConfigINI.Write(ZeilenZahl);


                objWriterConfigINI.Close();
                

            }
            catch
            {


            }



        }




                



        /// <summary>
        /// Returns the space free to the current user on drive LW in whole MB, truncated. A drive
        /// that is not ready, an IOException or an invalid drive name all give 0, so 0 can mean a
        /// full drive or an unreachable one.
        /// </summary>
        public long Freien_Speicher_ermitteln(string LW)
        {
            long treeSizeFree = 0;

            try
            {
                DriveInfo drive = new DriveInfo(LW);

                if (drive.IsReady == true)
                {
                    // Example: 5368709120 bytes free divided by 1048576 (1024 × 1024) gives 5120
                    // MB.
                    treeSizeFree = drive.AvailableFreeSpace/1048576;               
                }
            }
            catch (System.IO.IOException)
            {
                return 0;
            }
            catch (ArgumentException)
            {
                return 0;
            }

            return treeSizeFree;
        }

        /// <summary>
        /// Appends a free-space line per configured drive and a warning block to MailText, and sets
        /// MailSubject from NetzStatus and the free space of the first drive when that is C:. Eight
        /// drive slots are read together with their warning limits from the settings array.
        /// </summary>
        public void Testergebnisse_HDs_erzeugen(ref string MailText, ref string MailSubject, ref string NetzStatus)
        {
            string[] dataIni = new String[6000];
            Ini ini;
            ini = new Ini();

            ini.INI_einlesen(ref dataIni);

            // Drive names are at indices 202 to 223 and the limits at 232 to 253, in steps of
            // three. Slot n's limit is always 30 above its drive.
            string LW1 = dataIni[202];
            string LW2 = dataIni[205];
            string LW3 = dataIni[208];
            string LW4 = dataIni[211];
            string LW5 = dataIni[214];
            string LW6 = dataIni[217];
            string LW7 = dataIni[220];
            string LW8 = dataIni[223];

            string ALARM1 = dataIni[232];
            string ALARM2 = dataIni[235];
            string ALARM3 = dataIni[238];
            string ALARM4 = dataIni[241];
            string ALARM5 = dataIni[244];
            string ALARM6 = dataIni[247];
            string ALARM7 = dataIni[250];
            string ALARM8 = dataIni[253];


            bool STORAGE1 = false;
            bool STORAGE2 = false;
            bool STORAGE3 = false;
            bool STORAGE4 = false;
            bool STORAGE5 = false;
            bool STORAGE6 = false;
            bool STORAGE7 = false;
            bool STORAGE8 = false;

            long vFree = 0;
            long vFree2 = 0;
            long vFree3 = 0;
            long vFree4 = 0;
            long vFree5 = 0;
            long vFree6 = 0;
            long vFree7 = 0;
            long vFree8 = 0;


            long allow1 = 0;
            long allow2 = 0;
            long allow3 = 0;
            long allow4 = 0;
            long allow5 = 0;
            long allow6 = 0;
            long allow7 = 0;
            long allow8 = 0;

            try
            {
                // "---" marks an unused slot. An empty name is still passed on, and DriveInfo
                // rejects it with an ArgumentException, so it measures as 0 MB.
                if (LW1 != "---")
                {
                    vFree = Freien_Speicher_ermitteln(LW1);
                }

                if (LW2 != "---")
                {
                    vFree2 =Freien_Speicher_ermitteln(LW2) ;
                }

                if (LW3 != "---")
                {
                    vFree3 = Freien_Speicher_ermitteln(LW3);
                }

                if (LW4 != "---")
                {
                    vFree4 = Freien_Speicher_ermitteln(LW4);
                }

                if (LW5 != "---")
                {
                    vFree5 = Freien_Speicher_ermitteln(LW5);
                }

                if (LW6 != "---")
                {
                    vFree6 = Freien_Speicher_ermitteln(LW6);
                }

                if (LW7 != "---")
                {
                    vFree7 = Freien_Speicher_ermitteln(LW7);
                }

                if (LW8 != "---")
                {
                    vFree8 = Freien_Speicher_ermitteln(LW8);
                }

                // A limit that is not a number counts as 0, so its drive gets no warning while
                // every drive line is still appended.
                if (ALARM1 != "---")
                {
                    long.TryParse(ALARM1, out allow1);
                }

                if (ALARM2 != "---")
                {
                    long.TryParse(ALARM2, out allow2);
                }

                if (ALARM3 != "---")
                {
                    long.TryParse(ALARM3, out allow3);
                }

                if (ALARM4 != "---")
                {
                    long.TryParse(ALARM4, out allow4);
                }

                if (ALARM5 != "---")
                {
                    long.TryParse(ALARM5, out allow5);
                }

                if (ALARM6 != "---")
                {
                    long.TryParse(ALARM6, out allow6);
                }

                if (ALARM7 != "---")
                {
                    long.TryParse(ALARM7, out allow7);
                }

                if (ALARM8 != "---")
                {
                    long.TryParse(ALARM8, out allow8);
                }

                // Limits are in GB and free space is in MB, hence the factor of 1024. Example:
                // limit "10" gives 10240 MB, so 8000 MB free sets STORAGE1.
                if (LW1 != "---" && vFree < (allow1 * 1024))
                {
                    STORAGE1 = true;
                }

                if (LW2 != "---" && vFree2 < (allow2 * 1024))
                {
                    STORAGE2 = true;
                }

                if (LW3 != "---" && vFree3 < (allow3 * 1024))
                {
                    STORAGE3 = true;
                }

                if (LW4 != "---" && vFree4 < (allow4 * 1024))
                {
                    STORAGE4 = true;
                }

                if (LW5 != "---" && vFree5 < (allow5 * 1024))
                {
                    STORAGE5 = true;
                }

                if (LW6 != "---" && vFree6 < (allow6 * 1024))
                {
                    STORAGE6 = true;
                }

                if (LW7 != "---" && vFree7 < (allow7 * 1024))
                {
                    STORAGE7 = true;
                }

                if (LW8 != "---" && vFree8 < (allow8 * 1024))
                {
                    STORAGE8 = true;
                }




                // Every measured drive gets a line, whether or not it is below its limit. Slots
                // that are empty or "---" are skipped.
                if (LW1 != "" && LW1 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW1 + " " + vFree + " MB";

                }



                if (LW2 != "" && LW2 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW2 + " " + vFree2 + " MB";

                }



                if (LW3 != "" && LW3 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW3 + " " + vFree3 + " MB";

                }



                if (LW4 != "" && LW4 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW4 + " " + vFree4 + " MB";
                }



                if (LW5 != "" && LW5 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW5 + " " + vFree5 + " MB";
                }



                if (LW6 != "" && LW6 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW6 + " " + vFree6 + " MB";
                }



                if (LW7 != "" && LW7 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW7 + " " + vFree7 + " MB";
                }



                if (LW8 != "" && LW8 != "---")
                {
                    MailText = MailText + "\nFreier Speicherplatz auf LW " + LW8 + " " + vFree8 + " MB";
                }



                // Vorwarnung records whether any drive is below its limit. Both the heading and
                // the subject marker depend on it.
                bool Vorwarnung = false;
                if (STORAGE1 || STORAGE2 || STORAGE3 || STORAGE4 || STORAGE5 || STORAGE6 || STORAGE7 || STORAGE8)
                    {
                        MailText = MailText + "\n\n ACHTUNG: Auf folgenden Laufwerken ist der Festplattenplatz knapp geworden:";
                        Vorwarnung = true;
                    }



                    // Each drive below its limit is listed under the heading with its configured
                    // limit as written in the settings.
                    if (STORAGE1)
                    {

                        MailText = MailText + "\n" + LW1 + " (Warnschwelle: " + ALARM1 + " GB)";
                    }

                    if (STORAGE2)
                    {


                        MailText = MailText + "\n" + LW2 + " (Warnschwelle: " + ALARM2 + " GB)";
                    }

                    if (STORAGE3)
                    {
                       
                        MailText = MailText + "\n" + LW3 + " (Warnschwelle: " + ALARM3 + " GB)";
                    }

                    if (STORAGE4)
                    {
                        

                        MailText = MailText + "\n" + LW4 + " (Warnschwelle: " + ALARM4 + " GB)";
                    }

                    if (STORAGE5)
                    {
                       
                        MailText = MailText + "\n" + LW5 + " (Warnschwelle: " + ALARM5 + " GB)";
                    }

                    if (STORAGE6)
                    {
                       
                        MailText = MailText + "\n" + LW6 + " (Warnschwelle: " + ALARM6 + " GB)";
                    }

                    if (STORAGE7)
                    {
                       

                        MailText = MailText + "\n" + LW7 + " (Warnschwelle: " + ALARM7 + " GB)";
                    }

                    if (STORAGE8)
                    {
                       

                        MailText = MailText + "\n" + LW8 + " (Warnschwelle: " + ALARM8 + " GB)";
                    }

                    //////////

                    string Laufwerk1Ffrei = "???";
                    // The subject is rebuilt from the network status, so any text the caller put
                    // in MailSubject is discarded once this point is reached.
                    MailSubject = NetzStatus;


                    if (LW1 == "C:")
                    {
                        Laufwerk1Ffrei = vFree.ToString();
                        MailSubject = NetzStatus + " / " + Laufwerk1Ffrei + " MB";
                        
                    }

                    

                    // Example: C: first with 20480 MB free and no warning gives "<NetzStatus> /
                    // 20480 MB", and a warning on any drive adds " (!)". With a first drive other
                    // than C:, the subject is just <NetzStatus>, with " (!)" after a warning.
                    if (LW1 == "C:" && !Vorwarnung)
                    {
                        MailSubject = NetzStatus + " / " + Laufwerk1Ffrei + " MB";

                    }
                    else if (Vorwarnung)
                    {
                        MailSubject = MailSubject + " (!)";
                    }



            }
            catch
            {

            }


            
        }

        /// <summary>
        /// Creates folder p if it is missing, including any missing parent folders. A failure is
        /// logged through ProtokollEintrag_erstellen on a new Info instance with the category
        /// "Fehler", and the caller is not told.
        /// </summary>
        public void Ordner_Check(string p)
        {
            if (!Directory.Exists(p))
            {
                try
                {
                    Directory.CreateDirectory(p);
                    
                    }
                catch (Exception ex)
                {
                    Info objInfo = new Info();
                    objInfo.ProtokollEintrag_erstellen("Fehler", ex.ToString());


                }

            }
        }





        /// <summary>
        /// Returns the German name of the current month from the local clock, with January written
        /// as "Jänner". Month is always between 1 and 12, so one case always matches.
        /// </summary>
        public string aktuellerMonat()
        {
            string datum;
            

            DateTime zeit;
            int m;
            string monat = "";


            zeit = System.DateTime.Now;
            m = zeit.Month;


            switch (m)
            {

                case 1:
                    monat = "Jänner";
                    break;
                case 2:
                    monat = "Februar";
                    break;
                case 3:
                    monat = "März";
                    break;
                case 4:
                    monat = "April";
                    break;
                case 5:
                    monat = "Mai";
                    break;
                case 6:
                    monat = "Juni";
                    break;
                case 7:
                    monat = "Juli";
                    break;
                case 8:
                    monat = "August";
                    break;
                case 9:
                    monat = "September";
                    break;
                case 10:
                    monat = "Oktober";
                    break;
                case 11:
                    monat = "November";
                    break;
                case 12:
                    monat = "Dezember";
                    break;

            }
           


            return monat;
        }



        /// <summary>
        /// Overwrites a two-line script in the program folder. It turns off echo, then runs
        /// robocopy from Quelle to Ziel with /E, which copies subfolders including empty ones, and
        /// /COPYALL, which copies all file information.
        /// </summary>
        public void erstelle_RoboCopySkriptBat(string SkriptName, string Quelle, string Ziel, string SkriptParam)
        {
            string appPath;
            appPath = applicationPath;

            // ".cmd" is added unless the fourth-last character is a dot: "backup" becomes
            // "backup.cmd", while "backup.bat" stays. A name shorter than four characters makes
            // Substring throw before the try, so the exception reaches the caller.
            int l = SkriptName.Length;
            if (SkriptName.Substring(l - 4, 1) != ".")
            {
                SkriptName = SkriptName + ".cmd";
            }


            string p = appPath + @"\" + SkriptName;


            try
            {

                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(p, false);


                objWriter.WriteLine(@"@Echo off");


                // SkriptParam is appended right after /COPYALL without a separator, so any extra
                // switches must start with a space.
                objWriter.WriteLine("\"" + @"C:\Windows\system32\robocopy.exe" + "\"" + " " + "\"" + Quelle + "\"" + " " + "\"" + Ziel + "\"" + " /E" + " /COPYALL" + SkriptParam);
           
                objWriter.Close();

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }


        /// <summary>
        /// Uses the same naming rule as erstelle_RoboCopySkriptBat, then writes SkriptParam
        /// verbatim as the only line. The caller must supply the complete command.
        /// </summary>
        public void erstelle_WBAdminSkriptCMD(string SkriptName, string SkriptParam)
        {
            string appPath;
            appPath = applicationPath;

            int l = SkriptName.Length;
            if (SkriptName.Substring(l - 4, 1) != ".")
            {
                SkriptName = SkriptName + ".cmd";
            }


            string p = appPath + @"\" + SkriptName;



            try
            {

                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(p, false);


                objWriter.WriteLine(SkriptParam);
            
                objWriter.Close();

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }





        }


        /// <summary>
        /// Leaves an empty usb.ja file, because the writer opens in overwrite mode and closes
        /// without writing. Errors are ignored.
        /// </summary>
        public void erstelle_usbJa()
        {
            string fileName = "usb.ja";
            string fullPath = applicationPath + @"\" + fileName;

            try
            {
                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(fullPath, false);
                 objWriter.Close();

            }
            catch
            {

            }
        }


        /// <summary>
        /// Overwrites neuenLehrer.bat in the logon-script folder under System32\GroupPolicy. The
        /// batch file changes to that folder and starts neueLehreranlegen.vbs by name, so the
        /// script must already be there. If the folder is missing or write access is denied, the
        /// empty catch hides the failure.
        /// </summary>
        public void erstelle_neuenUserLehrer_BAT()
        {
            const string lf = "\n";
            const string cr = "\r";

            string appPath;
            appPath = Application.StartupPath;

            string BatPath = @"C:\Windows\System32\GroupPolicy\User\Scripts\Logon\_UserAnlegen";

            string BatFileName = "neuenLehrer.bat";

            string BatPfad = BatPath + @"\" + BatFileName;


            try
            {

                string DateiVBScriptVORLAGE = "neueLehreranlegen.vbs";
         

                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(BatPfad, false);


                objWriter.WriteLine("cd " + BatPath);

               
                objWriter.WriteLine(DateiVBScriptVORLAGE);

                

                objWriter.Close();

            }

            catch
            {
            }



        }


        /// <summary>
        /// Like erstelle_neuenUserLehrer_BAT, but it first copies its VBScript from Addons\Win7
        /// into the logon-script folder. It writes the same neuenLehrer.bat, so whichever variant
        /// runs last decides which script the batch starts.
        /// </summary>
        public void erstelle_neuenUserLehrer_2011_BAT()
        {
            const string lf = "\n";
            const string cr = "\r";

            string appPath;
            appPath = Application.StartupPath;

            string BatPath = @"C:\Windows\System32\GroupPolicy\User\Scripts\Logon\_UserAnlegen";

            string BatFileName = "neuenLehrer.bat";

            string BatPfad = BatPath + @"\" + BatFileName;

            string DateiVBSkript = BatPath + @"\neueLehreranlegen_evvovan.vbs";

            string AddOnPath = appPath + @"\AddOns";

            string DateiVBScriptVORLAGE = AddOnPath + @"\Win7\neueLehreranlegen_evvovan.vbs";

            try
            {

                string DateiVBScript = @"neueLehreranlegen_evvovan.vbs";


                // The template is copied only when the target is absent, so a script already in
                // the folder is never overwritten. A missing template throws and ends the method
                // before the batch file is written.
                if (File.Exists(DateiVBSkript) == false)
                {
                    File.Copy(DateiVBScriptVORLAGE, DateiVBSkript);
                }



                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(BatPfad, false);


                objWriter.WriteLine("cd " + BatPath);

               
                objWriter.WriteLine(DateiVBScript);

                

                objWriter.Close();

            }

            catch
            {
            }



        }





        /// <summary>
        /// Same pattern as erstelle_neuenUserLehrer_BAT for neuenSchueler.bat and
        /// neueSchueleranlegen.vbs. Errors are ignored as well.
        /// </summary>
        public void erstelle_neuenUserSchueler_BAT()
        {
            const string lf = "\n";
            const string cr = "\r";

            string appPath;
            appPath = Application.StartupPath;

            string BatPath = @"C:\Windows\System32\GroupPolicy\User\Scripts\Logon\_UserAnlegen";

            string BatFileName = "neuenSchueler.bat";

            string BatPfad = BatPath + @"\" + BatFileName;


            try
            {

                string DateiVBScriptVORLAGE = "neueSchueleranlegen.vbs";
         

                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(BatPfad, false);


                objWriter.WriteLine("cd " + BatPath);

               
                objWriter.WriteLine(DateiVBScriptVORLAGE);

                

                objWriter.Close();

            }

            catch
            {
            }



        }


        /// <summary>
        /// Student counterpart of erstelle_neuenUserLehrer_2011_BAT, writing the same
        /// neuenSchueler.bat as erstelle_neuenUserSchueler_BAT. Unlike the other three user
        /// methods, errors here are shown in a message box.
        /// </summary>
        public void erstelle_neuenUserSchueler_2011_BAT()
        {
            const string lf = "\n";
            const string cr = "\r";

            string appPath;
            appPath = Application.StartupPath;

            string BatPath = @"C:\Windows\System32\GroupPolicy\User\Scripts\Logon\_UserAnlegen";

            string BatFileName = "neuenSchueler.bat";

            string BatPfad = BatPath + @"\" + BatFileName;

            string DateiVBSkript = BatPath + @"\neueSchueleranlegen_evvovan.vbs";

            string AddOnPath = appPath + @"\AddOns";


            string DateiVBScriptVORLAGE = AddOnPath + @"\Win7\neueSchueleranlegen_evvovan.vbs";

            try
            {
                string DateiVBScript = @"neueSchueleranlegen_evvovan.vbs";


               if (File.Exists(DateiVBSkript) == false)
                {
                    File.Copy(DateiVBScriptVORLAGE, DateiVBSkript);
                }



                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(BatPfad, false);


                objWriter.WriteLine("cd " + BatPath);

               
                objWriter.WriteLine(DateiVBScript);

               

                objWriter.Close();


            }

            catch (Exception ex)
            {
               MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }



        public void erstelle_WLANInfoBAT()
        {

            string BatFileName = "wlaninfo.bat";


            string BatPath = applicationPath + @"\AddOns\cmd";

            string BatPfad = BatPath + @"\" + BatFileName;


            try
            {





                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(BatPfad, false);


                objWriter.WriteLine("netsh wlan show networks mode=bssid");
                objWriter.WriteLine("@pause");



                objWriter.Close();

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }




        /// <summary>
        /// Overwrites Addons\CleanWipe\cleanwipeStart.bat. The batch file changes into that folder
        /// before calling cleanwipe.bat, so the called script runs with its own folder as the
        /// working directory.
        /// </summary>
        public void erstelle_CleanWipeStartBat()
        {

            string BatFileName = "cleanwipeStart.bat";


            string BatPath = applicationPath + @"\AddOns\CleanWipe";

            string BatPfad = BatPath + @"\" + BatFileName;


            try
            {





                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(BatPfad, false);


                objWriter.WriteLine("cd " + BatPath);
                objWriter.WriteLine("cleanwipe.bat");



                objWriter.Close();

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Overwrites AddOns\cmd\test_zipFile.bat. The batch file runs 7za's t command, which tests
        /// an archive, on its first argument %1, then pauses so the result stays readable.
        /// </summary>
        public void erstelle_test_ZipFileBat()
        {

            string BatFileName = "test_zipFile.bat";


            string BatPath = applicationPath + @"\AddOns\cmd";

            string BatPfad = BatPath + @"\" + BatFileName;

            string Zip7Ort = applicationPath + @"\AddOns\7Zip";



            try
            {





                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(BatPfad, false);


                objWriter.WriteLine("cd " + BatPath);
                objWriter.WriteLine(@"""" + Zip7Ort + @"\7za.exe"" t %1");
                objWriter.WriteLine("@pause");



                objWriter.Close();

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }







    }


}
