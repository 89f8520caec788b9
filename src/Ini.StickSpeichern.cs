/*
 * Writes the program's settings array to Stick.INI in the StickData folder as a fixed sequence of
 * entries, each a bracketed name followed by a quoted value, and supplies random password
 * generators. StickINI_neu_schreiben first encrypts the three password slots of the caller's array
 * in place with EncryptString. It then copies the existing file to Copy1_of_Stick.INI, and only
 * after that overwrites Stick.INI entry by entry. The PW methods build strings from a 73-character
 * set, drawing every character through ZufallsIndex, which turns bytes from a cryptographic
 * generator into an evenly spread index.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
	partial class Ini
    {
        #region STICK_INI_SCHREIBEN
    /// <summary>
    /// The array must have at least 362 elements, because index 361 is the highest one read. It
    /// must hold plain-text passwords at 13, 43 and 358. Those three elements are overwritten with
    /// their encrypted form, so the caller's array holds ciphertext afterwards. Calling again with
    /// the same array would encrypt the ciphertext a second time.
    /// </summary>
    public void StickINI_neu_schreiben(ref string[] StickINI_Werte)
    {
    //**********************************
    //**********************************
    //*** AKTUELLE STICK.INI KOPIEREN***
    //**********************************
    //**********************************

        //=============================================
        //=== EINGABEN CHECKEN, OB PWs VERSCHLÜSSELN 
        //=============================================
        
        //=================================
        //*** DEFAULT KENNWORT VERSCHL. ***
        //=================================
        // Only a non-empty default password is encrypted; otherwise element 13 stays empty and is
        // written as "".
        if (StickINI_Werte[13] != "")
        {
            // All three passwords use the same key string. Whatever EncryptString returns is
            // written verbatim between quotes, so it must not contain a quote or a line break if
            // the file is to keep one value per line.
            StickINI_Werte[13] = EncryptString(StickINI_Werte[13], "PLACEHOLDER_KEY_24_BYTES");
        }


        //=================================
        //***        SMTP KENNWORT VERSCHL. ***
        //=================================
        // Same rule for the mail password in element 43, which is later written under [SMTP_KW 1].
        if (StickINI_Werte[43] != "")
        {
            StickINI_Werte[43] = EncryptString(StickINI_Werte[43], "PLACEHOLDER_KEY_24_BYTES");
        }


        //=================================
        //*** 116 ARCHIV KENNWORT VERSCHL.***
        //=================================
        // Same rule for the archive password in element 358, which is later written under
        // [SOS116_Archiv_PW].
        if (StickINI_Werte[358] != "")
        {
            StickINI_Werte[358] = EncryptString(StickINI_Werte[358], "PLACEHOLDER_KEY_24_BYTES");
        }


        //=================================
        //*** NEUE STICK.INI SCHREIBEN   ***
        //=================================
        string path;

        // applicationPath is a field of the class. Both the settings file and its backup live in
        // its StickData subfolder, and the writer below fails with DirectoryNotFoundException if
        // that folder is missing.
        path = applicationPath + "\\StickData";   
        string strStickIni = path + "\\Stick.INI";

        // A single backup slot: each save replaces the previous backup with the file as it was
        // just before this save.
        string strCOutBackupChrono = path + "\\Copy1_of_Stick.INI";

        // Backup failures are swallowed so that the save still goes ahead. For example, on the
        // first save no Stick.INI exists yet, File.Copy throws FileNotFoundException, and the
        // method simply writes a new file without a backup.
        try {
        if (File.Exists(strCOutBackupChrono))
        {
            // File.Copy without the overwrite flag throws if the target exists, so the old backup
            // has to be deleted first.
            File.Delete(strCOutBackupChrono);
        }
        // Runs before the writer is created, because creating the writer truncates Stick.INI and
        // the backup would then copy an empty file.
        File.Copy(strStickIni, strCOutBackupChrono);
        }
        catch 
        {   
        //wir tun nichts   
        }

        // Create a file to write to.            
        StreamWriter sw = new StreamWriter(strStickIni);
    // The writer opened above rebuilds Stick.INI from scratch as UTF-8 text. The current time is
    // read once, so the date and the time in the header come from the same moment.
    DateTime Jetzt = DateTime.Now; 
    string DatumPunkt=Jetzt.ToString("dd.MM.yyyy");      
    string TimeKurz=Jetzt.ToString("HH:mm:ss");
    
        // Three header lines (a timestamp, a warning and a blank line) come before the first
        // entry.
        sw.WriteLine("Diese Datei wurde mittels RBTools.EXE zuletzt erstellt oder geändert am " + DatumPunkt + " um " + TimeKurz + ".");
        sw.WriteLine("(WARNUNG: Veränderungen dieser Datei durch Editieren können zum Nichtfunktionieren des Programmes führen.)");
        sw.WriteLine("");  
    
        // Every entry has the same shape: a bracketed name line, then the value in double quotes,
        // with a blank line before the next entry.
        sw.WriteLine("[SystemName]");
        sw.WriteLine("\"" + StickINI_Werte[4] + "\"");   
    
        sw.WriteLine("");        
        sw.WriteLine("[SystemStandort]");
        sw.WriteLine("\"" + StickINI_Werte[7] + "\"");   
    
        sw.WriteLine("");
        // An unnamed placeholder takes the same lines as a real entry. Because of that, each named
        // entry keeps its position in the file, and removing or adding a placeholder would move
        // every later entry.
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");
    
        sw.WriteLine("");
        sw.WriteLine("[Default-PW]");
        // Holds the encrypted default password from element 13, or "" if it was empty.
        sw.WriteLine("\"" + StickINI_Werte[13] + "\"");   
    
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");
    
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");
    
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");
    
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");
    
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");

        sw.WriteLine("");
        // Mail block for one account: sender (31), server (34), authentication flag (37), user (40),
        // password (43) and recipient (46).
        sw.WriteLine("[Absender 1]");
        sw.WriteLine("\"" + StickINI_Werte[31] + "\"");   
    
        sw.WriteLine("");        
        sw.WriteLine("[Mailserver 1]");
        sw.WriteLine("\"" + StickINI_Werte[34] + "\"");   
        
        sw.WriteLine("");        
        sw.WriteLine("[SMTP_AuthJN 1]");
        sw.WriteLine("\"" + StickINI_Werte[37] + "\"");   
    
        sw.WriteLine("");        
        sw.WriteLine("[SMTP_User 1]");
        sw.WriteLine("\"" + StickINI_Werte[40] + "\"");   

        sw.WriteLine("");        
        sw.WriteLine("[SMTP_KW 1]");
        // Writes the ciphertext produced at the top of the method, not the password the caller
        // typed.
        sw.WriteLine("\"" + StickINI_Werte[43] + "\"");   

        sw.WriteLine("");        
        sw.WriteLine("[Empfänger 1]");
        sw.WriteLine("\"" + StickINI_Werte[46] + "\"");   


        // Seven placeholders separate the mail block from the copy job entries.
        sw.WriteLine("");        
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");        
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");        
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");        
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");        
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");        
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");        
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");        
        // Source and target of the copy job come from elements 70 and 73.
        sw.WriteLine("[Copy2RemoteQuelle]");
        sw.WriteLine("\"" + StickINI_Werte[70] + "\"");   


        sw.WriteLine("");        
        sw.WriteLine("[Copy2RemoteZiel]");
        sw.WriteLine("\"" + StickINI_Werte[73] + "\"");   


        // A run of 42 placeholders follows, up to the first remote desktop entry.
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        // Ten groups of four entries follow, with array indices rising by 12 per group. Group n
        // reads RDPAdr from 202+12(n-1), RDPGer from that index plus 3 and CopPort from that index
        // plus 6. For example, group 10 reads 310, 313 and 316.
        sw.WriteLine("[RDPAdr1]");
        sw.WriteLine("\""+StickINI_Werte[202]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer1]");
        sw.WriteLine("\""+StickINI_Werte[205]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort1]");
        sw.WriteLine("\""+StickINI_Werte[208]+"\"");   

        sw.WriteLine("");     
        // The fourth slot of each group is an unnamed placeholder, matching the unused index 9
        // steps after each group's start.
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr2]");
        sw.WriteLine("\""+StickINI_Werte[214]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer2]");
        sw.WriteLine("\""+StickINI_Werte[217]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort2]");
        sw.WriteLine("\""+StickINI_Werte[220]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr3]");
        sw.WriteLine("\""+StickINI_Werte[226]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer3]");
        sw.WriteLine("\""+StickINI_Werte[229]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort3]");
        sw.WriteLine("\""+StickINI_Werte[232]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr4]");
        sw.WriteLine("\""+StickINI_Werte[238]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer4]");
        sw.WriteLine("\""+StickINI_Werte[241]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort4]");
        sw.WriteLine("\""+StickINI_Werte[244]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr5]");
        sw.WriteLine("\""+StickINI_Werte[250]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer5]");
        sw.WriteLine("\""+StickINI_Werte[253]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort5]");
        sw.WriteLine("\""+StickINI_Werte[256]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr6]");
        sw.WriteLine("\""+StickINI_Werte[262]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer6]");
        sw.WriteLine("\""+StickINI_Werte[265]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort6]");
        sw.WriteLine("\""+StickINI_Werte[268]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr7]");
        sw.WriteLine("\""+StickINI_Werte[274]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer7]");
        sw.WriteLine("\""+StickINI_Werte[277]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort7]");
        sw.WriteLine("\""+StickINI_Werte[280]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr8]");
        sw.WriteLine("\""+StickINI_Werte[286]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer8]");
        sw.WriteLine("\""+StickINI_Werte[289]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort8]");
        sw.WriteLine("\""+StickINI_Werte[292]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr9]");
        sw.WriteLine("\""+StickINI_Werte[298]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer9]");
        sw.WriteLine("\""+StickINI_Werte[301]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort9]");
        sw.WriteLine("\""+StickINI_Werte[304]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPAdr10]");
        sw.WriteLine("\""+StickINI_Werte[310]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[RDPGer10]");
        sw.WriteLine("\""+StickINI_Werte[313]+"\"");   
        
        sw.WriteLine("");     
        sw.WriteLine("[CopPort10]");
        sw.WriteLine("\""+StickINI_Werte[316]+"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        // Six placeholders close the remote desktop section before the archive entries.
        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        sw.WriteLine("[]");
        sw.WriteLine("\"\"");   

        sw.WriteLine("");     
        // Archive entries read every third element from 340 to 358: source path, the nur_WSCHULE
        // flag, Gesamt, archive path, password type, user and password.
        sw.WriteLine("[SOS116_QuellPfad]");
        sw.WriteLine("\"" + StickINI_Werte[340] + "\"");





        sw.WriteLine("");
        sw.WriteLine("[SOS116_nur_WSCHULE]");
        sw.WriteLine("\"" + StickINI_Werte[343] + "\"");




        sw.WriteLine("");
        sw.WriteLine("[SOS116_Gesamt]");
        sw.WriteLine("\"" + StickINI_Werte[346] + "\"");




        sw.WriteLine("");
        sw.WriteLine("[SOS116_ArchivPfad]");
        sw.WriteLine("\"" + StickINI_Werte[349] + "\"");




        sw.WriteLine("");
        sw.WriteLine("[SOS116_Archiv_PWTyp]");
        sw.WriteLine("\"" + StickINI_Werte[352] + "\"");



        sw.WriteLine("");
        sw.WriteLine("[SOS116_Archiv_User]");
        sw.WriteLine("\"" + StickINI_Werte[355] + "\"");



        sw.WriteLine("");
        sw.WriteLine("[SOS116_Archiv_PW]");
        // Encrypted archive password from element 358, or "" if none was given.
        sw.WriteLine("\"" + StickINI_Werte[358] + "\"");




        sw.WriteLine("");
        sw.WriteLine("[Update-Web-Adresse]");
        // Last entry, followed by a trailing blank line just like every earlier entry.
        sw.WriteLine("\"" + StickINI_Werte[361] + "\"");
        sw.WriteLine("");
        
        // Closing flushes the buffered text to disk; until this runs, the file on disk may be
        // incomplete.
        sw.Close(); 
        
    }   
        #endregion

        /// <summary>
        /// Returns a string of Laenge characters, each chosen independently and evenly from the
        /// 73-character set below. A Laenge of 0 returns an empty string.
        /// </summary>
        private string PW(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // The set has 73 characters: 10 digits, 26 upper-case letters, 26 lower-case letters
            // and 11 symbols, including § which is outside ASCII.
            string korpus = "1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz!§$%&/()=#-";
            // A fresh cryptographic generator is created on every call, so no random state is
            // shared between calls or methods.
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                // ZufallsIndex returns a value in 0..72 with equal chances, so every character of
                // the set is equally likely no matter where it sits in the string.
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same character set as PW, in a different order. Since the index is uniform, the order
        /// does not change which strings can come out or how likely each one is.
        /// </summary>
        private string PW1(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, with the symbols placed after the digits.
            string korpus = "1234567890!§$%&/()=#-abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW2(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters in another order. Every PW variant below differs only in how its
            // set is arranged.
            string korpus = "1234ghijklmnopqrstuvwxyz!§$%567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdef&/()=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW3(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, beginning with six of the symbols.
            string korpus = "!§$%&/1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz()=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW4(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, with part of the upper-case run placed before the digits.
            string korpus = "123JKLMNOPQRSTUVWX4567890ABCDEFGHIYZabcdefghijklmnopqrstuvwxyz!§$%&/()=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW5(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, with part of the lower-case run and five symbols inserted into
            // the upper-case letters.
            string korpus = "1234567890ABnopqrstuvwxyz!§$%&CDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklm/()=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW6(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, with a block of lower-case letters moved inside the upper-case
            // run.
            string korpus = "1234567890ABCQRSTUVWXYZabcdefghijklmnopqDEFGHIJKLMNOPrstuvwxyz!§$%&/()=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW7(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, with letters F to O moved among the symbols.
            string korpus = "1234567890ABCDEPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz!§$FGHIJKLMNO%&/()=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW8(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, with most symbols placed between the upper- and lower-case
            // letters.
            string korpus = "1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ§$%&/(abcdefghijklmnopqrstuvwxyz!)=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }
        private string PW9(int Laenge)
        {
            StringBuilder sb = new StringBuilder();
            // Same 73 characters, with the digits placed inside the upper-case run.
            string korpus = "ABCDEFGHIJKLMNOPQ1234567890RSTUVWXYZabcdefghijklmnopqrstuvwxyz!§$%&/()=#-";
            var rng = new RNGCryptoServiceProvider();
            for (int i = 0; i < Laenge; i++)
            {
                sb.Append(korpus[ZufallsIndex(rng, korpus.Length)]);
            }
            return sb.ToString();
        }

        // Gleichverteilter Zufallsindex im Bereich 0 .. max-1
        private static int ZufallsIndex(RandomNumberGenerator rng, int max)
        {
            // Four random bytes give one 32-bit draw per attempt.
            byte[] puffer = new byte[4];
            // Number of possible 32-bit values, 4294967296. It is held in a ulong because it does
            // not fit in a uint.
            ulong bereich = (ulong)uint.MaxValue + 1;
            // Largest multiple of max not above the range, so that every remainder occurs equally
            // often below it. For max 73 the range leaves a remainder of 32, which gives a limit
            // of 4294967264. max must be positive, because 0 here throws DivideByZeroException.
            ulong grenze = bereich - (bereich % (ulong)max);
            ulong wert;
            do
            {
                // Each attempt draws fresh bytes from the generator passed in, so callers share
                // one generator across all characters of a password.
                rng.GetBytes(puffer);
                wert = BitConverter.ToUInt32(puffer, 0);
            } while (wert >= grenze);
            // The remainder of an accepted draw lies in 0..max-1, with each value equally likely.
            // The cast to int cannot overflow because the result is below max.
            return (int)(wert % (ulong)max);
        }
    }
}
