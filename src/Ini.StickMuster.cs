/*
 * Writes a complete sample configuration file to the path held in StickINIpath, replacing whatever
 * is already there, so that code reading the file later finds every expected key. The single
 * method reads the clock once and writes a header line stamped with that moment plus a note that
 * the original file was missing. It then writes a long, fixed sequence of key blocks and closes
 * the writer. Each block is three lines: the key in square brackets, its value in double quotes,
 * and a blank separator line. Only the system name, the location and the update address get
 * non-empty values; every other value is an empty quoted string.
 */
using System;
using System.IO;

namespace ServerUeberwachungLight
{
    
    partial class Ini
    {
        /// <summary>
        /// Builds the sample file from top to bottom in one pass with no branching, so every call
        /// produces the same output except for the timestamp in the first line. It takes no input
        /// and returns nothing. The target path comes from StickINIpath on this partial class,
        /// which must be set before the call.
        /// </summary>
        public void StickINI_default_erzeugen()
        {
            // Both strings below come from this one clock reading, so the date and time in the
            // header always agree. Two separate reads just before midnight could pair one day's
            // date with the next day's time.
            System.DateTime zeits = System.DateTime.Now;
            // The custom pattern gives a two-digit day, a two-digit month and a four-digit year
            // joined by literal dots. So the ninth day of the third month comes out as 09.03,
            // followed by the year.
            string datums = zeits.ToString("dd.MM.yyyy");
            // HH is the 24-hour clock, so a quarter past three in the afternoon becomes 15:15:00.
            // In a custom pattern the colon stands for the current culture's time separator, so
            // the character can differ on machines with other regional settings.
            string zeitstr = zeits.ToString("HH:mm:ss");


            // The single-argument StreamWriter constructor creates the file or empties an existing
            // one. It writes UTF-8 without a byte-order mark, which matters for the umlaut in the
            // recipient key further down. A missing directory or denied access throws here, before
            // anything is written.
            System.IO.StreamWriter DatenDatei = new System.IO.StreamWriter(StickINIpath);
            DatenDatei.WriteLine("MUSTER-Datei der Stick.INI - erstellt am " + datums + " um " + zeitstr + ".");

            // This second header line is also plain text outside any bracketed key, and the empty
            // line after it separates the header from the first key block.
            DatenDatei.WriteLine("(Grund für das Erstellen war das Fehlen der Originaldatei)");
            DatenDatei.WriteLine("");

            // Every entry from here on uses the same three WriteLine calls: bracketed key, quoted
            // value, empty line. The escaped quotes in the literal put real double-quote
            // characters into the file, so the stored value is TestSystem with quotes around it.
            DatenDatei.WriteLine("[SystemName]");
            DatenDatei.WriteLine("\"TestSystem\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SystemStandort]");
            DatenDatei.WriteLine("\"TestStandort\"");
            DatenDatei.WriteLine("");
            // Blocks with an empty key name are written exactly like named ones, so the whole file
            // keeps its three-line rhythm. Deleting, adding or reordering any block, named or not,
            // moves every later key to a different line.
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            // The password value is written as an empty quoted string, so the sample never holds a
            // credential.
            DatenDatei.WriteLine("[Default-PW]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            // The mail settings are a group of six keys, all ending in 1: sender, server, the
            // authentication yes/no flag, user, KW and recipient. Each has an empty value.
            DatenDatei.WriteLine("[Absender 1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[Mailserver 1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SMTP_AuthJN 1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SMTP_User 1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SMTP_KW 1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            // This key contains a non-ASCII character, which UTF-8 stores as two bytes. A reader
            // must decode the file as UTF-8 for the key name to match.
            DatenDatei.WriteLine("[Empfänger 1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[Copy2RemoteQuelle]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[Copy2RemoteZiel]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            // Ten connection groups follow, numbered 1 to 10. Each has four blocks: RDPAdr,
            // RDPGer, CopPort and one empty-named block, so every group is exactly twelve lines
            // long. Changing one group's layout breaks that even spacing for all the groups after
            // it.
            DatenDatei.WriteLine("[RDPAdr1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort1]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr2]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer2]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort2]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr3]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer3]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort3]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr4]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer4]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort4]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr5]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer5]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort5]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr6]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer6]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort6]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr7]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer7]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort7]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr8]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer8]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort8]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr9]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer9]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort9]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPAdr10]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[RDPGer10]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[CopPort10]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            // Six more empty-named blocks separate the tenth connection group from the SOS116 keys
            // and keep the three-line spacing unbroken up to that section.
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            // The SOS116 section has seven keys, all with empty values: a source path, the
            // nur_WSCHULE and Gesamt entries, an archive path, and the archive's PWTyp, user and
            // password.
            DatenDatei.WriteLine("[SOS116_QuellPfad]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SOS116_nur_WSCHULE]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SOS116_Gesamt]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SOS116_ArchivPfad]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SOS116_Archiv_PWTyp]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SOS116_Archiv_User]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            DatenDatei.WriteLine("[SOS116_Archiv_PW]");
            DatenDatei.WriteLine("\"\"");
            DatenDatei.WriteLine("");
            // The update address is the last block. Apart from the system name and location, it is
            // the only value that is not empty, so a freshly written sample already holds a
            // download location.
            DatenDatei.WriteLine("[Update-Web-Adresse]");
            DatenDatei.WriteLine("\"http://www.updates.example/download/Update.zip\"");
            DatenDatei.WriteLine("");
            
            // Close flushes the writer's buffer and releases the file. Until this call, written
            // text may still sit in memory, and the open handle keeps other writers from opening
            // the file.
            DatenDatei.Close();

        }
      

    }
}
