/*
 * Reads two line-based INI files into string arrays and turns selected entries from encrypted
 * Base64 text back into plain text. StickINI_einlesen reads the Stick.INI under the StickData
 * folder and creates a default file first if none exists. INI_einlesen reads the file named by
 * INIpath1 and gives up quietly if it is missing. Both readers buffer the lines, trim the array to
 * the number read, strip one surrounding double quote from each end, and then decrypt fixed line
 * positions through DecryptString. DecryptString and its counterpart EncryptString wrap TripleDES
 * with the IV field and a fixed password, and Codiere uses the encrypting path to fill Enc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace ServerUeberwachungLight
{
    partial class Ini
    {
        /// <summary>
        /// Holds the Base64 ciphertext that Codiere produces. It stays null until Codiere has run.
        /// </summary>
        public string Enc;
        public string EncWh;

        /// <summary>
        /// Encrypts the fixed text "Default1" with the same password the readers use to decrypt.
        /// Its 8 UTF-8 bytes fill exactly one 8-byte block, so PKCS7 padding adds a full second
        /// block. That gives 16 cipher bytes, which become 24 Base64 characters in Enc.
        /// </summary>
        private void Codiere()
        {
            // Encrypt the data
            string encData = EncryptString("Default1", "PLACEHOLDER_KEY_24_BYTES");
            Enc = encData;
            
        }

        /// <summary>
        /// Encrypts raw bytes with TripleDES. The default CBC mode and PKCS7 padding apply, and the
        /// IV field serves as the initialisation vector. The output length is always a multiple of
        /// 8 bytes and always longer than the input: 0 bytes in gives 8 out, and 8 bytes in gives
        /// 16 out.
        /// </summary>
        public static byte[] EncryptData(byte[] data, string password)
        {
            byte[] encdata;
            // Collects the ciphertext as the CryptoStream writes through to it. It is read only
            // after the CryptoStream has been disposed.
            MemoryStream memStream = new MemoryStream();
            // The password's UTF-8 bytes are used directly as the key, so their count must be a
            // TripleDES key size of 16 or 24 bytes. Otherwise CreateEncryptor throws.
            byte[] key = Encoding.UTF8.GetBytes(password);
            TripleDES tdes = new TripleDESCryptoServiceProvider();
            // Decryption in DecryptData must use the same IV and key, or the padding check at the
            // end of decryption fails.
            ICryptoTransform transform = tdes.CreateEncryptor(key, IV);
            using (CryptoStream cryptStream = new CryptoStream(memStream, transform, CryptoStreamMode.Write))
            {
                cryptStream.Write(data, 0, data.Length);
                // Writes the last padded block. Without this call the final partial block would be
                // missing from memStream.
                cryptStream.FlushFinalBlock();
            }
            // MemoryStream.ToArray still returns the buffered bytes after the CryptoStream has
            // closed the underlying stream.
            encdata = memStream.ToArray();
            return encdata;
        }
 
        /// <summary>
        /// Reverses EncryptData with the same password-derived key and IV. Decryption also runs
        /// through a write-mode CryptoStream, so the plaintext collects in memStream.
        /// </summary>
        public static byte[] DecryptData(byte[] data, string password)
        {
            byte[] decdata;
            MemoryStream memStream = new MemoryStream();
            byte[] key = Encoding.UTF8.GetBytes(password);
            TripleDES tdes = new TripleDESCryptoServiceProvider();
            // If the key's byte length is not a valid TripleDES size, this throws before any data
            // is processed.
            ICryptoTransform transform = tdes.CreateDecryptor(key, IV);
            using (CryptoStream cryptStream = new CryptoStream(memStream, transform, CryptoStreamMode.Write))
            {
                cryptStream.Write(data, 0, data.Length);
                // Checks and removes the PKCS7 padding. A wrong key, a wrong IV or cipher data
                // whose length is not a multiple of 8 makes this throw a CryptographicException,
                // which the INI readers catch.
                cryptStream.FlushFinalBlock();
            }
            decdata = memStream.ToArray();
            return decdata;
        }
 
        /// <summary>
        /// Inverse of EncryptString: Base64 text, then cipher bytes, then plaintext bytes, then a
        /// UTF-8 string. Every failure surfaces as an exception to the caller.
        /// </summary>
        public static string DecryptString(string text, string password)
        {
            // Text that is not valid Base64, such as a value already stored in plain text, throws
            // a FormatException here before any decryption starts.
            byte[] data = Convert.FromBase64String(text);
            string decStr;
            byte[] decryptedData = DecryptData(data, password);
            decStr = Encoding.UTF8.GetString(decryptedData);
            return decStr;
        }
 
        /// <summary>
        /// Encodes the text as UTF-8, encrypts it, and returns Base64 so the result can be stored
        /// as one line of an INI file. For example, "Default1" gives 16 cipher bytes and a
        /// 24-character string.
        /// </summary>
        public static string EncryptString(string text, string password)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] encryptedData = EncryptData(data, password);
            string encText = Convert.ToBase64String(encryptedData);
            return encText;
        }

        /// <summary>
        /// Liest das StickINI in ein String-array ein
        /// </summary>
        public void StickINI_einlesen(ref string[] StickINI_Werte)
        {
            // The stick file lives in a StickData subfolder of applicationPath. The path is built
            // by plain concatenation, so applicationPath must not end with a backslash.
            string appVerzeichnis = applicationPath + @"\StickData";
            string stickINIDatei = appVerzeichnis + @"\Stick.INI";

            // erzeuge Stick.INI wenn keine vorhanden ist
            try
            {
                // StickINI_default_erzeugen is called before reading, so the read below can find a
                // file. Only a NullReferenceException from this check is caught; any other
                // exception leaves the method.
                if (File.Exists(stickINIDatei) == false)
                    StickINI_default_erzeugen();
            }
            catch (System.NullReferenceException)
            {
                Console.WriteLine("Stick.INI konnte nicht gefunden werden.");
            }

            // The outer handler catches only NullReferenceException. Errors from StreamReader,
            // buffer overflow or out-of-range indexes propagate to the caller.
            try
            {
                // lade usb-Stick.INI
                //--------------------------------------
                string[] StickINIZeilen = new string[500];
                // Counts the lines stored. After the loop it equals the number of lines read.
                int j = 0;
                    // The do-while reads at least once, so an empty file still yields one entry, a
                    // null one, and j becomes 1. The 500-slot buffer limits the file to 500 lines.
                    using (StreamReader SR = new StreamReader(stickINIDatei))
                    {
                        do
                        {
                            // ReadLine strips the line terminator, so stored values never contain
                            // CR or LF.
                            StickINIZeilen[j] = SR.ReadLine();
                            j++;
                        }
                        while (SR.Peek() != -1);

                        SR.Close();// die Datei wieder schliessen

                    }

                // alle Defaultwerte einlesen
                int max_wert = j;
                // Replaces the caller's array through the ref parameter. For a 360-line file, j is
                // 360 and the new array holds exactly those 360 lines.
                StickINI_Werte = new String[max_wert];
                Array.Copy(StickINIZeilen, 0, StickINI_Werte, 0, max_wert);


                // die Anfuehrungszeichen am Anfang und Ende entfernen
                for (int i = 0; i < (StickINI_Werte.Length - 1); i++)
                {
                    // Empty lines are skipped because Substring on an empty string would throw.
                    if (StickINI_Werte[i] != "")
                    {
                        // Removes at most one leading quote. For example, "\"abc\"" becomes
                        // "abc\"" here and "abc" after the next check.
                        if (StickINI_Werte[i].Substring(0, 1) == "\"")
                            StickINI_Werte[i] = StickINI_Werte[i].Remove(0, 1);
                        // The trailing check uses the length after the leading quote may have been
                        // removed.
                        if (StickINI_Werte[i].Substring(StickINI_Werte[i].Length - 1, 1) == "\"")
                            StickINI_Werte[i] = StickINI_Werte[i].Remove(StickINI_Werte[i].Length - 1, 1);

                    }
                }

                // eigene Passwoerter dekodieren
                if (StickINI_Werte[13] != "")
                {

                    if (StickINI_Werte[13] == "")
                        StickINI_Werte[13] = "Default";
                    try
                    {
                        // On success the entry is replaced by its plaintext. On failure the
                        // message box appears and the entry keeps its encrypted text, so callers
                        // cannot tell the two cases apart by the array alone.
                        StickINI_Werte[13] = DecryptString(StickINI_Werte[13], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }


                // Entry 43 is decrypted in the same way as entry 13. Each entry fails
                // independently and shows its own message box.
                if (StickINI_Werte[43] != "")
                {
                    if (StickINI_Werte[43] == "")
                        StickINI_Werte[43] = "Default";

                    try
                    {
                        StickINI_Werte[43] = DecryptString(StickINI_Werte[43], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Reading index 358 requires the file to have at least 359 lines. A shorter file
                // throws IndexOutOfRangeException, which the NullReferenceException handler does
                // not catch.
                if (StickINI_Werte[358] != "")
                {
                    if (StickINI_Werte[358] == "")
                        StickINI_Werte[358] = "Default";

                    try
                    {
                        StickINI_Werte[358] = DecryptString(StickINI_Werte[358], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }//try

            catch (System.NullReferenceException)
            {
                // die Datei war nicht vorhanden
                MessageBox.Show("Stick.INI konnte nicht gefunden werden.");
                // Output also goes to the console in addition to the message box.
                Console.WriteLine("Stick.INI konnte nicht gefunden werden.");

            }
        }

        /// <summary>
        /// Loads the main INI file into INI_Werte and decrypts a fixed set of positions. Most of
        /// these positions get a plain default when empty. If the file does not exist, the method
        /// returns and the caller's array is left as it was.
        /// </summary>
        public void INI_einlesen(ref string[] INI_Werte)
        {
            try
            {



                // Unlike the stick reader, no default file is created here, so the caller must
                // cope with an unchanged array.
                if (File.Exists(INIpath1) == false)
                {
                    return;
                }

                // The buffer allows at most 6000 lines. The highest index decrypted below is 3157,
                // so the file needs at least 3158 lines.
                string[] INIZeilen = new string[6000];
                int i = 0;
                using (StreamReader SR = new StreamReader(INIpath1))
                {
                    do
                    {
                        INIZeilen[i] = SR.ReadLine();
                        i++;
                    }
                    while (SR.Peek() != -1);

                    SR.Close();// die Datei wieder schliessen



                } // using


                // alle Defaultwerte einlesen
                int max_wert = i;
                // As in the stick reader, the array is trimmed to the lines actually read. For
                // example, 3200 lines give an array of length 3200.
                INI_Werte = new String[max_wert];
                Array.Copy(INIZeilen, 0, INI_Werte, 0, max_wert);
            

                // die Anfuehrungszeichen am Anfang und Ende entfernen
                for (i = 0; i < (INI_Werte.Length - 1); i++)
                {
                    // Same quote stripping as in StickINI_einlesen: one quote is removed from each
                    // end, and empty lines are left alone.
                    if (INI_Werte[i] != "")
                    {
                        if (INI_Werte[i].Substring(0, 1) == "\"")
                            INI_Werte[i] = INI_Werte[i].Remove(0, 1);
                        if (INI_Werte[i].Substring(INI_Werte[i].Length - 1, 1) == "\"")
                            INI_Werte[i] = INI_Werte[i].Remove(INI_Werte[i].Length - 1, 1);
                     
                    }
                }

                //eigenes Passwort_Teilbereich
                if (INI_Werte[4] == "") INI_Werte[4] = "Default"; else
                try
                {
                    // The if/else around this try means decryption runs only for a non-empty
                    // entry. An empty entry 4 gets "Default" as plain text and is never passed to
                    // DecryptString.
                    INI_Werte[4] = DecryptString(INI_Werte[4], "PLACEHOLDER_KEY_24_BYTES");
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //NeueSchulnummer freischalten
                if (INI_Werte[7] == "") INI_Werte[7] = "Testschule"; else
                    try
                    {
                        // An empty entry 7 receives the plain default "Testschule" instead of a
                        // decrypted value.
                        INI_Werte[7] = DecryptString(INI_Werte[7], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
               


                // eigenes Passwort SUEL_PC_Ordner
                if (INI_Werte[94] == "") INI_Werte[94] = "Default"; else
                {
                    try
                    {
                        // From here on the else branches use braces, but they behave like the
                        // brace-less ones above: empty means default, otherwise decrypt.
                        INI_Werte[94] = DecryptString(INI_Werte[94], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // eigenes Passwort_Neuen_Schulleiter_eintragen
                if (INI_Werte[16] == "") INI_Werte[16] = "Default"; else
                {
                    try
                    {
                        // Entry 16 follows the same rule: "Default" when empty, decrypted text
                        // otherwise, and the ciphertext kept if decryption fails.
                        INI_Werte[16] = DecryptString(INI_Werte[16], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                //Absenderadresse
                if (INI_Werte[52] == "") INI_Werte[52] = "absender@schulkuerzel.schulnetz.example"; else
                {
                    try
                    {
                        // An empty entry 52 receives a fixed plain-text sender address as its
                        // default.
                        INI_Werte[52] = DecryptString(INI_Werte[52], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                //Mailserver
                if (INI_Werte[55] == "") INI_Werte[55] = "mail.schulnetz.example"; else
                {
                    try
                    {
                        // An empty entry 55 receives a fixed plain-text host name as its default.
                        INI_Werte[55] = DecryptString(INI_Werte[55], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Empfaengeradresse
                if (INI_Werte[64] == "") INI_Werte[64] = "empfaenger@schulkuerzel.schulnetz.example"; else
                {
                    try
                    {
                        // An empty entry 64 receives a fixed plain-text recipient address as its
                        // default.
                        INI_Werte[64] = DecryptString(INI_Werte[64], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }


                // Entries 85 and 88 are only processed when entry 82 is exactly "J". With any
                // other value they stay as read, encrypted or empty.
                if (INI_Werte[82] == "J")  // Mailverteiler aktivieren = J
                {
   
                    // The else binds to the try below, so "Default" and decryption exclude each
                    // other here as well.
                    if (INI_Werte[85] == "") INI_Werte[85] = "Default"; else

                    // Absenderadresse2
                    try
                    {
                        INI_Werte[85] = DecryptString(INI_Werte[85], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Same pattern for entry 88, and it is independent of whether entry 85
                    // succeeded.
                    if (INI_Werte[88] == "") INI_Werte[88] = "Default"; else

                    // Empfaengeradresse2
                    try
                    {
                        INI_Werte[88] = DecryptString(INI_Werte[88], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }



                }


                // The indentation differs, but the else still covers exactly this try statement.
                if (INI_Werte[115] == "") INI_Werte[115] = "AA:BB:CC:DD:EE:FF"; else
               
                        try
                        {
                            INI_Werte[115] = DecryptString(INI_Werte[115], "PLACEHOLDER_KEY_24_BYTES");
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    



                // Empty gives a plain default. Otherwise the stored ciphertext is decrypted.
                if (INI_Werte[118] == "") INI_Werte[118] = "192.168.100.255"; else

                    try
                    {
                        INI_Werte[118] = DecryptString(INI_Werte[118], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                

                // The default here is the plain string "7". Callers read a string and must parse
                // it themselves if they need a number.
                if (INI_Werte[121] == "") INI_Werte[121] = "7"; else
             
                        try
                        {
                            INI_Werte[121] = DecryptString(INI_Werte[121], "PLACEHOLDER_KEY_24_BYTES");
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                   

                // The default "N" is plain text, like the "J" tested at entry 82.
                if (INI_Werte[124] == "") INI_Werte[124] = "N"; else

                    try
                    {
                        INI_Werte[124] = DecryptString(INI_Werte[124], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                

                // Entries 151 to 166, every third line, all default to "Default" when empty.
                if (INI_Werte[151] == "") INI_Werte[151] = "Default"; else

                    try
                    {
                        INI_Werte[151] = DecryptString(INI_Werte[151], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                

                // Same rule as for entry 151.
                if (INI_Werte[154] == "") INI_Werte[154] = "Default"; else
               
                        try
                        {
                            INI_Werte[154] = DecryptString(INI_Werte[154], "PLACEHOLDER_KEY_24_BYTES");
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                   

                // Same rule as for entry 151.
                if (INI_Werte[157] == "") INI_Werte[157] = "Default"; else

                    try
                    {
                        INI_Werte[157] = DecryptString(INI_Werte[157], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                // Same rule as for entry 151.
                if (INI_Werte[160] == "") INI_Werte[160] = "Default"; else

                        try
                        {
                            INI_Werte[160] = DecryptString(INI_Werte[160], "PLACEHOLDER_KEY_24_BYTES");
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                // Same rule as for entry 151.
                if (INI_Werte[163] == "") INI_Werte[163] = "Default"; else
                   
                        try
                        {
                            INI_Werte[163] = DecryptString(INI_Werte[163], "PLACEHOLDER_KEY_24_BYTES");
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                

                // Last of the entries that get a default when empty.
                if (INI_Werte[166] == "") INI_Werte[166] = "Default"; else

                        try
                        {
                            INI_Werte[166] = DecryptString(INI_Werte[166], "PLACEHOLDER_KEY_24_BYTES");
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                
                // From here on, empty entries get no default and stay as empty strings. Only
                // non-empty ones are decrypted.
                if (INI_Werte[3124] != "")
                {
                    try
                    {
                        INI_Werte[3124] = DecryptString(INI_Werte[3124], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                if (INI_Werte[3127] != "")
                {
                    try
                    {
                        INI_Werte[3127] = DecryptString(INI_Werte[3127], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                if (INI_Werte[3130] != "")
                {
                    try
                    {
                        INI_Werte[3130] = DecryptString(INI_Werte[3130], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                if (INI_Werte[3133] != "")
                {
                    try
                    {
                        INI_Werte[3133] = DecryptString(INI_Werte[3133], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                if (INI_Werte[3136] != "")
                {
                    try
                    {
                        INI_Werte[3136] = DecryptString(INI_Werte[3136], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                // Entries 3139 and 3142 lie between 3136 and 3145 but are not decrypted here.
                if (INI_Werte[3145] != "")
                {
                    try
                    {
                        INI_Werte[3145] = DecryptString(INI_Werte[3145], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                if (INI_Werte[3148] != "")
                {
                    try
                    {
                        INI_Werte[3148] = DecryptString(INI_Werte[3148], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                if (INI_Werte[3151] != "")
                {
                    try
                    {
                        INI_Werte[3151] = DecryptString(INI_Werte[3151], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                if (INI_Werte[3154] != "")
                {
                    try
                    {
                        INI_Werte[3154] = DecryptString(INI_Werte[3154], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                // Index 3157 is the highest position read, which sets the minimum line count of
                // the file.
                if (INI_Werte[3157] != "")
                {
                    try
                    {
                        INI_Werte[3157] = DecryptString(INI_Werte[3157], "PLACEHOLDER_KEY_24_BYTES");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

        }



        catch(System.NullReferenceException)
        {
            // die Datei war nicht vorhanden
            MessageBox.Show("SUEL.INI konnte nicht gefunden werden.");
            // As in the stick reader, only a NullReferenceException reaches this handler, and it
            // reports the file as not found.
            Console.WriteLine("SUEL.INI konnte nicht gefunden werden.");

        }

    }  //INI_einlesen
    }


} // Namensraum
