using System;
using System.IO;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    partial class Ini
    {
        private string applicationPath = Application.StartupPath;
        private string INIpath1 = Application.StartupPath + "\\SUEL.INI";
        private string StickINIpath = Application.StartupPath + "\\StickData\\Stick.INI";

		private static byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        public Ini()
        {
        }

        public void INI_neu_schreiben(ref string[] INI_Werte)
        {
            try
            {
                Info info = new Info();                
                INIpath1 = Application.StartupPath + "\\SUEL.INI";
                string INIpath2 = Application.StartupPath + "\\Config\\SUEL1.INI";
                string Str = Application.StartupPath + "\\Config\\SUEL2.INI";
                info.Ordner_Check(applicationPath + "\\Config");
                string Nachricht;

                try
                {
                    if (File.Exists(Str))
                    {
                        File.Delete(Str);
                    }
                    if (File.Exists(INIpath2))
                    {
                        File.Copy(INIpath2, Str);
                        File.Delete(INIpath2);
                    }
                    if (File.Exists(INIpath1))
                    {
                        File.Copy(INIpath1, INIpath2);
                        File.Delete(INIpath1);
                    }
                }
                catch
                {
                    Nachricht = "Fehlende Berechtigung zum Schreiben! Es wird nichts gespeichert.";
                    MessageBox.Show(Nachricht, "Problem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            
        	DateTime time = DateTime.Now;
			string Datum = time.ToString("dd.MM.yyyy");
            string Zeit = time.ToString("HH:mm:ss");

            string[] Klartext = (string[])INI_Werte.Clone();
            try   // wir verschlüsseln bestimmte stellen !
            {
                if (INI_Werte[4] != "" && INI_Werte[4] != null)
                {
                    string Welcome_Strcrypted_Name = EncryptString(INI_Werte[4], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[4] = Welcome_Strcrypted_Name;     
                }
                if (INI_Werte[7] != "" && INI_Werte[7] != null)
                {
                    string Darkness_Strcrypted_Zusatz1 = EncryptString(INI_Werte[7], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[7] = Darkness_Strcrypted_Zusatz1;
                }
                if (INI_Werte[16] != "" && INI_Werte[16] != null)
                {
                    string Bilder_Strcrypted_Adresse = EncryptString(INI_Werte[16], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[16] = Bilder_Strcrypted_Adresse;
                }

		        if (INI_Werte[52] != "" && INI_Werte[52] != null)
                {
                    string Mail_Absenderadresse = EncryptString(INI_Werte[52], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[52] = Mail_Absenderadresse;     
                }
                if (INI_Werte[55] != "" && INI_Werte[55] != null)
                {
                    string Mail_Absendepasswort = EncryptString(INI_Werte[55], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[55] = Mail_Absendepasswort;
                }
                if (INI_Werte[64] != "" && INI_Werte[64] != null)
                {
                    string Websrvr_Loginpasswort = EncryptString(INI_Werte[64], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[64] = Websrvr_Loginpasswort;
                }

		        if (INI_Werte[85] != "" && INI_Werte[85] != null && INI_Werte[82] == "J")
                {
                    string Allieswlan1 = EncryptString(INI_Werte[85], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[85] = Allieswlan1;     
                }
                if (INI_Werte[88] != "" && INI_Werte[88] != null && INI_Werte[82] == "J")
                {
                    string Allieswlan2 = EncryptString(INI_Werte[88], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[88] = Allieswlan2;
                }
                if (INI_Werte[94] != "" && INI_Werte[94] != null)
                {
                    string EnemieWlan1 = EncryptString(INI_Werte[94], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[94] = EnemieWlan1;
                }

                if (INI_Werte[115] != "" && INI_Werte[115] != null)
                {
                    string Smbahn10 = EncryptString(INI_Werte[115], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[115] = Smbahn10;
                }
                if (INI_Werte[118] != "" && INI_Werte[118] != null)
                {
                    string Smbahn20 = EncryptString(INI_Werte[118], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[118] = Smbahn20;
                }
                if (INI_Werte[121] != "" && INI_Werte[121] != null)
                {
                    string Smbahn30 = EncryptString(INI_Werte[121], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[121] = Smbahn30;
                }
                if (INI_Werte[124] != "" && INI_Werte[124] != null)
                {
                    string Smbahn40 = EncryptString(INI_Werte[124], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[124] = Smbahn40;
                }

                if (INI_Werte[151] != "" && INI_Werte[151] != null)
                {
                    string Smpark13 = EncryptString(INI_Werte[151], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[151] = Smpark13;
                }
                if (INI_Werte[154] != "" && INI_Werte[154] != null)
                {
                    string Smpark14 = EncryptString(INI_Werte[154], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[154] = Smpark14;
                }
                if (INI_Werte[157] != "" && INI_Werte[157] != null)
                {
                    string Smpark15 = EncryptString(INI_Werte[157], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[157] = Smpark15;
                }
                if (INI_Werte[160] != "" && INI_Werte[160] != null)
                {
                    string Smpark16 = EncryptString(INI_Werte[160], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[160] = Smpark16;
                }
                if (INI_Werte[163] != "" && INI_Werte[163] != null)
                {
                    string Smpark17 = EncryptString(INI_Werte[163], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[163] = Smpark17;
                }
                if (INI_Werte[166] != "" && INI_Werte[166] != null)
                {
                    string Smpark18 = EncryptString(INI_Werte[166], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[166] = Smpark18;
                }

                if (INI_Werte[3124] != "" && INI_Werte[3124] != null)
                {
                    string Airport1 = EncryptString(INI_Werte[3124], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3124] = Airport1;
                }
                if (INI_Werte[3127] != "" && INI_Werte[3127] != null)
                {
                    string Airport2 = EncryptString(INI_Werte[3127], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3127] = Airport2;
                }
                if (INI_Werte[3130] != "" && INI_Werte[3130] != null)
                {
                    string Airport3 = EncryptString(INI_Werte[3130], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3130] = Airport3;
                }
                if (INI_Werte[3133] != "" && INI_Werte[3133] != null)
                {
                    string Airport4 = EncryptString(INI_Werte[3133], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3133] = Airport4;
                }
                if (INI_Werte[3136] != "" && INI_Werte[3136] != null)
                {
                    string Airport5 = EncryptString(INI_Werte[3136], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3136] = Airport5;
                }
                if (INI_Werte[3145] != "" && INI_Werte[3145] != null)
                {
                    string Hotel1 = EncryptString(INI_Werte[3145], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3145] = Hotel1;
                }
                if (INI_Werte[3148] != "" && INI_Werte[3148] != null)
                {
                    string Hotel2 = EncryptString(INI_Werte[3148], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3148] = Hotel2;
                }
                if (INI_Werte[3151] != "" && INI_Werte[3151] != null)
                {
                    string Hotel3 = EncryptString(INI_Werte[3151], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3151] = Hotel3;
                }
                if (INI_Werte[3154] != "" && INI_Werte[3154] != null)
                {
                    string Hotel4 = EncryptString(INI_Werte[3154], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3154] = Hotel4;
                }
                if (INI_Werte[3157] != "" && INI_Werte[3157] != null)
                {
                    string Hotel5 = EncryptString(INI_Werte[3157], "PLACEHOLDER_KEY_24_BYTES");
                    INI_Werte[3157] = Hotel5;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            string INIneu = "";
            StreamWriter sw = new StreamWriter(INIpath1);
            sw.WriteLine("Diese Datei wurde mittels elvenor.EXE zuletzt erstellt oder geändert am " + Datum + " um " + Zeit + ".");
            sw.WriteLine("(WARNUNG: Veränderungen dieser Datei durch Editieren können zum Nichtfunktionieren des Programmes führen.)");
            sw.WriteLine("");
            sw.WriteLine("[001]");
            sw.WriteLine("\"" + INI_Werte[4] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[002]");
            sw.WriteLine("\"" + INI_Werte[7] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[003]");
            INIneu = PW(22) + "==";
            sw.WriteLine("\"" + INIneu + "\"");
            sw.WriteLine("");
            sw.WriteLine("[004]");
            sw.WriteLine("\"" + INI_Werte[13] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[005]");
            sw.WriteLine("\"" + INI_Werte[16] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[006]");
            INIneu = PW2(22) + "==";
            sw.WriteLine("\"" + INIneu + "\"");
            sw.WriteLine("");
            sw.WriteLine("[007]");
            INIneu = PW3(22) + "==";
            sw.WriteLine("\"" + INIneu + "\"");
            sw.WriteLine("");
            sw.WriteLine("[008]");
            sw.WriteLine("\"" + INI_Werte[25] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[009]");
            sw.WriteLine("\"" + INI_Werte[28] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[010]");
            sw.WriteLine("\"" + INI_Werte[31] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[011]");
            sw.WriteLine("\"" + INI_Werte[34] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[012]");
            sw.WriteLine("\"" + INI_Werte[37] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[013]");
            sw.WriteLine("\"" + INI_Werte[40] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[014]");
            sw.WriteLine("\"" + INI_Werte[43] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[015]");
            sw.WriteLine("\"" + INI_Werte[46] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[016]");
            sw.WriteLine("\"" + INI_Werte[49] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[017]");
            sw.WriteLine("\"" + INI_Werte[52] + "\""); // Mail_Absender verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[018]");
            sw.WriteLine("\"" + INI_Werte[55] + "\"");  // Mail_passwort verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[019]");
            sw.WriteLine("\"" + INI_Werte[58] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[020]");
            sw.WriteLine("\"" + INI_Werte[61] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[021]");
            sw.WriteLine("\"" + INI_Werte[64] + "\""); // Websrvr_Log_Passwort
            sw.WriteLine("");
            sw.WriteLine("[022]");
            sw.WriteLine("\"" + INI_Werte[67] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[023]");
            sw.WriteLine("\"" + INI_Werte[70] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[024]");
            sw.WriteLine("\"" + INI_Werte[73] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[025]");
            sw.WriteLine("\"" + INI_Werte[76] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[026]");
            sw.WriteLine("\"" + INI_Werte[79] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[027]");
            sw.WriteLine("\"" + INI_Werte[82] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[028]");
            sw.WriteLine("\"" + INI_Werte[85] + "\""); // Allieswlan1 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[029]");
            sw.WriteLine("\"" + INI_Werte[88] + "\""); // Allieswlan2 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[030]");
            INIneu = PW4(22) + "==";
            sw.WriteLine("\"" + INIneu + "\"");
            sw.WriteLine("");
            sw.WriteLine("[031]");
            sw.WriteLine("\"" + INI_Werte[94] + "\""); // EnemieWlan1 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[032]");
            INIneu = PW5(22) + "==";
            sw.WriteLine("\"" + INIneu + "\"");
            sw.WriteLine("");
            sw.WriteLine("[033]");
            sw.WriteLine("\"" + INI_Werte[100] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[034]");
            sw.WriteLine("\"" + INI_Werte[103] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[035]");
            sw.WriteLine("\"" + INI_Werte[106] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[036]");
            sw.WriteLine("\"" + INI_Werte[109] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[037]");
            sw.WriteLine("\"" + INI_Werte[112] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[038]");
            sw.WriteLine("\"" + INI_Werte[115] + "\""); // Smb10 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[039]");
            sw.WriteLine("\"" + INI_Werte[118] + "\""); // Smb20 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[040]");
            sw.WriteLine("\"" + INI_Werte[121] + "\""); // Smb30 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[041]");
            sw.WriteLine("\"" + INI_Werte[124] + "\""); // Smb40 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[042]");
            sw.WriteLine("\"" + INI_Werte[127] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[043]");
            sw.WriteLine("\"" + INI_Werte[130] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[044]");
            sw.WriteLine("\"" + INI_Werte[133] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[045]");
            sw.WriteLine("\"" + INI_Werte[136] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[046]");
            sw.WriteLine("\"" + INI_Werte[139] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[047]");
            sw.WriteLine("\"" + INI_Werte[142] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[048]");
            sw.WriteLine("\"" + INI_Werte[145] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[049]");
            sw.WriteLine("\"" + INI_Werte[148] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[050]");
            sw.WriteLine("\"" + INI_Werte[151] + "\""); // smb KW1/3 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[051]");
            sw.WriteLine("\"" + INI_Werte[154] + "\""); // smb KW1/4 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[052]");
            sw.WriteLine("\"" + INI_Werte[157] + "\""); // smb KW1/5 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[053]");
            sw.WriteLine("\"" + INI_Werte[160] + "\""); // smb KW1/6 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[054]");
            sw.WriteLine("\"" + INI_Werte[163] + "\""); // smb KW1/7 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[055]");
            sw.WriteLine("\"" + INI_Werte[166] + "\""); // smb KW1/8 verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[056]");
            sw.WriteLine("\"" + INI_Werte[169] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[057]");
            sw.WriteLine("\"" + INI_Werte[172] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[058]");
            sw.WriteLine("\"" + INI_Werte[175] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[059]");
            sw.WriteLine("\"" + INI_Werte[178] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[060]");
            sw.WriteLine("\"" + INI_Werte[181] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[061]");
            sw.WriteLine("\"" + INI_Werte[184] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[062]");
            sw.WriteLine("\"" + INI_Werte[187] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[063]");
            sw.WriteLine("\"" + INI_Werte[190] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[064]");
            sw.WriteLine("\"" + INI_Werte[193] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[065]");
            sw.WriteLine("\"" + INI_Werte[196] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[066]");
            sw.WriteLine("\"" + INI_Werte[199] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[067]");
            sw.WriteLine("\"" + INI_Werte[202] + "\""); // Airport1
            sw.WriteLine("");
            sw.WriteLine("[068]");
            sw.WriteLine("\"" + INI_Werte[205] + "\""); // Airport2
            sw.WriteLine("");
            sw.WriteLine("[069]");
            sw.WriteLine("\"" + INI_Werte[208] + "\""); // Airport 3
            sw.WriteLine("");
            sw.WriteLine("[070]");
            sw.WriteLine("\"" + INI_Werte[211] + "\""); // Airport 4
            sw.WriteLine("");
            sw.WriteLine("[071]");
            sw.WriteLine("\"" + INI_Werte[214] + "\""); // Airport 5
            sw.WriteLine("");
            sw.WriteLine("[072]");
            sw.WriteLine("\"" + INI_Werte[217] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[073]");
            sw.WriteLine("\"" + INI_Werte[220] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[074]");
            sw.WriteLine("\"" + INI_Werte[223] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[075]");
            sw.WriteLine("\"" + INI_Werte[226] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[076]");
            sw.WriteLine("\"" + INI_Werte[229] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[077]");
            sw.WriteLine("\"" + INI_Werte[232] + "\""); // Hotel 1
            sw.WriteLine("");
            sw.WriteLine("[078]");
            sw.WriteLine("\"" + INI_Werte[235] + "\""); // Hotel 2
            sw.WriteLine("");
            sw.WriteLine("[079]");
            sw.WriteLine("\"" + INI_Werte[238] + "\""); // Hotel 3
            sw.WriteLine("");
            sw.WriteLine("[080]");
            sw.WriteLine("\"" + INI_Werte[241] + "\""); // Hotel 4
            sw.WriteLine("");
            sw.WriteLine("[081]");
            sw.WriteLine("\"" + INI_Werte[244] + "\""); // Hotel 5
            sw.WriteLine("");
            sw.WriteLine("[082]");
            sw.WriteLine("\"" + INI_Werte[247] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[083]");
            sw.WriteLine("\"" + INI_Werte[250] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[084]");
            sw.WriteLine("\"" + INI_Werte[253] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[085]");
            sw.WriteLine("\"" + INI_Werte[256] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[086]");
            sw.WriteLine("\"" + INI_Werte[259] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[087]");
            sw.WriteLine("\"" + INI_Werte[262] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[088]");
            sw.WriteLine("\"" + INI_Werte[265] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[089]");
            sw.WriteLine("\"" + INI_Werte[268] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[090]");
            sw.WriteLine("\"" + INI_Werte[271] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[091]");
            sw.WriteLine("\"" + INI_Werte[274] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[092]");
            sw.WriteLine("\"" + INI_Werte[277] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[093]");
            sw.WriteLine("\"" + INI_Werte[280] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[094]");
            sw.WriteLine("\"" + INI_Werte[283] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[095]");
            sw.WriteLine("\"" + INI_Werte[286] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[096]");
            sw.WriteLine("\"" + INI_Werte[289] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[097]");
            sw.WriteLine("\"" + INI_Werte[292] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[098]");
            sw.WriteLine("\"" + INI_Werte[295] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[099]");
            sw.WriteLine("\"" + INI_Werte[298] + "\"");
            sw.WriteLine("");
            // alle weiteren Eintraege so zurueckschreiben, wie sie eingelesen wurden
            for (int i = 300; i < INI_Werte.Length; i++)
            {
                if (i % 3 == 1)
                    sw.WriteLine("\"" + INI_Werte[i] + "\"");
                else
                    sw.WriteLine(INI_Werte[i]);
            }
            sw.Close();
            Array.Copy(Klartext, INI_Werte, Klartext.Length);   // der Aufrufer behaelt die Klartexte
        }
    }
}
