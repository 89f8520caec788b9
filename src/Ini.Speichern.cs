/*
 * Rewrites the settings file SUEL.INI from a flat string array. It first shifts the existing file
 * and one earlier copy into the Config folder as SUEL1.INI and SUEL2.INI. It then encrypts
 * selected entries of the caller's array in place and writes a dated header plus numbered
 * sections, one quoted value each. Entries from index 300 on are written back line by line. Last,
 * it puts the plaintext values back into the array. Failures while rotating or encrypting are
 * shown in a message box and the write still goes ahead.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    partial class Ini
    {
        /// <summary>
        /// Used only to build the Config folder path that is checked before the backup copies are
        /// made.
        /// </summary>
        private string applicationPath = Application.StartupPath;
        /// <summary>
        /// Target of the new settings file; the write method assigns it the same value again before
        /// using it.
        /// </summary>
        private string INIpath1 = Application.StartupPath + "\\SUEL.INI";
        private string StickINIpath = Application.StartupPath + "\\StickData\\Stick.INI";

		/// <summary>
		/// Static, so one array is shared by every Ini instance.
		/// </summary>
		private static byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        /// <summary>
        /// Nothing to set up here: the path fields above are filled from Application.StartupPath by
        /// their initializers when the instance is created.
        /// </summary>
        public Ini()
        {
        }

        /// <summary>
        /// Reads indices up to 3157, so the array needs at least 3158 entries for every encrypted
        /// slot to be reached. A shorter array makes the encryption block throw partway, after
        /// earlier slots are already encrypted. The message box is shown and writing continues with
        /// whatever the array holds. A null array throws at the Clone call, outside any try, and
        /// reaches the caller.
        /// </summary>
        public void INI_neu_schreiben(ref string[] INI_Werte)
        {
            // Wraps the Info setup and the backup rotation, so an exception from either is shown
            // to the user instead of leaving the method.
            try
            {
                Info info = new Info();                
                // Rebuilt from the startup path each call; SUEL1 and SUEL2 are the first and
                // second older generations inside Config.
                INIpath1 = Application.StartupPath + "\\SUEL.INI";
                string INIpath2 = Application.StartupPath + "\\Config\\SUEL1.INI";
                string INIpath3 = Application.StartupPath + "\\Config\\SUEL2.INI";
                // Runs before any copy into Config, so that folder is prepared before the rotation
                // below writes into it.
                info.Ordner_Check(applicationPath + "\\Config");
                string Nachricht;

                // Rotation goes oldest first: SUEL2 is deleted, SUEL1 is copied to SUEL2 and
                // deleted, then SUEL.INI is copied to SUEL1 and deleted. File.Copy without the
                // overwrite flag throws when the target exists, so each target must be cleared
                // before it is filled. After three saves A, B, C, SUEL.INI holds C, SUEL1 holds B
                // and SUEL2 holds A.
                try
                {
                    if (File.Exists(INIpath3))
                    {
                        File.Delete(INIpath3);
                    }
                    if (File.Exists(INIpath2))
                    {
                        File.Copy(INIpath2, INIpath3);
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
                    // Any failure in the rotation, whichever step it happens in, lands here with
                    // this one message. Execution then carries on to write the new file.
                    Nachricht = "Fehlende Berechtigung zum Schreiben! Es wird nichts gespeichert.";
                    MessageBox.Show(Nachricht, "Problem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own message.
                MessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            
        	// One DateTime.Now reading feeds both strings, so the date and time in the header come
        	// from the same instant. The format gives day.month.four-digit-year and a 24-hour
        	// clock with seconds.
        	DateTime time = DateTime.Now;
			string Datum = time.ToString("dd.MM.yyyy");
            string Zeit = time.ToString("HH:mm:ss");

            // Clone gives a new array holding the same string references. Strings are immutable,
            // so replacing slots in INI_Werte below leaves this copy with the plaintext.
            string[] Klartext = (string[])INI_Werte.Clone();
            try   // wir verschlüsseln bestimmte stellen !
            {
                // A slot is encrypted only when it is neither empty nor null. Such slots are
                // written unchanged, and a null concatenates to nothing, so the file shows two
                // quotes with nothing between them. Every encrypted index is of the form 3k+1, the
                // same slots the writes below put between quotes.
                if (INI_Werte[4] != "" && INI_Werte[4] != null)
                {
                    INI_Werte[4] = EncryptString(INI_Werte[4], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[7] != "" && INI_Werte[7] != null)
                {
                    INI_Werte[7] = EncryptString(INI_Werte[7], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[16] != "" && INI_Werte[16] != null)
                {
                    INI_Werte[16] = EncryptString(INI_Werte[16], "PLACEHOLDER_KEY_24_BYTES");
                }

		        if (INI_Werte[52] != "" && INI_Werte[52] != null)
                {
                    INI_Werte[52] = EncryptString(INI_Werte[52], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[55] != "" && INI_Werte[55] != null)
                {
                    INI_Werte[55] = EncryptString(INI_Werte[55], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[64] != "" && INI_Werte[64] != null)
                {
                    INI_Werte[64] = EncryptString(INI_Werte[64], "PLACEHOLDER_KEY_24_BYTES");
                }

		        // Slots 85 and 88 are encrypted only when slot 82 is exactly "J". The comparison
		        // is ordinal and case-sensitive, so "j" or " J" leaves them in plain text. Slot 82
		        // itself is written unencrypted as section [027].
		        if (INI_Werte[85] != "" && INI_Werte[85] != null && INI_Werte[82] == "J")
                {
                    INI_Werte[85] = EncryptString(INI_Werte[85], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[88] != "" && INI_Werte[88] != null && INI_Werte[82] == "J")
                {
                    INI_Werte[88] = EncryptString(INI_Werte[88], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[94] != "" && INI_Werte[94] != null)
                {
                    INI_Werte[94] = EncryptString(INI_Werte[94], "PLACEHOLDER_KEY_24_BYTES");
                }

                if (INI_Werte[115] != "" && INI_Werte[115] != null)
                {
                    INI_Werte[115] = EncryptString(INI_Werte[115], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[118] != "" && INI_Werte[118] != null)
                {
                    INI_Werte[118] = EncryptString(INI_Werte[118], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[121] != "" && INI_Werte[121] != null)
                {
                    INI_Werte[121] = EncryptString(INI_Werte[121], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[124] != "" && INI_Werte[124] != null)
                {
                    INI_Werte[124] = EncryptString(INI_Werte[124], "PLACEHOLDER_KEY_24_BYTES");
                }

                if (INI_Werte[151] != "" && INI_Werte[151] != null)
                {
                    INI_Werte[151] = EncryptString(INI_Werte[151], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[154] != "" && INI_Werte[154] != null)
                {
                    INI_Werte[154] = EncryptString(INI_Werte[154], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[157] != "" && INI_Werte[157] != null)
                {
                    INI_Werte[157] = EncryptString(INI_Werte[157], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[160] != "" && INI_Werte[160] != null)
                {
                    INI_Werte[160] = EncryptString(INI_Werte[160], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[163] != "" && INI_Werte[163] != null)
                {
                    INI_Werte[163] = EncryptString(INI_Werte[163], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[166] != "" && INI_Werte[166] != null)
                {
                    INI_Werte[166] = EncryptString(INI_Werte[166], "PLACEHOLDER_KEY_24_BYTES");
                }

                // These indices lie past 300, so they are not written by a numbered section. The
                // trailing loop writes them, and since each has remainder 1 modulo 3 they come out
                // quoted like the numbered values.
                if (INI_Werte[3124] != "" && INI_Werte[3124] != null)
                {
                    INI_Werte[3124] = EncryptString(INI_Werte[3124], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3127] != "" && INI_Werte[3127] != null)
                {
                    INI_Werte[3127] = EncryptString(INI_Werte[3127], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3130] != "" && INI_Werte[3130] != null)
                {
                    INI_Werte[3130] = EncryptString(INI_Werte[3130], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3133] != "" && INI_Werte[3133] != null)
                {
                    INI_Werte[3133] = EncryptString(INI_Werte[3133], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3136] != "" && INI_Werte[3136] != null)
                {
                    INI_Werte[3136] = EncryptString(INI_Werte[3136], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3145] != "" && INI_Werte[3145] != null)
                {
                    INI_Werte[3145] = EncryptString(INI_Werte[3145], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3148] != "" && INI_Werte[3148] != null)
                {
                    INI_Werte[3148] = EncryptString(INI_Werte[3148], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3151] != "" && INI_Werte[3151] != null)
                {
                    INI_Werte[3151] = EncryptString(INI_Werte[3151], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3154] != "" && INI_Werte[3154] != null)
                {
                    INI_Werte[3154] = EncryptString(INI_Werte[3154], "PLACEHOLDER_KEY_24_BYTES");
                }
                if (INI_Werte[3157] != "" && INI_Werte[3157] != null)
                {
                    INI_Werte[3157] = EncryptString(INI_Werte[3157], "PLACEHOLDER_KEY_24_BYTES");
                }
            }
            catch (Exception ex)
            {
                // An exception here stops the remaining encryptions, but slots already replaced
                // stay encrypted for the write below.
                MessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // Opens SUEL.INI for writing, creating it or replacing its content. From here on an
            // exception reaches the caller, and the array keeps its encrypted values because the
            // final restore is not reached.
            StreamWriter sw = new StreamWriter(INIpath1);
            sw.WriteLine("Diese Datei wurde mittels elvenor.EXE zuletzt erstellt oder geändert am " + Datum + " um " + Zeit + ".");
            sw.WriteLine("(WARNUNG: Veränderungen dieser Datei durch Editieren können zum Nichtfunktionieren des Programmes führen.)");
            sw.WriteLine("");
            // Each section [k] holds the array value at index 3k+1 in double quotes, followed by a
            // blank line. For example, [001] holds index 4, [004] holds index 13 and [010] holds
            // index 31.
            sw.WriteLine("[001]");
            sw.WriteLine("\"" + INI_Werte[4] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[002]");
            sw.WriteLine("\"" + INI_Werte[7] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[003]");
            // Sections [003], [006], [007], [030] and [032] break the 3k+1 rule. Instead of
            // indices 10, 19, 22, 91 and 97 they hold the result of PW, PW2, PW3, PW4 or PW5
            // called with 22, with two equals signs appended inside the quotes.
            sw.WriteLine("\"" + PW(22) + "==\"");
            sw.WriteLine("");
            sw.WriteLine("[004]");
            sw.WriteLine("\"" + INI_Werte[13] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[005]");
            sw.WriteLine("\"" + INI_Werte[16] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[006]");
            sw.WriteLine("\"" + PW2(22) + "==\"");
            sw.WriteLine("");
            sw.WriteLine("[007]");
            sw.WriteLine("\"" + PW3(22) + "==\"");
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
            // Written as stored, so the "J" check that controlled encryption of slots 85 and 88
            // can be read back in plain form.
            sw.WriteLine("\"" + INI_Werte[82] + "\"");
            sw.WriteLine("");
            sw.WriteLine("[028]");
            sw.WriteLine("\"" + INI_Werte[85] + "\""); // SMTP-Benutzer verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[029]");
            sw.WriteLine("\"" + INI_Werte[88] + "\""); // SMTP-Kennwort verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[030]");
            sw.WriteLine("\"" + PW4(22) + "==\"");
            sw.WriteLine("");
            sw.WriteLine("[031]");
            sw.WriteLine("\"" + INI_Werte[94] + "\""); // Passwort SUEL_PC_Ordner verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[032]");
            sw.WriteLine("\"" + PW5(22) + "==\"");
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
            sw.WriteLine("\"" + INI_Werte[115] + "\""); // Extern1-IP verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[039]");
            sw.WriteLine("\"" + INI_Werte[118] + "\""); // Extern2-IP verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[040]");
            sw.WriteLine("\"" + INI_Werte[121] + "\""); // verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[041]");
            sw.WriteLine("\"" + INI_Werte[124] + "\""); // Scanner StartAdresse verschlüsselt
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
            sw.WriteLine("\"" + INI_Werte[151] + "\""); // Letzte Mail Stunde verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[051]");
            sw.WriteLine("\"" + INI_Werte[154] + "\""); // Mails in dieser Stunde verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[052]");
            sw.WriteLine("\"" + INI_Werte[157] + "\""); // Letzte Mail Tag verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[053]");
            sw.WriteLine("\"" + INI_Werte[160] + "\""); // Mails an diesem Tag verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[054]");
            sw.WriteLine("\"" + INI_Werte[163] + "\""); // Max. Mails pro Stunde verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[055]");
            sw.WriteLine("\"" + INI_Werte[166] + "\""); // Max. Mails pro Tag verschlüsselt
            sw.WriteLine("");
            sw.WriteLine("[056]");
            // From [056] to [099] no slot is encrypted; each value goes out exactly as the caller
            // supplied it.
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
            sw.WriteLine("\"" + INI_Werte[202] + "\""); // LW1
            sw.WriteLine("");
            sw.WriteLine("[068]");
            sw.WriteLine("\"" + INI_Werte[205] + "\""); // LW2
            sw.WriteLine("");
            sw.WriteLine("[069]");
            sw.WriteLine("\"" + INI_Werte[208] + "\""); // LW3
            sw.WriteLine("");
            sw.WriteLine("[070]");
            sw.WriteLine("\"" + INI_Werte[211] + "\""); // LW4
            sw.WriteLine("");
            sw.WriteLine("[071]");
            sw.WriteLine("\"" + INI_Werte[214] + "\""); // LW5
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
            sw.WriteLine("\"" + INI_Werte[232] + "\""); // SpeicherUntergrenze LW1
            sw.WriteLine("");
            sw.WriteLine("[078]");
            sw.WriteLine("\"" + INI_Werte[235] + "\""); // SpeicherUntergrenze LW2
            sw.WriteLine("");
            sw.WriteLine("[079]");
            sw.WriteLine("\"" + INI_Werte[238] + "\""); // SpeicherUntergrenze LW3
            sw.WriteLine("");
            sw.WriteLine("[080]");
            sw.WriteLine("\"" + INI_Werte[241] + "\""); // SpeicherUntergrenze LW4
            sw.WriteLine("");
            sw.WriteLine("[081]");
            sw.WriteLine("\"" + INI_Werte[244] + "\""); // SpeicherUntergrenze LW5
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
            // Section [099] uses index 298 = 3·99+1. Index 299 is not written anywhere, and the
            // loop below starts at 300.
            sw.WriteLine("\"" + INI_Werte[298] + "\"");
            sw.WriteLine("");
            // alle weiteren Eintraege so zurueckschreiben, wie sie eingelesen wurden
            for (int i = 300; i < INI_Werte.Length; i++)
            {
                // Only indices with remainder 1 modulo 3 get quotes; all others are written bare.
                // For example, 300 is bare, 301 is quoted and 302 is bare. The numbered sections
                // used the same layout, with the value at 3k+1 and the header and blank lines
                // around it.
                if (i % 3 == 1)
                    sw.WriteLine("\"" + INI_Werte[i] + "\"");
                else
                    sw.WriteLine(INI_Werte[i]);
            }
            // Closing flushes the buffered text to disk; until this call the file may be
            // incomplete.
            sw.Close();
            // Copies every plaintext entry back over the array, so both encrypted and unchanged
            // slots end up as they were on entry.
            Array.Copy(Klartext, INI_Werte, Klartext.Length);   // der Aufrufer behaelt die Klartexte
        }
    }
}
