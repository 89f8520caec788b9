/*
 * Writes a complete sample settings file to the path in INIpath1. It creates the file, or replaces
 * one already there, as one long fixed run of three-line entries: a blank line, a name in square
 * brackets and a value in double quotes. Before writing, it reads the type of the drive the
 * executable started from, and that result picks the value of the portable flag. The current date
 * and time go into a two-line header. Every other name and value is literal text, the entries
 * that INI_einlesen decrypts written encrypted with EncryptString, so two runs differ only in
 * those spots. The writer is opened at the start and closed at the end, and nothing
 * here reads the file back.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{   // Ini-Klasse
    partial class Ini
    {   public void INI_default_erzeugen()
        {   
            // Application.StartupPath is the folder of the running executable, not the process's
            // working directory. The drive check below therefore follows where the program file
            // lives, even when the program was started with another working folder, for example
            // from a shortcut that sets one.
            String Programmordner = Application.StartupPath;
            // The first two characters of the start folder are taken as the drive name, so
            // E:\Tools\SUEL gives E:. The start folder has to begin with a drive letter and a
            // colon for these two characters to name a drive. A folder reached as \\server\share
            // yields two backslashes instead, which DriveInfo does not take as a drive name: such a
            // network folder gets no DriveInfo and is written as not portable.
            String drive = Programmordner.Substring(0, 2);
            // Creating a DriveInfo does not access the drive. DriveType can be read even when the
            // drive holds no media, so this check does not depend on the drive being ready.
            DriveInfo DrvInfo = drive == @"\\" ? null : new DriveInfo(drive);
            // Starts false and turns true only in the branch below. Apart from the timestamp, it
            // is the one input that changes the text this method writes.
            bool Removable = false;

            // Only DriveType.Removable sets the flag; that is the type reported for sticks and
            // card readers. Fixed, Network, CDRom, Ram, Unknown and NoRootDirectory all leave it
            // false. Many external USB hard disks report Fixed, so a run from one of those is
            // written as not portable.
            if (DrvInfo != null && DrvInfo.DriveType == DriveType.Removable)
            { Removable = true; }

            // Now is read a single time so that the date and the time in the header come from the
            // same instant. Two separate reads on either side of midnight could pair one day's
            // date with a time from the next day.
            System.DateTime time = System.DateTime.Now;

            // dd and MM pad day and month to two digits, and the dots are copied as literal
            // characters. The date therefore has ten characters in day.month.year order, whatever
            // date pattern the current culture uses.
            String datum = time.ToString("dd.MM.yyyy");
            // HH is the 24-hour clock, so a quarter past three in the afternoon appears as
            // 15:15:00. The colon in a custom format stands for the culture's time separator,
            // which is a colon in most cultures.
            String uhrzeit = time.ToString("HH:mm:ss");

            // The one-argument StreamWriter constructor creates the file or truncates an existing
            // one, and it encodes as UTF-8 without a byte-order mark. Many names below contain ä,
            // ö or ü, such as Pausenlänge or Gerät 1, so code that matches those names needs to
            // decode the file as UTF-8 as well. If the folder does not exist, access is denied or
            // another process holds the file, the constructor throws before any line is written.
            StreamWriter INI = new StreamWriter(INIpath1);

            // The two header lines stand outside the entry pattern and are written first, so the
            // entries begin on the third line. This first line records that the file is a sample
            // and when it was made, using the date and time read above.
            INI.WriteLine("MUSTER-Datei der SUEL.INI - erstellt am " + datum + " um " + uhrzeit + ".");
            // The second header line gives the reason the file exists: the original was missing.
            // It carries no setting. Its only effect on the layout is to push every entry down by
            // one more line.
            INI.WriteLine("(Grund für das Erstellen war das Fehlen der Originaldatei)");
            INI.WriteLine("");// 0            
            // The system name and location default to the neutral words TestSystem and
            // TestStandort. Each is written with its quotes as part of the value line.
            INI.WriteLine("[SystemName]");// 1
            // The plain word goes through EncryptString first, and the quotes are added around
            // whatever text it returns. The second argument is the same literal at each of the
            // eleven EncryptString calls in this method. A change to it has to be made at all
            // eleven to keep the encrypted entries written alike.
            INI.WriteLine("\"" + EncryptString("TestSystem", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            // Apart from the first blank, which follows the header, every blank line in the file
            // comes right after a value line. The file therefore also ends on a blank line.
            INI.WriteLine("");// 0            
            INI.WriteLine("[SystemStandort]");// 1
            // TestStandort is the text handed to EncryptString, not the text that lands between
            // the quotes. Of the entries up to Extern1-IP, only this one and the system name are
            // encrypted.
            INI.WriteLine("\"" + EncryptString("TestStandort", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0            
            // The version entry gets no value: its value line is just two quote characters. That
            // keeps the value line non-blank, so it differs from the empty separator line that
            // comes before each name.
            INI.WriteLine("[Programm-Version]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Default-PW is written with an empty value as well. The sample file holds no password
            // text anywhere; every password-like entry below starts empty.
            INI.WriteLine("[Default-PW]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Entries with an empty name and an empty value hold a slot without naming a setting.
            // They recur all through the file as spacers inside and between groups. They are what
            // keeps repeated groups the same size, for example 13 entries per storage block and 5
            // per PC group.
            INI.WriteLine("[]");// 1
            // The two placeholders are entries 5 and 6. Every entry, named or not, takes exactly
            // three lines. Deleting one here would pull every later entry up by three lines, and
            // adding one would push them all down by three.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Max-Wh1 to Max-Wh3 and Delay1 to Delay3 are numbers written as quoted digit strings.
            // All six are 5 except Delay2, which is 10. Neither the names nor the values carry a
            // unit.
            INI.WriteLine("[Max-Wh1]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max-Wh2]");// 1
            // Max-Wh2 is entry 8 and carries the same 5 as Max-Wh1.
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max-Wh3]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            // The Delay entries follow the three Max-Wh entries, numbered 1 to 3 in the same
            // order. Only the middle one, Delay2, differs from the common value 5.
            INI.WriteLine("[Delay1]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Delay2]");// 1
            INI.WriteLine("\"10\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Delay3]");// 1
            // Delay3 is entry 12 and ends the six numeric entries before TestSpeed.
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            // TestSpeed defaults to schnell. The comment beside the name lists the wordings in
            // use, schnell, gründlich and sehr gründlich. A value typed here has to use the same
            // spelling, umlaut included, to equal one of them.
            INI.WriteLine("[TestSpeed]");// 1 - schnell, schnell, schnell, gründlich, sehr gründlich
            INI.WriteLine("\"schnell\"");// 2
            INI.WriteLine("");// 0
            // J and N are the yes/no values used throughout the file, and names ending in JN or
            // J/N take one of them. A fresh file says N for always building a new configuration.
            INI.WriteLine("[Immer neue Konfiguration JN]");// 1            
            // Immer neue Konfiguration JN is entry 14. Its name keeps both inner spaces and ends
            // in JN without a slash, unlike MAIL J/N further down.
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // Erster Programmstart is written as J, so a freshly generated file is marked as a
            // first start.
            INI.WriteLine("[Erster Programmstart]");// 1            
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Portable-Version JN]");// 1
            // The value comes from the drive check. A start from a stick or card reader writes J;
            // a start from a local fixed disk such as C: writes N.
            if (Removable == true)
            {
                // Removable start drive: the file is marked as belonging to the portable version.
                INI.WriteLine("\"J\"");// 2
            }
            else
            {
                // Every other drive type, network drives included, is written as not portable.
                INI.WriteLine("\"N\"");// 2
            }
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // Entry 17 is a placeholder between the portable flag and the shutdown credentials.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The user and password for shutdown start empty. The same holds for Copy2RemoteQuelle
            // and Copy2RemoteZiel a few entries below: all four are written as empty quotes.
            INI.WriteLine("[Shutdown-User]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Shutdown-PW is followed by three placeholders. Their value lines carry no trailing
            // marker, but they still write the same three-line pattern as every other entry.
            INI.WriteLine("[Shutdown-PW]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");
            INI.WriteLine("");
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");
            INI.WriteLine("");
            INI.WriteLine("[]");// 1
            // The last of the three placeholders after Shutdown-PW is entry 22. Copy2RemoteQuelle
            // follows as entry 23.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Copy2RemoteQuelle and Copy2RemoteZiel are a source and target pair written one after
            // the other, both without a value.
            INI.WriteLine("[Copy2RemoteQuelle]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Copy2RemoteZiel]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The switches for mail, the copy log and the error log all start at N. Their names
            // end in J/N with a slash, unlike most switches in the file, which end in JN. A lookup
            // by name has to use the exact form, slash and space included.
            INI.WriteLine("[MAIL J/N]"); // 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // The copy-log switch sits between the mail switch and the error-log switch, and all
            // three use the same J/N spelling.
            INI.WriteLine("[KopierProtokoll J/N]"); // 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[FehlerProtokoll J/N]"); // 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // Six placeholders in a row separate the general options from the network targets.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Server-IP]");// 1
            // The server value is plain text between the quotes; no EncryptString call is made for
            // it. The same holds for the two DNS entries and the gateway below. Only Extern1 and
            // Extern2 among the six targets are encrypted.
            INI.WriteLine("\"192.168.100.200\"");// 2
            INI.WriteLine("");// 0
            // The two DNS targets are given as dotted numeric addresses, one entry each.
            INI.WriteLine("[DNS1-IP]");// 1
            INI.WriteLine("\"195.3.96.67\"");// 2
            INI.WriteLine("");// 0
            // DNS2 follows DNS1 directly; both are literal defaults that a user is expected to
            // adjust for their own network.
            INI.WriteLine("[DNS2-IP]");// 1
            INI.WriteLine("\"213.33.99.70\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gateway-IP]");// 1
            INI.WriteLine("\"192.168.100.254\"");// 2
            INI.WriteLine("");// 0
            // Extern1 is a dotted numeric address.
            INI.WriteLine("[Extern1-IP]");// 1
            INI.WriteLine("\"" + EncryptString("74.125.230.84", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            // Extern2, unlike the other five targets, is a host name and not a numeric address;
            // the value line holds either form, encrypted like Extern1.
            INI.WriteLine("[Extern2-IP]");// 1
            INI.WriteLine("\"" + EncryptString("www.vol.at", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            // One placeholder closes the list of targets before the scanner settings.
            INI.WriteLine("[]");// 1
            // Entry 40 separates the addresses from the scanner settings.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Scanner start and end are 1 and 255. The three NetzOktett entries hold 192, 168 and
            // 100, which are the first three parts of the server and gateway defaults. Each part
            // is its own entry, not one dotted string.
            INI.WriteLine("[Scanner StartAdresse]");// 1
            INI.WriteLine("\"" + EncryptString("1", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            // The end value 255 is written as plain text, the start value 1 encrypted.
            INI.WriteLine("[Scanner EndAdresse]");// 1
            // 255 is the largest value one part of a dotted address can hold. With the start at 1,
            // the default range spans every value from 1 to 255 for the last part. EndAdresse is
            // entry 42.
            INI.WriteLine("\"255\"");// 2
            INI.WriteLine("");// 0
            // The first network part, 192, matches the first part of both the server and the
            // gateway defaults.
            INI.WriteLine("[Scanner NetzOktett 1]");// 1
            INI.WriteLine("\"192\"");// 2
            INI.WriteLine("");// 0
            // The second part, 168, is again the value shared by the server and gateway defaults.
            INI.WriteLine("[Scanner NetzOktett 2]");// 1
            INI.WriteLine("\"168\"");// 2
            INI.WriteLine("");// 0
            // The third part, 100, completes the same network prefix that the server and gateway
            // defaults use.
            INI.WriteLine("[Scanner NetzOktett 3]");// 1
            INI.WriteLine("\"100\"");// 2
            INI.WriteLine("");// 0
            // The default timeout for pings is 1000. It is ten times the Ping-Timeout given in
            // each of the three groups at the end of the file.
            INI.WriteLine("[Default-TimeOut bei Pings]");// 1
            // Default-TimeOut bei Pings is entry 46. The 1000 is a four-digit string with no unit
            // in either the name or the value.
            INI.WriteLine("\"1000\"");// 2
            INI.WriteLine("");// 0
            // Ping settings: 4 pings per pass, 1 pass, a pause length of 1 and the default timeout
            // above. The three shutdown groups at the end carry their own Ping-Timeout of 100 as
            // separate entries.
            INI.WriteLine("[Anzahl Pings/Durchgang]");// 1
            // Anzahl Pings/Durchgang is entry 47. The slash inside the square brackets is part of
            // the name.
            INI.WriteLine("\"4\"");// 2
            INI.WriteLine(""); // 0
            // The number of passes is 1.
            INI.WriteLine("[Anzahl Durchgänge]");// 1
            INI.WriteLine("\"1\"");// 2
            INI.WriteLine(""); // 0
            // The pause length is 1. Its name contains ä, which is written as UTF-8 by this
            // writer.
            INI.WriteLine("[Pausenlänge]");// 1
            INI.WriteLine("\"1\"");// 2
            INI.WriteLine("");// 0
            // The mail limit of the cmd program: hour, count this hour, day and count today of the
            // last mail, then the limits per hour and per day, encrypted like every value it reads.
            INI.WriteLine("[Letzte Mail Stunde]");// 1
            INI.WriteLine("\"" + EncryptString("0", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mails in dieser Stunde]");// 1
            // Mails in dieser Stunde is entry 51 and starts from the same 0 before encryption.
            INI.WriteLine("\"" + EncryptString("0", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Letzte Mail Tag]");// 1
            INI.WriteLine("\"" + EncryptString("0", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mails an diesem Tag]");// 1
            // Mails an diesem Tag is entry 53. Like the hourly count, it starts at 0 before
            // encryption.
            INI.WriteLine("\"" + EncryptString("0", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max. Mails pro Stunde]");// 1
            // Max. Mails pro Stunde is entry 54. The 20 is handed to EncryptString as a
            // two-character string.
            INI.WriteLine("\"" + EncryptString("20", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max. Mails pro Tag]");// 1
            INI.WriteLine("\"" + EncryptString("100", "PLACEHOLDER_KEY_24_BYTES") + "\"");// 2
            INI.WriteLine("");// 0
            // Current state of the six targets: each OK flag starts at J and each Error count at
            // 0. A fresh file thus shows every target as fine with no errors counted. The OK flags
            // of Server to Gateway stand after Datum und Zeit and LW8.
            INI.WriteLine("[Extern1OK]");// 1
            // Extern1OK is entry 56. The six OK flags are spread over three spots: entries 56 and
            // 57 here, 65 and 66 after Datum und Zeit, and 75 and 76 after LW8.
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern2OK]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            // The Error counters use the same six prefixes as the OK flags above and start at 0.
            INI.WriteLine("[ServerError]");// 1
            // The error counters run Server, DNS1, DNS2, Gateway, Extern1, Extern2 as entries 58
            // to 63. The two OK flags just above are the Extern ones only.
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // Each Error entry is a count written as a digit string, starting from the single
            // digit 0.
            INI.WriteLine("[DNS1Error]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2Error]");// 1
            // DNS2Error is entry 60.
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayError]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1Error]");// 1
            // Extern1Error is entry 62.
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // Extern2Error is the last of the six counters; the six OK flags and the six counters
            // make twelve entries in a row.
            INI.WriteLine("[Extern2Error]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // Datum und Zeit holds a question mark in place of a timestamp. The seven numbered OK
            // groups further down use the same ? for each of their values.
            INI.WriteLine("[Datum und Zeit]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[ServerOK]");// 1
            // ServerOK is entry 65 and DNS1OK entry 66. They sit between Datum und Zeit and the LW
            // list, apart from the other four flags.
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            // LW1 to LW8: only LW1 gets a real value, C:, while LW2 to LW8 get ---, a marker that
            // is not empty. The storage limits, the 31 SpeicherStatus blocks and the Erweiterte
            // Datensätze entries all run through the same numbers 1 to 8 in this order.
            INI.WriteLine("[LW1]");// 1
            INI.WriteLine("\"C:\"");// 2
            INI.WriteLine("");// 0
            // LW2 gets ---, the marker used for an unset LW in every LW list of the file.
            INI.WriteLine("[LW2]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4]");// 1
            // LW4 is entry 70.
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // LW5 to LW8 continue with the same --- marker.
            INI.WriteLine("[LW5]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // LW7 is entry 73.
            INI.WriteLine("[LW7]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // LW8 is the last of the eight; the OK flags of DNS2 and Gateway follow before the
            // storage limits.
            INI.WriteLine("[LW8]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            // SpeicherUntergrenze is 5 for each of LW1 to LW8 and 500 for RAM. No unit is written.
            // The only unit in the file is the comment that marks Freier Speicher LWC as GByte.
            INI.WriteLine("[SpeicherUntergrenze LW1]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            // The limit for LW2 is 5 like the others, even though LW2 itself starts as ---.
            INI.WriteLine("[SpeicherUntergrenze LW2]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherUntergrenze LW3]");// 1
            // The LW3 limit is entry 79.
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherUntergrenze LW4]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherUntergrenze LW5]");// 1
            // The LW5 limit is entry 81.
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherUntergrenze LW6]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherUntergrenze LW7]");// 1
            // The LW7 limit is entry 83.
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            // The LW8 limit completes the eight LW limits, each written as its own entry.
            INI.WriteLine("[SpeicherUntergrenze LW8]");// 1
            INI.WriteLine("\"5\"");// 2
            INI.WriteLine("");// 0
            // The RAM limit is the ninth limit and the only one not set to 5.
            INI.WriteLine("[SpeicherUntergrenze RAM]");// 1
            INI.WriteLine("\"500\"");// 2
            INI.WriteLine("");// 0
            // A single placeholder separates the limits from the first SpeicherStatus block.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // First of 31 blocks of the same shape, numbered by the suffix 1 to 31: SpeicherStatus
            // for LW1 to LW8, a SpeicherDatum, a freier RAM value and three placeholders. That is
            // 13 entries or 39 lines per block, so block n starts 39 × (n − 1) lines after block
            // 1; block 11, for example, starts 390 lines later. Every status value starts at 0.
            INI.WriteLine("[LW1 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The second status entry of the block belongs to LW2 and also starts at 0.
            INI.WriteLine("[LW2 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The LW8 status ends the eight status values; the date and the RAM value follow.
            INI.WriteLine("[LW8 SpeicherStatus 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // SpeicherDatum starts empty. It is the ninth entry of the block, right after the
            // eight status values.
            INI.WriteLine("[SpeicherDatum 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Freier RAM is the tenth entry of the block and starts at 0, like the status values.
            INI.WriteLine("[freier RAM 1]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // Three placeholders end each block. They are what holds every block at 13 entries.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The second of the three closing placeholders in block 1.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 2 repeats block 1 with the suffix 2. The blocks are written out one by one,
            // not in a loop, so a change to the block shape has to be made in all 31 copies to
            // keep their spacing equal.
            INI.WriteLine("[LW1 SpeicherStatus 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2 SpeicherStatus 2]]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // From LW3 on in this block, the name has two spaces between the LW number and
            // SpeicherStatus, while block 1 uses one. A match against these names has to keep the
            // spacing exactly as written here.
            INI.WriteLine("[LW3  SpeicherStatus 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 2]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 3 starts 78 lines (2 × 39) below block 1.
            INI.WriteLine("[LW1  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 3]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 4 starts 117 lines below block 1. Status values, date and RAM value start the
            // same way as in the blocks before.
            INI.WriteLine("[LW1  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 4]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 5 starts 156 lines (4 × 39) below block 1.
            INI.WriteLine("[LW1  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 5]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 6]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 7 starts 234 lines (6 × 39) below block 1.
            INI.WriteLine("[LW1  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 7]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 8]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 9]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 10 starts 351 lines (9 × 39) below block 1.
            INI.WriteLine("[LW1  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 10]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 11]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 12 starts 429 lines (11 × 39) below block 1. Only the numeric suffix of each
            // name differs from block 1.
            INI.WriteLine("[LW1  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 12]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 13]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 14]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 15]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 16 starts 585 lines (15 × 39) below block 1, about halfway through the 31
            // blocks.
            INI.WriteLine("[LW1  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 16]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 17]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 18]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 19]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 20]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 21 starts 780 lines (20 × 39) below block 1.
            INI.WriteLine("[LW1  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 21]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 22]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 23]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 24]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 25]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 26 starts 975 lines (25 × 39) below block 1.
            INI.WriteLine("[LW1  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 26]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 27]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 28]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 29]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW1  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 30]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 31, the last, starts 1170 lines (30 × 39) below block 1. The 31 blocks
            // together take 1209 lines.
            INI.WriteLine("[LW1  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW2  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW3  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW4  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW5  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW6  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW7  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[LW8  SpeicherStatus 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SpeicherDatum 31]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[freier RAM 31]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The three placeholders that close block 31 lead straight into the display settings;
            // no extra spacer follows.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The display count is 10, written as text like every number in the file.
            INI.WriteLine("[Anzahl anzuzeigende Datensätze]");// 1
            INI.WriteLine("\"10\"");// 2
            INI.WriteLine("");// 0
            // The eight Erweiterte Datensätze entries copy the LW defaults: C: for LW1 and --- for
            // LW2 to LW8. They are separate literals, so a change to the LW defaults above does
            // not carry over to them.
            INI.WriteLine("[Erweiterte Datensätze für LW1]");// 1
            INI.WriteLine("\"C:\"");// 2
            INI.WriteLine("");// 0
            // LW2 to LW8 in this list start as ---, matching the LW list.
            INI.WriteLine("[Erweiterte Datensätze für LW2]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Erweiterte Datensätze für LW3]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Erweiterte Datensätze für LW4]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Erweiterte Datensätze für LW5]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Erweiterte Datensätze für LW6]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Erweiterte Datensätze für LW7]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // The LW8 entry closes the extended list.
            INI.WriteLine("[Erweiterte Datensätze für LW8]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // Three placeholders separate the extended settings from the alarm counters.
            INI.WriteLine("[]");// 1
            // The three placeholders are entries 499 to 501. The alarm counters begin with entry
            // 502.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Four alarm kinds, network, disk, RAM and temperature, each get three entries in the
            // same order. These are the last alarm date, written empty; the current alarm number,
            // 0; and the maximum alarms per day, 3. A fresh file therefore has no alarm date and a
            // count of zero for each kind.
            INI.WriteLine("[Letztes NetzwerkAlarmDatum]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Aktuelle Netzwerkalarm-Nr]");// 1
            // The current number is written as the digit 0 while the date above it is empty, so
            // the two kinds of value start in different forms.
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The daily maximum is 3 for all four kinds. Each kind has its own entry, so one can
            // be changed without touching the others.
            INI.WriteLine("[Max. Netzwerkalarme pro Tag]");// 1
            INI.WriteLine("\"3\"");// 2
            INI.WriteLine("");// 0
            // The disk alarm entries follow the network ones in the same date, number, maximum
            // order.
            INI.WriteLine("[Letztes FestplattenAlarmDatum]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Aktuelle Festplattenalarm-Nr]");// 1
            // The current disk alarm number is entry 506.
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max. Festplattenalarme pro Tag]");// 1
            INI.WriteLine("\"3\"");// 2
            INI.WriteLine("");// 0
            // The RAM alarm entries use the same three-entry pattern; their names spell RAM with a
            // hyphen before Alarm.
            INI.WriteLine("[Letztes RAM-AlarmDatum]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Aktuelle RAM-Alarm-Nr]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max. RAM-Alarme pro Tag]");// 1
            INI.WriteLine("\"3\"");// 2
            INI.WriteLine("");// 0
            // The temperature alarm entries close the four kinds, again as date, number and
            // maximum.
            INI.WriteLine("[Letztes TemperaturAlarmDatum]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Aktuelle Temperaturalarm-Nr]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max. Temperaturalarme pro Tag]");// 1
            INI.WriteLine("\"3\"");// 2
            INI.WriteLine("");// 0
            // A run of 18 placeholders separates the alarm counters from the temperature settings.
            INI.WriteLine("[]");// 1
            // The 18 placeholders are entries 514 to 531. Pfad zu Recorder.Exe follows as entry
            // 532.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The path to Recorder.Exe is --- and the maximum number of stored temperature
            // readings is 50.
            INI.WriteLine("[Pfad zu Recorder.Exe]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // The 50 for stored temperature readings is a separate entry from Protokolllänge
            // further down, which is also 50.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Max. Anzahl Temperaturmessdaten]");// 1
            INI.WriteLine("\"50\"");// 2
            INI.WriteLine("");// 0
            // Temperature monitoring is switched off (N) in a fresh file.
            INI.WriteLine("[Temperaturüberwachung JN]");// 1
            // Temperaturüberwachung JN is entry 535. With N here, a fresh file still carries all
            // four thresholds below, though the switch is off.
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The warning thresholds for sensors 1 to 4 are all 35. The four sensors are numbered
            // the same way in the 31 temperature blocks and in the current readings further down.
            INI.WriteLine("[Temperatur-Warnschwelle Sensor 1]");// 1
            INI.WriteLine("\"35\"");// 2
            INI.WriteLine("");// 0
            // Sensor 2 has the same threshold, 35, as sensor 1.
            INI.WriteLine("[Temperatur-Warnschwelle Sensor 2]");// 1
            INI.WriteLine("\"35\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Temperatur-Warnschwelle Sensor 3]");// 1
            // The sensor 3 threshold is entry 539.
            INI.WriteLine("\"35\"");// 2
            INI.WriteLine("");// 0
            // The sensor 4 threshold ends the four thresholds; one placeholder follows.
            INI.WriteLine("[Temperatur-Warnschwelle Sensor 4]");// 1
            INI.WriteLine("\"35\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // Entry 541 separates the thresholds from the running figures.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The running temperature figures start at zero or empty: a last maximum of 0 with no
            // time, 0 daily measuring intervals and a daily mean of 0.
            INI.WriteLine("[Letzte maximale Temperatur]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The time of the last maximum is written empty, while the maximum itself is 0.
            INI.WriteLine("[Zeitpunkt von letzter maximaler Temperatur]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The count of daily measuring intervals starts at 0.
            INI.WriteLine("[Anzahl Tages-Messintervalle]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The daily mean starts at 0 and is the last running figure before the spacer run.
            INI.WriteLine("[Tages-Temperaturmittelwert]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // A run of 17 placeholders separates the running figures from the temperature blocks.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // First of 31 temperature blocks: Sensor 1 to Sensor 4 Temperatur n, Datum Temperatur
            // n and three placeholders, 8 entries or 24 lines per block. Block n starts 24 × (n −
            // 1) lines after block 1, so block 31 starts 720 lines later. Unlike the storage
            // blocks, all readings start empty rather than at 0.
            INI.WriteLine("[Sensor 1 Temperatur 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The second sensor reading of block 1, empty like the first.
            INI.WriteLine("[Sensor 2 Temperatur 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The date of each block is its fifth entry, after the four sensor readings.
            INI.WriteLine("[Datum Temperatur 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Three placeholders close each temperature block and hold it at 8 entries.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The last of the three closing placeholders in block 1.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Block 2 has the same shape with the suffix 2. Like the storage blocks, the
            // temperature blocks are written out by hand, 31 times.
            INI.WriteLine("[Sensor 1 Temperatur 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Temperature block 10 starts 216 lines (9 × 24) below block 1.
            INI.WriteLine("[Sensor 1 Temperatur 10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Temperature block 21 starts 480 lines (20 × 24) below block 1.
            INI.WriteLine("[Sensor 1 Temperatur 21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 1 Temperatur 30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Temperature block 31, the last, starts 720 lines (30 × 24) below block 1. The 31
            // blocks together take 744 lines.
            INI.WriteLine("[Sensor 1 Temperatur 31]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 2 Temperatur 31]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 3 Temperatur 31]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Sensor 4 Temperatur 31]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum Temperatur 31]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The three placeholders of block 31 close the temperature blocks before the router
            // entries.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Ten router groups follow. Each has an Offline JN entry set to ---, an Offline_Mail
            // JN entry set to N and one placeholder: 3 entries or 9 lines. Router n therefore
            // starts 9 × (n − 1) lines after router 1; router 10 starts 81 lines later.
            INI.WriteLine("[Router1 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // The mail switch uses an underscore in its name, Offline_Mail, while the status part
            // uses a space; both names end in JN.
            INI.WriteLine("[Router1 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Router 2 repeats router 1 with the number 2 directly after the word Router, without
            // a space.
            INI.WriteLine("[Router2 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            // Router 2's mail switch, N like every router mail switch.
            INI.WriteLine("[Router2 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router3 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router3 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router4 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router4 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router5 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router5 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router6 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router6 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router7 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router7 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router8 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router8 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router9 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router9 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Router 10 is the last group. Its placeholder is followed by one extra placeholder
            // before the Routercheck settings.
            INI.WriteLine("[Router10 Offline JN]");// 1
            INI.WriteLine("\"---\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Router10 Offline_Mail JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The extra placeholder after router 10.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Routercheck notification uses 1 and 0, not J and N: the window is on (1) and the
            // mail is off (0).
            INI.WriteLine("[Routercheck Benachrichtigungsfenster]");// 1
            INI.WriteLine("\"1\"");// 2
            INI.WriteLine("");// 0
            // The mail notification is 0, the counterpart of the window's 1.
            INI.WriteLine("[Routercheck Benachrichtigungsmail]");// 1
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The mail address holds the word IT-Betreuer, a text placeholder and not a mail
            // address.
            INI.WriteLine("[Routercheck Mailadresse]");// 1
            INI.WriteLine("\"IT-Betreuer\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // Entry 849 separates the notification settings from the address ranges.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Seven numbered address ranges follow, each a Start and an Ende value. The first
            // spans 1 to 150. From 200 on, each Ende is nine above its Start: 200 to 209, 210 to
            // 219 and so on up to 240 to 249. The last pair is 250 to 254.
            INI.WriteLine("[IP-Bereich1 Start]");// 1
            INI.WriteLine("\"1\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich1 Ende]");// 1
            // The first range holds 150 values, 1 to 150, against ten each for ranges 2 to 6 and
            // five for range 7.
            INI.WriteLine("\"150\"");// 2
            INI.WriteLine("");// 0
            // The second range begins at 200. The values 151 to 199 lie in no range.
            INI.WriteLine("[IP-Bereich2 Start]");// 1
            INI.WriteLine("\"200\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich2 Ende]");// 1
            // Range 2 covers 200 to 209, ten values.
            INI.WriteLine("\"209\"");// 2
            INI.WriteLine("");// 0
            // The third range, 210 to 219, starts one above the end of the second.
            INI.WriteLine("[IP-Bereich3 Start]");// 1
            INI.WriteLine("\"210\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich3 Ende]");// 1
            INI.WriteLine("\"219\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich4 Start]");// 1
            INI.WriteLine("\"220\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich4 Ende]");// 1
            // Range 4 covers 220 to 229.
            INI.WriteLine("\"229\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich5 Start]");// 1
            INI.WriteLine("\"230\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich5 Ende]");// 1
            INI.WriteLine("\"239\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich6 Start]");// 1
            INI.WriteLine("\"240\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich6 Ende]");// 1
            // Range 6 covers 240 to 249.
            INI.WriteLine("\"249\"");// 2
            INI.WriteLine("");// 0
            // The seventh Start is 250 and the value after it is 254, which closes the ranges.
            // From 200 on, each Start is one above the previous Ende, so the pairs leave no gap.
            INI.WriteLine("[IP-Bereich7 Start]");// 1
            INI.WriteLine("\"250\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Bereich7 Ende]");// 1
            INI.WriteLine("\"254\"");// 2
            INI.WriteLine("");// 0
            // Two placeholders separate the ranges from the current status values.
            INI.WriteLine("[]");// 1
            // The two placeholders are entries 864 and 865.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Current status values follow. Netzwerkstatus is written empty, free space for LWC is
            // 0 (the comment beside it gives the unit as GByte), and the four current sensor
            // temperatures are empty.
            INI.WriteLine("[Netzwerkstatus]");// 1
            INI.WriteLine("\"\"");
            INI.WriteLine("");// 0
            // The only entry in the file whose unit is stated, in the trailing comment: GByte.
            INI.WriteLine("[Freier Speicher LWC]");// 1 in GByte
            INI.WriteLine("\"0\"");// 2
            INI.WriteLine("");// 0
            // The current reading for sensor 1 starts empty, like every temperature reading in the
            // file.
            INI.WriteLine("[Temperatur an Sensor 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Temperatur an Sensor 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Temperatur an Sensor 3]");// 1
            // The sensor 3 reading is entry 870.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The sensor 4 reading ends the current values.
            INI.WriteLine("[Temperatur an Sensor 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // A run of 28 placeholders separates the current readings from the mail levels.
            INI.WriteLine("[]");// 1
            // The 28 placeholders are entries 872 to 899. MailStufeTempAlarm follows as entry 900.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Seven MailStufe entries, all starting as Normal. There is one for the temperature
            // alarm, one each for /n, /hds, /t and /all, one for TestMail and one for
            // RechnerNeustart.
            INI.WriteLine("[MailStufeTempAlarm]");// 1
            INI.WriteLine("\"Normal\"");// 2
            INI.WriteLine("");// 0
            // The four entries named with a slash, /n, /hds, /t and /all, each keep their slash as
            // part of the name.
            INI.WriteLine("[MailStufe /n]");// 1
            INI.WriteLine("\"Normal\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MailStufe /hds]");// 1
            INI.WriteLine("\"Normal\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MailStufe /t]");// 1
            INI.WriteLine("\"Normal\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MailStufe /all]");// 1
            // MailStufe /all is entry 904.
            INI.WriteLine("\"Normal\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MailStufe TestMail]");// 1
            INI.WriteLine("\"Normal\"");// 2
            INI.WriteLine("");// 0
            // The RechnerNeustart level is the last of the seven, also Normal.
            INI.WriteLine("[MailStufe RechnerNeustart]");// 1
            INI.WriteLine("\"Normal\"");// 2
            INI.WriteLine("");// 0
            // A run of 16 placeholders comes before the error texts.
            INI.WriteLine("[]");// 1
            // The 16 placeholders are entries 907 to 922.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // One FehlerText entry per check target, in the same order as the addresses above,
            // each written empty.
            INI.WriteLine("[FehlerText Server]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The DNS1 error text follows the server's, matching the target order.
            INI.WriteLine("[FehlerText DNS1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[FehlerText DNS2]");// 1
            // FehlerText DNS2 is entry 925.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[FehlerText Gateway]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[FehlerText Extern1]");// 1
            // FehlerText Extern1 is entry 927.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The Extern2 error text is the last of the six.
            INI.WriteLine("[FehlerText Extern2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Four placeholders separate the error texts from the numbered OK groups.
            INI.WriteLine("[]");// 1
            // The four placeholders are entries 929 to 932.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // First of seven numbered groups: OK values for the six targets with suffix 1, a Datum
            // und Zeit with suffix 1 and three placeholders. That is 10 entries or 30 lines per
            // group, so group n starts 30 × (n − 1) lines after group 1; group 7 starts 180 lines
            // later. Every value starts as ?, unlike the J of the current flags above.
            INI.WriteLine("[ServerOK1]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK1]");// 1
            // Within each group the targets run Server, DNS1, DNS2, Gateway, Extern1, Extern2, the
            // same order as the FehlerText entries.
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK1]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK1]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1OK1]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            // The sixth OK value, for Extern2, ends the target list of the group.
            INI.WriteLine("[Extern2OK1]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            // The time of the group is its seventh entry, after the six OK values.
            INI.WriteLine("[Datum und Zeit 1]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The closing placeholders of group 1 are entries 940 to 942.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Group 2 has the same shape with the suffix 2.
            INI.WriteLine("[ServerOK2]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK2]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK2]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK2]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1OK2]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern2OK2]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum und Zeit 2]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Group 3 starts 60 lines (2 × 30) below group 1.
            INI.WriteLine("[ServerOK3]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK3]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK3]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK3]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1OK3]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern2OK3]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum und Zeit 3]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Group 4 starts 90 lines below group 1.
            INI.WriteLine("[ServerOK4]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK4]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK4]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK4]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1OK4]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern2OK4]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum und Zeit 4]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[ServerOK5]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK5]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK5]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK5]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1OK5]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern2OK5]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum und Zeit 5]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[ServerOK6]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK6]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK6]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK6]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1OK6]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern2OK6]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum und Zeit 6]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Group 7 is the last. Protokolllänge follows its Datum und Zeit directly, with no
            // placeholders between.
            INI.WriteLine("[ServerOK7]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS1OK7]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[DNS2OK7]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[GatewayOK7]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern1OK7]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Extern2OK7]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Datum und Zeit 7]");// 1
            INI.WriteLine("\"?\"");// 2
            INI.WriteLine("");// 0
            // Protokolllänge is 50, the same number as the maximum of stored temperature readings
            // but a separate entry.
            INI.WriteLine("[Protokolllänge]");// 1
            INI.WriteLine("\"50\"");// 2
            INI.WriteLine("");// 0
            // Four placeholders lead into the send switches.
            INI.WriteLine("[]");// 1
            // The four placeholders are entries 1001 to 1004.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[NetzwerkStatusMail versenden JN]");// 1
            INI.WriteLine("\"F\"");// 2
            INI.WriteLine("");// 0
            // Sending the network error log starts at N.
            INI.WriteLine("[Versende Netzwerkfehlerprotokoll JN]");// 1
            // Versende Netzwerkfehlerprotokoll JN is entry 1006. Its name begins with Versende,
            // while the switch before it ends in versenden JN.
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // WeiteresNeustartWarnmailJN is written without spaces and starts at J.
            INI.WriteLine("[WeiteresNeustartWarnmailJN]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The two placeholders are entries 1008 and 1009.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Two disk-related mail switches, both N.
            INI.WriteLine("[Versende Festplattenspeicherübersicht JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // The disk status mail switch starts at N.
            INI.WriteLine("[FestplattenStatusMail versenden JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The three placeholders are entries 1012 to 1014.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Two temperature mail switches, both N.
            INI.WriteLine("[Temperaturstatusmail versenden JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // The temperature overview switch is N; a differently worded entry for the same words
            // follows a few entries later.
            INI.WriteLine("[Temperaturübersicht versenden JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The three placeholders are entries 1017 to 1019.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Further send switches follow, all N: the network log, the disk overview, the
            // temperature overview, the Weitere IPs log and the RAM log. Some names pair the same
            // words in a different order from entries above, such as Versende Temperaturübersicht
            // JN and Temperaturübersicht versenden JN. Each of those is its own entry.
            INI.WriteLine("[Netzwerkprotokoll versenden JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Festplattenspeicherübersicht versenden JN]");// 1
            // Festplattenspeicherübersicht versenden JN is entry 1021.
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Versende Temperaturübersicht JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // The Weitere IPs log switch starts at N; its value line has no trailing marker but is
            // still the second line of its entry.
            INI.WriteLine("[Versende Weitere IPs-Log JN]");// 1
            INI.WriteLine("\"N\"");
            INI.WriteLine("");// 0
            // The RAM log switch is the last N in this run.
            INI.WriteLine("[Versende RAMLog JN]");// 1
            INI.WriteLine("\"N\"");
            INI.WriteLine("");// 0
            // The report mode defaults to the code nB, written exactly with that upper and lower
            // case.
            INI.WriteLine("[nur Bericht oder Test und Bericht]");// 1
            // nur Bericht oder Test und Bericht is entry 1025. Its value is two characters,
            // neither J nor N.
            INI.WriteLine("\"nB\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The two placeholders are entries 1026 and 1027.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The Weitere IPs-Check status mail starts at N.
            INI.WriteLine("[Weitere IPs-Check StatusMail versenden JN]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // The matching log file switch is written empty, with neither J nor N.
            INI.WriteLine("[Versende Weitere IPs-Check-Logfile JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Three mail sender groups follow. Each has Absender, Mailserver, SMTP_AuthJN,
            // SMTP_User and SMTP_KW, then two placeholders: 7 entries or 21 lines. Group 2
            // therefore starts 21 lines after group 1 and group 3 starts 42 lines after it. All
            // values start empty.
            INI.WriteLine("[Absender 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The mail server for group 1 is written empty.
            INI.WriteLine("[Mailserver 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // SMTP_AuthJN is written empty, not N, although its name ends in JN.
            INI.WriteLine("[SMTP_AuthJN 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SMTP_User 1]");// 1
            // SMTP_User 1 is written as a plain empty literal with no EncryptString call, like
            // every value in the sender groups.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // SMTP_KW completes the five named entries of group 1; two placeholders follow.
            INI.WriteLine("[SMTP_KW 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The two placeholders of group 1 are entries 1039 and 1040.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Sender group 2, same shape with the suffix 2.
            INI.WriteLine("[Absender 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mailserver 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SMTP_AuthJN 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SMTP_User 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SMTP_KW 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Sender group 3, the last, 42 lines below group 1.
            INI.WriteLine("[Absender 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mailserver 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SMTP_AuthJN 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SMTP_User 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SMTP_KW 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Three Empfänger entries follow, all empty, then two placeholders.
            INI.WriteLine("[Empfänger 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Empfänger 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Empfänger 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The two placeholders are entries 1058 and 1059.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Quick-Absender and three Quick-Empfänger entries, all empty, form a second set of
            // sender and recipients, separate from the numbered ones.
            INI.WriteLine("[Quick-Absender]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The Quick recipients are numbered 1 to 3 directly after the word, without a space.
            INI.WriteLine("[Quick-Empfänger1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Quick-Empfänger2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Quick-Empfänger3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The three placeholders are entries 1064 to 1066.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Ten device groups follow. Each has a monitor switch, the IP, two check switches,
            // three mail switches, a Gerät entry and two placeholders: 10 entries or 30 lines.
            // Device n therefore starts 30 × (n − 1) lines after device 1; device 10 starts 270
            // lines later. All values start empty, not N.
            INI.WriteLine("[Überwache IP1 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The address for device 1 is written empty.
            INI.WriteLine("[IP1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The two check switches, schnell and gründlich, use the same words as the TestSpeed
            // choices near the top.
            INI.WriteLine("[Check1 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check1 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The three mail switches, immer, Fehler and nie, are separate JN entries, not one
            // value with three options.
            INI.WriteLine("[Mail1 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The Fehler mail switch for device 1 is empty.
            INI.WriteLine("[Mail1 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The nie mail switch closes the three mail switches.
            INI.WriteLine("[Mail1 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The Gerät entry is the eighth of the group and is followed by two placeholders.
            INI.WriteLine("[Gerät 1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The two placeholders of device 1 are entries 1075 and 1076.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Device group 2, same shape with the number 2.
            INI.WriteLine("[Überwache IP2 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check2 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check2 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail2 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail2 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail2 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Überwache IP3 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check3 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check3 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail3 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail3 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail3 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Überwache IP4 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check4 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check4 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail4 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail4 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail4 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Überwache IP5 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check5 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check5 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail5 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail5 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail5 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Überwache IP6 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check6 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check6 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail6 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail6 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail6 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Überwache IP7 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check7 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check7 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail7 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail7 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail7 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Überwache IP8 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check8 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check8 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail8 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail8 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail8 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Überwache IP9 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check9 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check9 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail9 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail9 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail9 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Device 10 ends after a single placeholder, and the RouterTests switch follows
            // directly.
            INI.WriteLine("[Überwache IP10 JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check10 schnell JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Check10 gründlich JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail10 immer JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail10 Fehler JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Mail10 nie JN]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Gerät 10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // Device 10's only placeholder is entry 1165.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Showing the router test results is on (J).
            INI.WriteLine("[Ergebnisse der RouterTests anzeigen JN]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            // RDPAdr, RDPGer, CopPort and httpsJN for the numbers 1 to 10 take 4 entries or 12
            // lines per number. Number n therefore starts 12 × (n − 1) lines after number 1.
            // httpsJN starts at N; the other three start empty.
            INI.WriteLine("[RDPAdr1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // RDPGer1, written empty.
            INI.WriteLine("[RDPGer1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // CopPort1, written empty.
            INI.WriteLine("[CopPort1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // httpsJN1 starts at N, the only non-empty value in each of these groups.
            INI.WriteLine("[httpsJN1]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN2]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN3]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN4]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN5]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN6]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN7]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN8]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[httpsJN9]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // httpsJN10 is the last httpsJN entry; from number 11 on there is none.
            INI.WriteLine("[httpsJN10]");// 1
            INI.WriteLine("\"N\"");// 2
            INI.WriteLine("");// 0
            // From number 11 to 20, the fourth entry is a placeholder instead of httpsJN. These
            // groups keep the same 12-line spacing, so number 11 starts 120 lines after number 1.
            INI.WriteLine("[RDPAdr11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The placeholder that takes the place of httpsJN for number 11.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPAdr19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Number 20 is the last group; six placeholders follow before the EVVERIO entries.
            INI.WriteLine("[RDPAdr20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[RDPGer20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[CopPort20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The six placeholders after RDP number 20.
            INI.WriteLine("[]");// 1
            // The six placeholders are entries 1247 to 1252.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Seven EVVERIO entries follow: QuellPfad, nur_WSCHULE, Gesamt, ArchivPfad,
            // Archiv_PWTyp, Archiv_User and Archiv_PW, all written empty.
            INI.WriteLine("[EVVERIO_QuellPfad]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // EVVERIO_nur_WSCHULE, written empty.
            INI.WriteLine("[EVVERIO_nur_WSCHULE]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[EVVERIO_Gesamt]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[EVVERIO_ArchivPfad]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[EVVERIO_Archiv_PWTyp]");// 1
            // EVVERIO_Archiv_PWTyp is entry 1257.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[EVVERIO_Archiv_User]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[EVVERIO_Archiv_PW]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The update address is the only web address among the defaults. It is a fixed
            // literal, so a change here affects only files generated after the change.
            INI.WriteLine("[Update-Web-Adresse]");// 1
            INI.WriteLine("\"http://updates.example/download/Update.zip\"");// 2
            INI.WriteLine("");// 0
            // Six placeholders come before the printer groups.
            INI.WriteLine("[]");// 1
            // The six placeholders are entries 1261 to 1266.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Twenty printer groups follow, each an IP, a Modell/Standort entry and three
            // placeholders: 5 entries or 15 lines. Printer n therefore starts 15 × (n − 1) lines
            // after printer 1; printer 20 starts 285 lines later. All values start empty.
            INI.WriteLine("[IP Drucker1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The name of this entry contains a slash, Modell/Standort, which is part of the name.
            INI.WriteLine("[Modell/Standort Drucker1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            // The three placeholders of printer 1 are entries 1269 to 1271.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Printer 2's Modell/Standort entry.
            INI.WriteLine("[Modell/Standort Drucker2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP Drucker19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Printer 20 is the last; its three placeholders lead straight into the PC groups.
            INI.WriteLine("[IP Drucker20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Modell/Standort Drucker20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Thirty PC groups follow, each 5 entries or 15 lines. PC n therefore starts 15 × (n −
            // 1) lines after PC 1; PC 30 starts 435 lines later. PCs 1 to 10 have Name/Standort,
            // IP and MAC, followed by two placeholders.
            INI.WriteLine("[Name/Standort PC1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The IP of PC 1, written empty.
            INI.WriteLine("[IP PC1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Only PCs 1 to 10 get a MAC entry.
            INI.WriteLine("[MAC PC1]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The two placeholders of PC 1 are entries 1370 and 1371.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // PC 2, same shape with the number 2.
            INI.WriteLine("[Name/Standort PC2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC2]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC3]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC4]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC5]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC6]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC7]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC8]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC9]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MAC PC10]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // From PC 11 on there is no MAC entry. A third placeholder takes its place, so the
            // spacing stays at 15 lines.
            INI.WriteLine("[Name/Standort PC11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC11]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The first of three placeholders for PC 11, where PCs 1 to 10 have MAC.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC12]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC13]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC14]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC15]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC16]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC17]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC18]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC19]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC20]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC21]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC22]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC23]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC24]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC25]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC26]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC27]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC28]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Name/Standort PC29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC29]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // PC 30 is the last group.
            INI.WriteLine("[Name/Standort PC30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP PC30]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // A run of 15 placeholders follows the PC groups.
            INI.WriteLine("[]");// 1
            // The 15 placeholders are entries 1517 to 1531.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SD-IP-Bereich]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The user name defaults to Administrator.
            INI.WriteLine("[SD-UserName]");// 1
            INI.WriteLine("\"Administrator\"");// 2
            INI.WriteLine("");// 0
            // The password next to the user name is written empty.
            INI.WriteLine("[SD-UserPW]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // IP-Okt1 to IP-Okt3 hold 192, 168 and 100, the same parts as the scanner octets near
            // the top. They are stored as separate entries, so the two sets can differ.
            INI.WriteLine("[IP-Okt1]");// 1
            INI.WriteLine("\"192\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt2]");// 1
            // IP-Okt2 is entry 1536.
            INI.WriteLine("\"168\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt3]");// 1
            INI.WriteLine("\"100\"");// 2
            INI.WriteLine("");// 0
            // StartAdr and EndAdr are empty here, unlike the scanner start and end near the top,
            // which are 1 and 255.
            INI.WriteLine("[StartAdr]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // EndAdr, empty like StartAdr.
            INI.WriteLine("[EndAdr]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // Ping-Timeout here is 100, a tenth of the default timeout for pings near the top
            // (1000); the two are separate entries.
            INI.WriteLine("[Ping-Timeout]");// 1
            INI.WriteLine("\"100\"");// 2
            INI.WriteLine("");// 0
            // Wh is written as 1.
            INI.WriteLine("[Wh]");// 1
            INI.WriteLine("\"1\"");// 2
            INI.WriteLine("");// 0
            // Pause is 30.
            INI.WriteLine("[Pause]");// 1
            INI.WriteLine("\"30\"");// 2
            INI.WriteLine("");// 0
            // MailJN is J, while the general MAIL J/N switch near the top starts at N.
            INI.WriteLine("[MailJN]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            // The three check times are --:--, five characters in the shape of an hour:minute time
            // but without digits.
            INI.WriteLine("[1. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            // The second check time, also --:--.
            INI.WriteLine("[2. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[3. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            // Each of the three times has a matching choice, c or s as the trailing comment says,
            // and all three start as c. The nth choice sits three entries after the nth time.
            INI.WriteLine("[1. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[2. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            // The second choice is entry 1548.
            INI.WriteLine("");// 0
            // The third choice, c, ends the named entries of the group.
            INI.WriteLine("[3. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            // Seven placeholders close the group.
            INI.WriteLine("[]");// 1
            // The seven placeholders are entries 1550 to 1556, which hold each group at 25
            // entries.
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0

            INI.WriteLine("[SD-IP-Bereich]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            // The user name of the second copy is again Administrator.
            INI.WriteLine("[SD-UserName]");// 1
            INI.WriteLine("\"Administrator\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SD-UserPW]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt1]");// 1
            INI.WriteLine("\"192\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt2]");// 1
            INI.WriteLine("\"168\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt3]");// 1
            INI.WriteLine("\"100\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[StartAdr]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[EndAdr]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Ping-Timeout]");// 1
            INI.WriteLine("\"100\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Wh]");// 1
            INI.WriteLine("\"1\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Pause]");// 1
            INI.WriteLine("\"30\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MailJN]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[1. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[2. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[3. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[1. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[2. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[3. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            // The placeholders of the second group are entries 1575 to 1581.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0

            INI.WriteLine("[SD-IP-Bereich]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SD-UserName]");// 1
            INI.WriteLine("\"Administrator\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[SD-UserPW]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt1]");// 1
            INI.WriteLine("\"192\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt2]");// 1
            INI.WriteLine("\"168\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[IP-Okt3]");// 1
            INI.WriteLine("\"100\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[StartAdr]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[EndAdr]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Ping-Timeout]");// 1
            INI.WriteLine("\"100\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Wh]");// 1
            INI.WriteLine("\"1\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[Pause]");// 1
            INI.WriteLine("\"30\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[MailJN]");// 1
            INI.WriteLine("\"J\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[1. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[2. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[3. CheckZeit]");// 1
            INI.WriteLine("\"--:--\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[1. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[2. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[3. Check/Shutdown]");// 1 - c(heck) or s(hutdown)
            INI.WriteLine("\"c\"");// 2
            INI.WriteLine("");// 0
            // The last seven placeholders are entries 1600 to 1606; entry 1606 is the last entry
            // in the file.
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0
            INI.WriteLine("[]");// 1
            INI.WriteLine("\"\"");// 2
            INI.WriteLine("");// 0




            // Close flushes the writer's buffer and releases the file. Until this call, text may
            // still sit in the buffer, so a reader that opens the file earlier can find it empty
            // or cut off.
            INI.Close();

        }   //ENDE der INI_Default_erzeugen-Methode
    }   // ENDE der Ini-Klasse

} // ENDE des Namespace
