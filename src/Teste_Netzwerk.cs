/*
 * Checks whether a server and its surrounding network can be reached by sending ICMP echo requests
 * through System.Net.NetworkInformation.Ping, and acts on the outcome. The many testeIP overloads
 * differ in how many rounds and pings they send, which timeouts they use, whether failures raise
 * pop-ups or log entries, and how they turn a failure count into a yes/no result. testeNetzwerk is
 * the main path. It reads the configuration as a string array through Ini, shifts the stored
 * result history, pings each configured address, writes results and a timestamp back, and then
 * sends status mails and a restart warning through Info, depending on the test mode. Helper
 * methods convert masked addresses and MAC strings, send Wake-on-LAN broadcasts, start a
 * continuous-ping batch file and block the thread with a busy-wait Pause.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;


namespace ServerUeberwachungLight
{
    /// <summary>
    /// Has no instance fields. Every method creates its own Ping, Ini and Info objects, so calls
    /// affect each other only through the configuration and log files they write.
    /// </summary>
    class Teste_Netzwerk
    {
        #region TestePingAdressen ---------------------------------------------------------------------------------

        //Ping-Test zum Stammdaten-Server
        public bool testeIP(string IP, ref int Error, int MaxPingAnzahl)
        {
            // Sends MaxPingAnzahl pings with a 120 ms timeout and reports each one, so the result
            // reflects only the last reply. For example, the replies Success, Timeout, Success
            // return true while Error grows by 1. Each failed reply shows a pop-up through Info
            // and adds one to the caller's Error, which is not reset here. An exception ends the
            // loop, shows a message box and returns what the last completed ping gave. A
            // MaxPingAnzahl of zero or less returns false without pinging.
            bool erfolg = false;
            PopUp PopUp_jetzt;
            Info infoanzeige = new Info();
            Ping pingtest = new Ping();
            int maxTimeout = 120;
            try
            {
                for (int intMinPingZaehler = 0; intMinPingZaehler < MaxPingAnzahl; intMinPingZaehler++)
                {
                    PingReply antwort;
                    antwort = pingtest.Send(IP, maxTimeout);
                    if ((antwort.Status == IPStatus.Success))
                    {
                        erfolg = true;
                    }
                    else
                    {
                        PopUp_jetzt = new PopUp();
                        infoanzeige.PopUp_anzeigen(PopUp_jetzt, antwort.Status.ToString() + " bei IP " + IP, 2);
                        erfolg = false;
                        Error = Error + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return erfolg;
        }

        /// <summary>
        /// Same loop as the pop-up variant, but each failed ping opens a modal message box. The
        /// loop therefore waits for the user to close it before it sends the next ping. The return
        /// value again comes from the last ping alone, and Error rises once per failed ping.
        /// </summary>
        public bool testeIP_SOS(string IP, ref int Error, int MaxPingAnzahl)
        {
            bool erfolg = false;
            Ping pingtest = new Ping();
            int maxTimeout = 120;
            try
            {
                for (int intMinPingZaehler = 0; intMinPingZaehler < MaxPingAnzahl; intMinPingZaehler++)
                {
                    PingReply antwort;
                    antwort = pingtest.Send(IP, maxTimeout);
                    if ((antwort.Status == IPStatus.Success))
                    {
                        erfolg = true;
                    }
                    else
                    {
                        MessageBox.Show(antwort.Status.ToString() + " bei IP " + IP, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                        erfolg = false;
                        Error = Error + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return erfolg;
        }



        //Ping-Test zum Stammdaten-Server
        public bool testeIP(string IP, ref int Error)
        {
            // Sends a fixed four pings at 120 ms. Error counts the failed ones, and the result is
            // the status of the fourth ping. Any exception is swallowed silently, leaving the
            // result of the last ping that completed, or false if none did.
            bool erfolg = false;
            Ping pingtest = new Ping();
            int maxTimeout = 120;
            try
            {
                for (int intMinPingZaehler = 0; intMinPingZaehler < 4; intMinPingZaehler++)
                {
                    PingReply antwort;
                    antwort = pingtest.Send(IP, maxTimeout);
                    if ((antwort.Status == IPStatus.Success))
                    {
                        erfolg = true;
                    }
                    else
                    {
                        erfolg = false;
                        Error = Error + 1;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return erfolg;
        }

        ///Ping-Test zum Stammdaten-Server einfach
        public bool testeIP(string IP)
        {
            // Sends four pings at 120 ms without counting or reporting. NetzOK uses this overload,
            // so a host that answers the fourth ping counts as reachable even if the first three
            // failed.
            bool erfolg = false;
            Ping pingtest = new Ping();
            int maxTimeout = 120;
            try
            {
                for (int intMinPingZaehler = 0; intMinPingZaehler < 4; intMinPingZaehler++)
                {
                    PingReply antwort;
                    antwort = pingtest.Send(IP, maxTimeout);
                    if ((antwort.Status == IPStatus.Success))
                    {
                        erfolg = true;
                    }
                    else
                    {
                        erfolg = false;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return erfolg;
        }


        ///Ping-Test zum Stammdaten-Server einfach
        public bool testeIP(string IP, int timeout)
        {
            // Works like the plain four-ping test, but the caller chooses the timeout in
            // milliseconds, which goes straight to Ping.Send.
            bool erfolg = false;
            Ping pingtest = new Ping();
            try
            {
                for (int intMinPingZaehler = 0; intMinPingZaehler < 4; intMinPingZaehler++)
                {
                    PingReply antwort;
                    antwort = pingtest.Send(IP, timeout);
                    if ((antwort.Status == IPStatus.Success))
                    {
                        erfolg = true;
                    }
                    else
                    {
                        erfolg = false;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return erfolg;
        }


        /// <summary>
        /// Takes an address in the fixed 15-character masked form, converts it with convert_IP and
        /// pings it four times at 120 ms. The conversion runs before the try block, so a too-short
        /// address throws to the caller from Substring instead of returning false.
        /// </summary>
        public bool teste_maskedIP(string IP)
        {
            bool erfolg = false;
            
            Ping pingtest = new Ping();
            int maxTimeout = 120;


            convert_IP(ref IP);

            try
            {
                for (int intMinPingZaehler = 0; intMinPingZaehler < 4; intMinPingZaehler++)
                {
                    PingReply antwort;
                    antwort = pingtest.Send(IP, maxTimeout);
                    if ((antwort.Status == IPStatus.Success))
                    {
                        erfolg = true;
                    }
                    else
                    {
                        erfolg = false;                        
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return erfolg;
        }



        ///Wandelt eine maskierte IP-Adresse der Form "000.000.000.000" in die Form "0.0.0.0" um. Der übergebene Wert wird direkt verändert.
        public void convert_IP(ref string IP)
        {
            string[] Oktett = new string[4];

            Oktett[0] = IP.Substring(0, 3);
            if (Oktett[0].Substring(0, 1) == "0") Oktett[0] = Oktett[0].Remove(0, 1);
            if (Oktett[0].Substring(0, 1) == "0") Oktett[0] = Oktett[0].Remove(0, 1);
            Oktett[1] = IP.Substring(4, 3);
            if (Oktett[1].Substring(0, 1) == "0") Oktett[1] = Oktett[1].Remove(0, 1);
            if (Oktett[1].Substring(0, 1) == "0") Oktett[1] = Oktett[1].Remove(0, 1);
            Oktett[2] = IP.Substring(8, 3);
            if (Oktett[2].Substring(0, 1) == "0") Oktett[2] = Oktett[2].Remove(0, 1);
            if (Oktett[2].Substring(0, 1) == "0") Oktett[2] = Oktett[2].Remove(0, 1);
            Oktett[3] = IP.Substring(12, 3);
            if (Oktett[3].Substring(0, 1) == "0") Oktett[3] = Oktett[3].Remove(0, 1);
            if (Oktett[3].Substring(0, 1) == "0") Oktett[3] = Oktett[3].Remove(0, 1);
            // The characters at positions 3, 7 and 11 are never read. The dots are rebuilt here,
            // so any separator in the input is accepted.
            IP = Oktett[0] + "." + Oktett[1] + "." + Oktett[2] + "." + Oktett[3];
        }

        //MAC-Adressen-Format "00:00:00:00:00:00" in Format "000000000000" umwandeln
        public void entferne_Doppelpunkte(ref string MAC)
        {
            // Removes exactly five colons, one per pass, each time the first one left, so
            // '00:11:22:33:44:55' becomes '001122334455'. With fewer than five colons, IndexOf
            // returns -1 and Remove throws. Colons after the fifth stay in place.
            string Doppelpunktsegment = ":";
            for (int doppelpunktzaehler = 0; doppelpunktzaehler < 5; doppelpunktzaehler++)
            {
                int intPos = MAC.IndexOf(Doppelpunktsegment);
                MAC = MAC.Remove(intPos, 1);
            }
            return;
        }

        /// <summary>
        /// Parses the MAC as consecutive two-character hex pairs, so it must come without
        /// separators, as entferne_Doppelpunkte produces; '001122334455' yields six bytes. An odd
        /// length drops the last character through integer division, and a non-hex pair makes
        /// Convert.ToByte throw a FormatException.
        /// </summary>
        public void Rechner_starten(string WOLMAC)
        {
            byte[] mac = new byte[WOLMAC.Length / 2];
            for (int i = 0; i < mac.Length; i++)
                mac[i] = Convert.ToByte(WOLMAC.Substring(i * 2, 2), 16);

            WakeOnLan(mac);
        }

        /// <summary>
        /// Builds the Wake-on-LAN magic packet: six bytes of 0xFF followed by the MAC repeated
        /// sixteen times, 6 + 16 × 6 = 102 bytes, which is the 17 × 6 array size. Only the first
        /// six bytes of mac are used, and fewer than six throw an IndexOutOfRangeException. The
        /// packet goes to the limited broadcast address on UDP port 40000. Connect only sets the
        /// default target for Send.
        /// </summary>
        static void WakeOnLan(byte[] mac)
        {
            UdpClient client = new UdpClient();
            client.Connect(IPAddress.Broadcast, 40000);
            byte[] packet = new byte[17 * 6];

            for (int i = 0; i < 6; i++)
                packet[i] = 0xFF;


            // The loop starts at i = 1, so the first MAC copy begins at offset 6, right after the
            // 0xFF header, and the last copy ends at offset 101.
            for (int i = 1; i <= 16; i++)
                for (int j = 0; j < 6; j++)
                    packet[i * 6 + j] = mac[j];

            client.Send(packet, packet.Length);
        }

        //Server mit einem Dauerping belegen
        public void DauerPing_maskedIP(string maskedIP) //mit maskierter IP-Adresse
        {
            // Starts AddOns\cmd\dauerping.bat from the program folder and passes the converted
            // address as its argument. Input made only of the mask's spaces and dots skips
            // everything. Any other value must fit convert_IP's 15-character layout. If the batch
            // file is missing, Info is asked to create it, and the method waits three seconds
            // before starting it.
            string arbeitsverzeichnis = Application.StartupPath;
            string dateiname = "dauerping.bat";
            string pfad1 = arbeitsverzeichnis + "\\AddOns\\cmd\\" + dateiname;
            if (maskedIP != "   .   .   .")
            {
                convert_IP(ref maskedIP);
                foreach (char zeichen in maskedIP)
                {
                    // This check runs on the converted string, so spaces left by convert_IP pass
                    // it. Letters or other signs make the method return before anything reaches
                    // the Process.Start argument.
                    if (!char.IsDigit(zeichen) && zeichen != '.' && zeichen != ' ') return;
                }
                string Parameter = maskedIP;
                string schreibMessage;
                if (File.Exists(pfad1))
                {
                    schreibMessage = " " + Parameter;
                    System.Diagnostics.Process.Start(pfad1, schreibMessage);
                    return;
                }
                Info _info = new Info();
                _info.erstelle_dauerpingBat();
                _info.Pause(3);
                string schreibMessage_neu = " " + Parameter;
                System.Diagnostics.Process.Start(pfad1, schreibMessage_neu);
            }
        }


        //Netzwerk OK
        public bool NetzOK()
        {
            // Runs NetDetect.vbs from the program folder and reads its output file Netzinfo.txt,
            // deleting that file first so an old copy is not parsed. Each value is taken from a
            // fixed line of that file, from column 22 to the end: zero-based entry 4 for IP_Maske,
            // 8 for Gateway, 9 for DNS1 and 6 for DNS2. Every non-empty address and the two
            // external targets from the settings are pinged with the four-ping overload, and any single failure
            // makes the result false.
            bool erfolg = true;
            int Error = 0;
            string arbeitsverzeichnis = Application.StartupPath;
            string dateiname = Application.StartupPath + "\\NetDetect.vbs";
            string pfad3 = Application.StartupPath + "\\Netzinfo.txt";
            string[] textzeilen = new string[100];
            Info infoanzeige = new Info();
            PopUp PopUp_jetzt = new PopUp();
            string IP_Maske = "";
            string Gateway = "";
            string DNS1 = "";
            string DNS2 = "";
            string IPadresse1 = "";
            string IPadresse2 = "";
            StreamReader SR1 = null;


            try
            {
                if (File.Exists(pfad3) == true)
                {
                    // The fixed three-second pause comes before the existence check below. If the
                    // file still exists after it, the whole test is skipped and true is returned.
                    File.Delete(pfad3);
                    Pause(3);
                }

                if (File.Exists(pfad3) == false)
                {
                    if (File.Exists(dateiname) == true)
                    {
                        System.Diagnostics.Process NetDetect = System.Diagnostics.Process.Start(dateiname);
                        if (NetDetect != null) NetDetect.WaitForExit();

                        // Fixed five-second wait before reading.
                        Pause(5);

                        //Netzinfo.txt einlesen
                        try
                        {
                            // textzeilen holds 100 lines. A longer file, a file with fewer than
                            // ten lines, or a line shorter than 22 characters throws into the
                            // catch, which closes the file and reports the network as not OK.
                            int z = 0;
                            SR1 = new StreamReader(pfad3);
                            while (SR1.Peek() != -1)
                            {
                                textzeilen[z] = SR1.ReadLine();
                                z++;
                            }
                            IP_Maske = textzeilen[4].Substring(22, textzeilen[4].Length - 22);
                            string IP_Maske_gekuerzt = IP_Maske;
                            if (IP_Maske_gekuerzt.Length > 15)
                            {
                                int leerzeichenPos = IP_Maske_gekuerzt.IndexOf(" ");
                                IP_Maske_gekuerzt = IP_Maske_gekuerzt.Remove(leerzeichenPos, IP_Maske_gekuerzt.Length - leerzeichenPos);
                            }
                            IP_Maske = IP_Maske_gekuerzt;
                            Gateway = textzeilen[8].Substring(22, textzeilen[8].Length - 22);
                            DNS1 = textzeilen[9].Substring(22, textzeilen[9].Length - 22);
                            DNS2 = textzeilen[6].Substring(22, textzeilen[6].Length - 22);
                            // The two external targets are the test addresses Extern1 and Extern2
                            // from the settings. They are set only when parsing gets this far.
                            string[] IniDaten = new string[6000];
                            new Ini().INI_einlesen(ref IniDaten);
                            IPadresse1 = IniDaten[115];
                            IPadresse2 = IniDaten[118];
                            SR1.Close();
                        }
                        catch
                        {
                            if (SR1 != null) SR1.Close();
                            return false;
                        };


                        // All results start as true, so an address that could not be read does not
                        // count as a failure.
                        bool ergebnis_IP_Maske = true;
                        bool ergebnis_Gateway = true;
                        bool ergebnis_DNS1 = true;
                        bool ergebnis_DNS2 = true;
                        bool ergebnis_IPadresse1 = true;
                        bool ergebnis_IPadresse2 = true;


                        #region PingTests

                        if (IP_Maske != "")
                            ergebnis_IP_Maske = testeIP(IP_Maske);

                        if (Gateway != "")
                            ergebnis_Gateway = testeIP(Gateway);

                        if (DNS1 != "")
                            ergebnis_DNS1 = testeIP(DNS1);

                        if (DNS2 != "")
                            ergebnis_DNS2 = testeIP(DNS2);

                        if (IPadresse1 != "")
                            ergebnis_IPadresse1 = testeIP(IPadresse1);

                        if (IPadresse2 != "")
                            ergebnis_IPadresse2 = testeIP(IPadresse2);

                        #endregion

                        if ((ergebnis_IP_Maske == false) || (ergebnis_Gateway == false) || (ergebnis_DNS1 == false) || (ergebnis_DNS2 == false) || (ergebnis_IPadresse1 == false) || (ergebnis_IPadresse2 == false))
                        {
                            erfolg = false;
                        }
                        else
                        {
                            erfolg = true;
                        }
                    }
                    else
                    {
                        // Without the script there is no address list, so the method reports false
                        // instead of testing nothing.
                        MessageBox.Show("Die Hilfsdatei 'NetDetect.vbs' kann nicht gefunden werden! Ohne \ndiese Datei müssen Sie die IP-Adressen manuell konfigurieren.", "Datei fehlt", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return erfolg;
        }

        /// <summary>
        /// Reads GetIsNetworkAvailable first and then blocks the thread for three seconds whatever
        /// the answer, so every call takes at least three seconds.
        /// </summary>
        public bool isNetworkUp()
        {
            bool IsUp = NetworkInterface.GetIsNetworkAvailable();
            Pause(3);
            if(IsUp == true) return true;
            return false;
        }

        ///Server wird mehrfach gepingt; schlägt ein Ping fehl, wird mit dem Fehler-Timeout erneut gepingt
        public bool testeIP(string IP, ref int Error, int AnzDurchgaenge, int iPause, int MaxPingAnzahl, int StartTimeout, int FehlerTimeout, int FehlerToleranzWert, ref string FehlerText)
        {
            // Runs AnzDurchgaenge rounds of MaxPingAnzahl pings with StartTimeout and pauses
            // iPause seconds after every round, including the last. A failed ping is retried at
            // once with FehlerTimeout. It still counts as a failure and sets the result to false
            // even if the retry succeeds, so only a later successful first ping can turn the
            // result back to true. FehlerText keeps the retry's status when the retry also fails,
            // otherwise the first ping's status. After a success it becomes 'OK'.
            bool erfolg = false;
            Ping pingtest = new Ping();
            bool Erstmeldung = false;

            try
            {
                for (int intDurchgang = 0; intDurchgang < AnzDurchgaenge; intDurchgang++)
                {                
                    for (int intMinPingZaehler = 0; intMinPingZaehler < MaxPingAnzahl; intMinPingZaehler++)
                    {
                        PingReply antwort;
                        antwort = pingtest.Send(IP, StartTimeout);
                        string stCurrentStatus = antwort.Status.ToString();
                        FehlerText = stCurrentStatus;
                        if (stCurrentStatus != "Success")
                        {
                            antwort = pingtest.Send(IP, FehlerTimeout);
                            stCurrentStatus = antwort.Status .ToString();
                            if (stCurrentStatus != "Success")
                            { 
                                FehlerText = stCurrentStatus; 
                            } //sonst ist FehlerText der Fehler beim ersten Ping (OK speichern wir nicht, weil irreführend)
                            // Erstmeldung limits the error log to one entry per call, naming the
                            // first failure. Later failures only raise Error.
                            Info infoanzeige = new Info();

                            //ab hier wird 'ne Logdatei angelegt:
                            if (Erstmeldung == false)
                            {
                                infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(FehlerText + " bei IP " + IP);
                            }
                            Erstmeldung = true;
                            //bis hierher wird 'ne Logdatei angelegt:

                            Error = Error + 1;
                            erfolg = false;
                        }
                        else
                        {
                            erfolg = true; //am Ende des Ping-Kommandos muss dann immer "Success" kommen, sonst ist der Server nicht erreichbar!
                            FehlerText = "OK";
                        }
                    }
                    Pause(iPause);
                }
            }
            catch (Exception ex)
            {
                //der Server ist nicht erreichbar, wird in deitem Szenario als Server-Ausfall verlangt!
                if (ex.Message.ToString() == "Während einer Pinganforderung ist eine Ausnahme aufgetreten.")
                {
                    // Only an exception whose message matches this exact text is handled.
                    // FehlerText takes the inner exception's message, one log entry is written if
                    // none was, and Error is set to the full planned count, for example 3 rounds ×
                    // 4 pings = 12, however many pings had already run. Any other exception is
                    // swallowed and the method returns the result of the last completed ping.
                    FehlerText = ex.InnerException.Message.ToString();
                    Info infoanzeige = new Info();
                    if (Erstmeldung == false)
                    {
                        infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(FehlerText + " bei IP " + IP);
                    }
                    Error = MaxPingAnzahl * AnzDurchgaenge;
                    erfolg = false;
                }
            }
            return erfolg;
        }

        ///Neuer Pingtest wo konstante Timeout, Maximalwert wird gebraucht
        public bool testeIP(string IP, ref int Error, int AnzDurchgaenge, int iPause, int MaxPingAnzahl, int Timeout, int FehlerToleranzWert, ref string FehlerText)
        {
            // Follows the same flow as the overload with start and error timeouts, but the retry
            // uses the same Timeout. In the handled exception case, FehlerText becomes a fixed
            // text instead of the inner message, and Error is set to MaxPingAnzahl ×
            // AnzDurchgaenge.
            bool erfolg = false;
            Ping pingtest = new Ping();
            bool Erstmeldung = false;

            try
            {
                for (int intDurchgang = 0; intDurchgang < AnzDurchgaenge; intDurchgang++)
                {
                    for (int intMinPingZaehler = 0; intMinPingZaehler < MaxPingAnzahl; intMinPingZaehler++)
                    {
                        PingReply antwort;
                        antwort = pingtest.Send(IP, Timeout);
                        string stCurrentStatus = antwort.Status.ToString();
                        FehlerText = stCurrentStatus;
                        if (stCurrentStatus != "Success")
                        {
                            antwort = pingtest.Send(IP, Timeout);
                            stCurrentStatus = antwort.Status.ToString();
                            if (stCurrentStatus != "Success")
                            {
                                FehlerText = stCurrentStatus;
                            } //sonst ist FehlerText der Fehler beim ersten Ping (OK speichern wir nicht, weil irreführend)
                            Info infoanzeige = new Info();

                            //ab hier wird 'ne Logdatei angelegt:
                            if (Erstmeldung == false)
                            {
                                infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(FehlerText + " bei IP " + IP);
                            }
                            Erstmeldung = true;
                            //bis hierher wird 'ne Logdatei angelegt:

                            Error = Error + 1;
                            erfolg = false;
                        }
                        else
                        {
                            erfolg = true; //am Ende des Ping-Kommandos muss dann immer "Success" kommen, sonst ist der Server nicht erreichbar!
                            FehlerText = "OK";
                        }
                    }
                    // This is assigned after every round, so from round two on every ping uses a
                    // 1000 ms timeout, whatever the caller passed.
                    Timeout = 1000;
                    Pause(iPause);
                }
            }
            catch (Exception ex)
            {
                //der Server ist nicht erreichbar, wird in deitem Szenario als Server-Ausfall verlangt!
                if (ex.Message.ToString() == "Während einer Pinganforderung ist eine Ausnahme aufgetreten.")
                {
                    FehlerText = "Adresse nicht erreichbar"; //eine hier vlt angezeigte FehlerMsg tut vorübergehend nichts zur Sache, da sie nicht der Restfehlermessage entspricht "Es gibt keine Route zum Zielsubnetz." die beim Fehlen der Maske entsteht.
                    Info infoanzeige = new Info();
                    if (Erstmeldung == false)
                    {
                        infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(FehlerText + " bei IP " + IP);
                    }                    
                    Error = MaxPingAnzahl * AnzDurchgaenge;
                    erfolg = false;
                }
            }
            return erfolg;
        }



        ///Testet Netzwerkadressen mit dem Start-Timeout aus der Konfiguration; schlägt ein Ping fehl, wird mit verlängertem Timeout erneut gepingt
        public bool testeIP(string IP, ref int Error, int AnzDurchgaenge, int iPause, int MaxPingAnzahl, int FehlerToleranzWert, ref string FehlerText)
        {
            // testeNetzwerk calls this overload. The first timeout comes from configuration entry
            // 139, which is read anew on every call. An empty or non-numeric entry makes
            // Convert.ToInt16 throw before the try block. A failed ping is retried at 5000 ms, and
            // that timeout stays in force for the rest of the round. Unlike the other overloads, a
            // failure clears the result only once Error exceeds FehlerToleranzWert.
            bool erfolg = false;
            Ini IniStdDat_beim_Laden;

            //Konfiguration holen
            string[] StDaten_beim_Laden = new string[6000];
            IniStdDat_beim_Laden = new Ini();
            IniStdDat_beim_Laden.INI_einlesen(ref StDaten_beim_Laden);

            Ping pingtest = new Ping();
            int aktuellerTimeout = System.Convert.ToInt16(StDaten_beim_Laden[139]);
            bool Erstmeldung = false;

            try
            {
                for (int intDurchgang = 0; intDurchgang < AnzDurchgaenge; intDurchgang++)
                {
                    for (int intMinPingZaehler = 0; intMinPingZaehler < MaxPingAnzahl; intMinPingZaehler++)
                    {
                        PingReply antwort;
                        antwort = pingtest.Send(IP, aktuellerTimeout);
                        string stCurrentStatus = antwort.Status.ToString();
                        FehlerText = stCurrentStatus;
                        if (stCurrentStatus != "Success")
                        {
                            aktuellerTimeout = 5000;
                            antwort = pingtest.Send(IP, aktuellerTimeout);
                            stCurrentStatus = antwort.Status.ToString();
                            if (stCurrentStatus != "Success")
                            {
                                FehlerText = stCurrentStatus;
                            }
                            Info infoanzeige = new Info();

                            if (Erstmeldung == false)
                            {
                                infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(FehlerText + " bei IP " + IP);
                            }
                            Erstmeldung = true;

                            Error = Error + 1;
                            // Take FehlerToleranzWert 1, Error starting at 0, and four pings
                            // Success, Fail, Success, Fail. The result goes true; true with Error
                            // 1; true; false with Error 2. A single failure on its own leaves
                            // erfolg at its starting value false.
                            if (Error > FehlerToleranzWert) erfolg = false;
                        }
                        else
                        {
                            erfolg = true;
                            FehlerText = "OK";
                        }
                    }
                    // Every round starts again with the timeout from entry 139.
                    aktuellerTimeout = System.Convert.ToInt16(StDaten_beim_Laden[139]);
                    Pause(iPause);
                }
            }
            catch (Exception ex)
            {
                // Only this exact message is handled. It counts as one more failure, and the
                // tolerance rule decides the result, so with tolerance 1 a first such exception
                // still returns true. Any exception ends all remaining rounds.
                if (ex.Message.ToString() == "Während einer Pinganforderung ist eine Ausnahme aufgetreten.")
                {
                    FehlerText = ex.InnerException.Message.ToString();
                    Info infoanzeige = new Info();
                    if (Erstmeldung == false)
                    {
                        infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(FehlerText + " bei IP " + IP);
                    }
                    Error = Error + 1;
                    if (Error > FehlerToleranzWert)
                        erfolg = false;
                    else
                        erfolg = true;
                }
            }

            return erfolg;
        }


        /// <summary>
        /// Tolerance is fixed at 1. erfolg turns false only from the second failed ping on, and a
        /// first failure keeps whatever value erfolg had, which is false if no ping has succeeded
        /// yet. Pings use 120 ms, the first failure writes one log entry, and iPause seconds pass
        /// after each round. An exception with the handled message adds one failure; any other
        /// exception is swallowed.
        /// </summary>
        public bool testeIP(string IP, ref int Error, int AnzDurchgaenge, int iPause, int MaxPingAnzahl)
        {
            bool erfolg = false;
            Ping pingtest = new Ping();
            int maxTimeout = 120;
            bool Erstmeldung = false;

            int FehlerToleranzWert = 1;
        
            try
            {
                for (int intDurchgang = 0; intDurchgang < AnzDurchgaenge; intDurchgang++)
                {
                    for (int intMinPingZaehler = 0; intMinPingZaehler < MaxPingAnzahl; intMinPingZaehler++)
                    {
                        PingReply antwort;
                        antwort = pingtest.Send(IP, maxTimeout);
                        if ((antwort.Status == IPStatus.Success))
                        {
                            erfolg = true;
                        }
                        else
                        {
                            Info infoanzeige = new Info();
                            string statusString = antwort.Status.ToString();
                            if (Erstmeldung == false)
                            {
                                infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(statusString + " bei IP " + IP);
                            }
                            Erstmeldung = true;
    
                            Error = Error + 1;
                            if (Error > FehlerToleranzWert) erfolg = false;
                        }
                    }
                    Pause(iPause);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() == "Während einer Pinganforderung ist eine Ausnahme aufgetreten.")
                {
                    Error = Error + 1;
                    if (Error > FehlerToleranzWert) erfolg = false;
                }
            }
            return erfolg;
        }

        /// <summary>
        /// Pings at 100 ms, logs the first failed status and stores the latest failed status in
        /// Fehlertext, which stays untouched if every ping succeeds. Any exception, whatever its
        /// message, ends the rounds, is logged with its inner message and counts as one failure.
        /// The result is then decided from Error and AnzDurchgaenge below, not from the last ping
        /// alone.
        /// </summary>
        public bool testeIP(string IP, ref int Error, int AnzDurchgaenge, int iPause, int MaxPingAnzahl, ref string Fehlertext)
        {
            bool erfolg = false;
            Ping pingtest = new Ping();
            int maxTimeout = 100;
            bool Erstmeldung = false;
            int FehlerToleranzWert = 1;
            try
            {
                for (int intDurchgang = 0; intDurchgang < AnzDurchgaenge; intDurchgang++)
                {
                    for (int intMinPingZaehler = 0; intMinPingZaehler < MaxPingAnzahl; intMinPingZaehler++)
                    {
                        PingReply antwort;
                        antwort = pingtest.Send(IP, maxTimeout);
                        string stCurrentStatus = antwort.Status.ToString();
                        if ((antwort.Status == IPStatus.Success))
                        {
                            erfolg = true;
                        }
                        else
                        {
                            Info infoanzeige = new Info();
                            string statusString = antwort.Status.ToString();
                            if (Erstmeldung == false)
                            {
                                infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(statusString + " bei IP " + IP);
                            }
                            Erstmeldung = true;
                            Fehlertext = stCurrentStatus;
                            Error = Error + 1;
                        }
                    }
                    Pause(iPause);
                }
            }
            catch (Exception ex)
            {
                Info infoanzeige = new Info();
                Fehlertext = (ex.InnerException ?? ex).Message.ToString();
                infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen(Fehlertext + " bei IP " +  IP);
                Error = Error + 1;
            }
            // Traces with Error starting at 0. Three rounds with one failure give Error 1 ≤ 1 and
            // 3 > 1, so the result is true. Three rounds with two failures give false. With one
            // round, no failure means true and exactly one failure means false. One round with two
            // or more failures passes every branch and keeps the last ping's result.
            if (Error <= FehlerToleranzWert && AnzDurchgaenge > FehlerToleranzWert)  //eingebaut in letzter Minute
                erfolg = true;
            else if (AnzDurchgaenge > 1 && Error > 1)
                erfolg = false;

            if (AnzDurchgaenge == 1 && Error < 1)
                erfolg = true;
            if (AnzDurchgaenge == 1 && Error == 1)
                erfolg = false;
            return erfolg;
        }

        /// <summary>
        /// Busy-waits until Dauer seconds of wall-clock time have passed. This keeps a CPU core
        /// busy and blocks the calling thread, including message handling if it is the UI thread.
        /// Zero or a negative value returns at once. Because the wait is measured with
        /// DateTime.Now, a clock change during it shortens or lengthens the wait.
        /// </summary>
        public void Pause(int Dauer)
        {
            DateTime zeitpunkt1 = DateTime.Now;
            DateTime zeitpunkt2 = DateTime.Now;
            TimeSpan unterschied = zeitpunkt2 - zeitpunkt1;
            Double ilaufzeit = unterschied.TotalSeconds;
            while (ilaufzeit < Dauer)
            {
                zeitpunkt2 = DateTime.Now;
                unterschied = zeitpunkt2 - zeitpunkt1;
                ilaufzeit = unterschied.TotalSeconds;
            }
        }

        //Aktuelle Zeit und so
        public void aktuelleZeit()
        {
            DateTime merkezeitpunkt = DateTime.Now;
            String kurzeZeitangabe = merkezeitpunkt.ToShortTimeString();
            String langeZeitangabe = merkezeitpunkt.ToLongTimeString();
            String kurzeDatumsangabe = merkezeitpunkt.ToShortDateString();
        }



        /// <summary>
        /// Runs the main test. The configuration is read into a 6000-entry array, the history slots
        /// are shifted, the addresses in entries 103 to 118 are pinged, the results go to entries
        /// 196, 199, 226, 229 and 169 to 193, and the array is written back. TestModus then
        /// decides about mail: '/ALL' sends none, '/I' asks the user, and other values follow the
        /// standby mode in entry 3016.
        /// The restart-warning check at the end runs unless '/I' has returned early.
        /// </summary>
        public void testeNetzwerk(string TestModus)
        {
            //neues ini lesen

            //bugfix 2.1.020
            Ini IniNetz = new Ini();
            string[] IniDaten = new string[6000];
            IniNetz.INI_einlesen(ref IniDaten);

            //bugfix 2.1.020 copy old Server-Information for Caching in the Server-List
            #region oldIPTransfer

            //lastSee
            IniDaten[2980] = IniDaten[2950];
            // This block moves seven history entries, spaced three apart, one generation back: the
            // group at 2950 goes to 2980, 2920 to 2950, and so on down to 2800 to 2830. The newest
            // group at 2800 then receives the previous run's results from 196, 199, 226, 229, 169
            // and 172 and its timestamp from 193. The oldest group is copied first so that nothing
            // is overwritten before it has been copied; the reverse order would copy one value into
            // every generation. The group at 2980 is dropped, so seven generations are kept.
            IniDaten[2983] = IniDaten[2953];
            IniDaten[2986] = IniDaten[2956];
            IniDaten[2989] = IniDaten[2959];
            IniDaten[2992] = IniDaten[2962];
            IniDaten[2995] = IniDaten[2965];
            IniDaten[2998] = IniDaten[2968];

            IniDaten[2950] = IniDaten[2920];
            IniDaten[2953] = IniDaten[2923];
            IniDaten[2956] = IniDaten[2926];
            IniDaten[2959] = IniDaten[2929];
            IniDaten[2962] = IniDaten[2932];
            IniDaten[2965] = IniDaten[2935];
            IniDaten[2968] = IniDaten[2938];

            IniDaten[2920] = IniDaten[2890];
            IniDaten[2923] = IniDaten[2893];
            IniDaten[2926] = IniDaten[2896];
            IniDaten[2929] = IniDaten[2899];
            IniDaten[2932] = IniDaten[2902];
            IniDaten[2935] = IniDaten[2905];
            IniDaten[2938] = IniDaten[2908];

            IniDaten[2890] = IniDaten[2860];
            IniDaten[2893] = IniDaten[2863];
            IniDaten[2896] = IniDaten[2866];
            IniDaten[2899] = IniDaten[2869];
            IniDaten[2902] = IniDaten[2872];
            IniDaten[2905] = IniDaten[2875];
            IniDaten[2908] = IniDaten[2878];

            IniDaten[2860] = IniDaten[2830];
            IniDaten[2863] = IniDaten[2833];
            IniDaten[2866] = IniDaten[2836];
            IniDaten[2869] = IniDaten[2839];
            IniDaten[2872] = IniDaten[2842];
            IniDaten[2875] = IniDaten[2845];
            IniDaten[2878] = IniDaten[2848];

            IniDaten[2830] = IniDaten[2800];
            IniDaten[2833] = IniDaten[2803];
            IniDaten[2836] = IniDaten[2806];
            IniDaten[2839] = IniDaten[2809];
            IniDaten[2842] = IniDaten[2812];
            IniDaten[2845] = IniDaten[2815];
            IniDaten[2848] = IniDaten[2818];


            // Entries 196, 199, 226, 229, 169, 172 and 193 still hold the last run's values here,
            // because this run's tests have not written them yet.
            IniDaten[2800] = IniDaten[196];
            IniDaten[2803] = IniDaten[199];
            IniDaten[2806] = IniDaten[226];
            IniDaten[2809] = IniDaten[229];
            IniDaten[2812] = IniDaten[169];
            IniDaten[2815] = IniDaten[172];
            IniDaten[2818] = IniDaten[193];



            // Writes the shifted history and reads the file back, so IniDaten below reflects what
            // INI_neu_schreiben stored.
            IniNetz.INI_neu_schreiben(ref IniDaten);
            IniNetz.INI_einlesen(ref IniDaten);
            #endregion

            string Server = IniDaten[103];
            string DNS1 = IniDaten[106];
            string DNS2 = IniDaten[109];
            string Gateway = IniDaten[112];
            string Extern1 = IniDaten[115];
            string Extern2 = IniDaten[118];
            // Convert.ToInt16 throws on an empty or non-numeric entry, and nothing here catches
            // it. These three values go by position into the seven-argument testeIP overload:
            // entry 145 becomes its number of rounds, 148 its pause in seconds and 142 its pings
            // per round.
            int maxTimeout = System.Convert.ToInt16(IniDaten[145]);
            int max_Durchgaenge = System.Convert.ToInt16(IniDaten[148]);
            int PauschalePause = System.Convert.ToInt16(IniDaten[142]);
            Info infoanzeige = new Info();
            DateTime jetzt = System.DateTime.Now;
            string datumsangabe = jetzt.ToShortDateString();
            string GesamtpfadProtokollNetzfehler = @Application.StartupPath + "\\LogProt" + "\\NetzwerkFehlerProt.txt";

            // Each flag receives the return value of testeIP, so true means reachable despite the
            // name. The flags start false. If the server entry is empty or '---', or no network is
            // up, no address is tested, and every address is reported below as failing with 0
            // errors.
            bool fehlerServer = false;
            bool fehlerDNS1 = false;
            bool fehlerDNS2 = false;
            bool fehlerGateway = false;
            bool fehlerExtern1 = false;
            bool fehlerExtern2 = false;
            bool netzname = false;

            int AnzFehlerServer = 0;
            int AnzFehlerDNS1 = 0;
            int AnzFehlerDNS2 = 0;
            int Fehlerzaehler_Gateway = 0;
            int Fehlerzaehler_Extern1 = 0;
            int Fehlerzaehler_Extern2 = 0;

            string ErgebnisServer = "?";
            string ErgebnisDNS1 = "?";
            string ErgebnisDNS2 = "?";
            string ErgebnisGateway = "?";
            string ErgebnisExtern1 = "?";
            string ErgebnisExtern2 = "?";

            // This is passed as FehlerToleranzWert, so the first failed ping of an address is
            // tolerated and the second marks it unreachable.
            int maximalePingzahl = 1;
            string FehlermerkserverNonSuccess = "";
            string FehlermerkDNS1NonSuccess = "";
            string FehlermerkDNS2NonSuccess = "";
            string FehlermerkGatewayNonSuccess = "";
            string FehlermerkExtern1NonSuccess = "";
            string FehlermerkExtern2NonSuccess = "";

            if (Server != "" && Server != "---")
            {
                // isNetworkUp already blocks three seconds and the following Pause adds five, so
                // every run with a configured server waits at least eight seconds before the first
                // ping.
                netzname = isNetworkUp();
                Pause(5); //netzwerkstack initialisierung abwarten
                if (netzname == true)
                {
                    // Binds to the overload with FehlerToleranzWert: maxTimeout is the round
                    // count, max_Durchgaenge the pause, PauschalePause the pings per round and
                    // maximalePingzahl the tolerance. For each failing address, its last status
                    // text is stored in entries 2770 to 2785, one per address in this order.
                    fehlerServer = testeIP(Server, ref AnzFehlerServer, maxTimeout, max_Durchgaenge, PauschalePause, maximalePingzahl, ref FehlermerkserverNonSuccess);
                    if (fehlerServer == false)
                    { //eintrag ins Fehlerprotokoll
                        infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen("Adresse " + IniDaten[103] + " nicht erreichbar");
                        IniDaten[2770] = FehlermerkserverNonSuccess;
                    }
                    else
                    {
                        ErgebnisServer = "OK";
                    }
                    if (DNS1 != "" && DNS1 != "---")
                    {
                        fehlerDNS1 = testeIP(DNS1, ref AnzFehlerDNS1, maxTimeout, max_Durchgaenge, PauschalePause, maximalePingzahl, ref FehlermerkDNS1NonSuccess);
                        if (fehlerDNS1 == false)
                        {
                            infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen("Adresse " + IniDaten[106] + " nicht erreichbar");
                            IniDaten[2773] = FehlermerkDNS1NonSuccess;
                        }
                        else
                        {
                            ErgebnisDNS1 = "OK";
                        }
                    }
                    else
                    {
                        // An address left empty or '---' is treated as passed, so it cannot
                        // trigger an error mail. Its result stays '?'.
                        fehlerDNS1 = true; //ergebnis ist unwesentlich, da nicht vergeben, damit wird die Option ausgeschaltet
                        ErgebnisDNS1 = "?";
                    }
                    if (DNS2 != "" && DNS2 != "---")
                    {
                        fehlerDNS2 = testeIP(DNS2, ref AnzFehlerDNS2, maxTimeout, max_Durchgaenge, PauschalePause, maximalePingzahl, ref FehlermerkDNS2NonSuccess);
                        if (fehlerDNS2 == false)
                        {
                            infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen("Adresse " + IniDaten[109] + " nicht erreichbar");
                            IniDaten[2776] = FehlermerkDNS2NonSuccess;
                        }
                        else
                        {
                            ErgebnisDNS2 = "OK";
                        }
                    }
                    else
                    {
                        fehlerDNS2 = true; //ergebnis ist unwesentlich, da nicht vergeben, damit wird die Option ausgeschaltet
                        ErgebnisDNS2 = "?";
                    }
                    if (Gateway != "" && Gateway != "---")
                    {
                        fehlerGateway = testeIP(Gateway, ref Fehlerzaehler_Gateway, maxTimeout, max_Durchgaenge, PauschalePause, maximalePingzahl, ref FehlermerkGatewayNonSuccess);
                        if (fehlerGateway == false)
                        {
                            infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen("Adresse " + IniDaten[112] + " nicht erreichbar");
                            IniDaten[2779] = FehlermerkGatewayNonSuccess;
                        }
                        else
                        {
                            ErgebnisGateway = "OK";
                        }
                    }
                    else
                    {
                        fehlerGateway = true; //ergebnis ist unwesentlich, da nicht vergeben, damit wird die Option ausgeschaltet
                        ErgebnisGateway = "?";
                    }

                    if (Extern1 != "" && Extern1 != "---")
                    {
                        fehlerExtern1 = testeIP(Extern1, ref Fehlerzaehler_Extern1, maxTimeout, max_Durchgaenge, PauschalePause, maximalePingzahl, ref FehlermerkExtern1NonSuccess);
                        if (fehlerExtern1 == false)
                        {
                            infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen("Adresse " + IniDaten[115] + " nicht erreichbar");
                            IniDaten[2782] = FehlermerkExtern1NonSuccess;
                        }
                        else
                        {
                            ErgebnisExtern1 = "OK";
                        }
                    }
                    else
                    {
                        fehlerExtern1 = true; //ergebnis ist unwesentlich, da nicht vergeben, damit wird die Option ausgeschaltet
                        ErgebnisExtern1 = "?";
                    }


                    if (Extern2 != "" && Extern2 != "---")
                    {
                        fehlerExtern2 = testeIP(Extern2, ref Fehlerzaehler_Extern2, maxTimeout, max_Durchgaenge, PauschalePause, maximalePingzahl, ref FehlermerkExtern2NonSuccess);
                        if (fehlerExtern2 == false)
                        {
                            infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen("Adresse " + IniDaten[118] + " nicht erreichbar");
                            IniDaten[2785] = FehlermerkExtern2NonSuccess;
                        }
                        else
                        {
                            ErgebnisExtern2 = "OK";
                        }
                    }
                    else
                    {
                        fehlerExtern2 = true; //ergebnis ist unwesentlich, da nicht vergeben, damit wird die Option ausgeschaltet
                        ErgebnisExtern2 = "?";
                    }
                }
                else
                {
                    infoanzeige.NetzwerkFehlerprotokollEintrag_erstellen("Problem mit Netzwerkkarte oder Kabel");
                }
            }
            string fehlernachricht = "";
            bool Warnmail_versenden = false;


            if (fehlerServer == false)
            {
                        // The planned ping total is PauschalePause × maxTimeout, which matches
                        // pings per round × rounds as passed to testeIP. For 4 pings in 3 rounds
                        // with 2 failures, the text reads 'Fehler bei 2 von 12 Pings!' and entry
                        // 196 gets '2/12'. Entries 175 to 190 hold the bare error count.
                        ErgebnisServer = "Fehler bei " + AnzFehlerServer + " von " + PauschalePause * maxTimeout + " Pings!";
                        IniDaten[196] = AnzFehlerServer + "/" + (PauschalePause * maxTimeout);
                        IniDaten[175] = AnzFehlerServer.ToString();
            }
            else
            {
                // A reachable flag whose result is still '?' means the address was not configured,
                // so '?' is stored instead of 'OK'. The error-count entry keeps its earlier value
                // in this case.
                if( ErgebnisServer == "?" )
                {
                    IniDaten[196] = "?";
                }
                else
                {
                    IniDaten[196] = "OK";
                }
            }

            if (fehlerDNS1 == false)
            {
                        ErgebnisDNS1 = "Fehler bei " + AnzFehlerDNS1 + " von " + PauschalePause * maxTimeout + " Pings!";
                        IniDaten[199] = AnzFehlerDNS1 + "/" + (PauschalePause * maxTimeout);
                        IniDaten[178] = AnzFehlerDNS1.ToString();
            }
            else
            {
                if( ErgebnisDNS1 == "?")
                {
                    IniDaten[199] = "?";
                }
                else
                {
                    IniDaten[199] = "OK";
                }
            }

            if (fehlerDNS2 == false)
            {
                        ErgebnisDNS2 = "Fehler bei " + AnzFehlerDNS2 + " von " + PauschalePause * maxTimeout + " Pings!";
                        IniDaten[226] = AnzFehlerDNS2 + "/" + (PauschalePause * maxTimeout);
                        IniDaten[181] = AnzFehlerDNS2.ToString();
            }
            else
            {
                if( ErgebnisDNS2 == "?" )
                {
                    IniDaten[226] = "?";
                }
                else
                {
                    IniDaten[226] = "OK";
                }
            }

            if (fehlerGateway == false)
            {
                        ErgebnisGateway = "Fehler bei " + Fehlerzaehler_Gateway + " von " + PauschalePause * maxTimeout + " Pings!";
                        IniDaten[229] = Fehlerzaehler_Gateway + "/" + (PauschalePause * maxTimeout);
                        IniDaten[184] = Fehlerzaehler_Gateway.ToString();
            }
            else
            {
                if(ErgebnisGateway == "?")
                {
                    IniDaten[229] = "?";
                }
                else
                {
                    IniDaten[229] = "OK";
                }
            }

            if (fehlerExtern1 == false)
            {
                        ErgebnisExtern1 = "Fehler bei " + Fehlerzaehler_Extern1 + " von " + PauschalePause * maxTimeout + " Pings!";
                        IniDaten[169] = Fehlerzaehler_Extern1 + "/" + (PauschalePause * maxTimeout);
                        IniDaten[187] = Fehlerzaehler_Extern1.ToString();
            }
            else
            {
                if(ErgebnisExtern1 == "?")
                {
                    IniDaten[169] = "?";
                }
                else
                {
                    IniDaten[169] = "OK";
                }
            }

            if (fehlerExtern2 == false)
            {
                ErgebnisExtern2 = "Fehler bei " + Fehlerzaehler_Extern2 + " von " + PauschalePause * maxTimeout + " Pings!";

                IniDaten[172] = Fehlerzaehler_Extern2 + "/" + (PauschalePause * maxTimeout);
                IniDaten[190] = Fehlerzaehler_Extern2.ToString();
                
            }
            else
            {
                if( ErgebnisExtern2 == "?")
                {
                    IniDaten[172] = "?";
                }
                else
                {
                    IniDaten[172] = "OK";
                }
            }

            // Any address flagged unreachable marks the run as failed. This chooses the subject
            // below and, in standby mode 'F', triggers a warning mail.
            if ((fehlerServer == false) || (fehlerDNS1 == false) || (fehlerDNS2 == false) || (fehlerGateway == false) || (fehlerExtern1 == false) || (fehlerExtern2 == false))
            {
                
                Warnmail_versenden = true;
            }

            #region Mailtext gestalten

            string MailBetreff = "";
            string Betreff = "";
            if (Warnmail_versenden == false)
            {
                MailBetreff = "Netzwerk-Status: OK";
                Betreff = "OK";
                IniDaten[2602] = Betreff;
            }
            else
            {
                // && binds tighter than ||, so this reads: DNS1 fails, or DNS2 fails while server
                // and gateway pass. The later checks overwrite the subject and entry 2602, so the
                // last match wins, ranking hardware over gateway over network over DNS. For
                // example, gateway and DNS1 both down gives 'Gateway-Fehler'.
                if (fehlerDNS1 == false || fehlerDNS2 == false && fehlerServer == true && fehlerGateway == true)
                {
                    MailBetreff = "Netzwerk-Status: DNS-Fehler!";
                    IniDaten[2602] = "DNS-Fehler";
                }
                if (fehlerServer == false || fehlerExtern1 == false || fehlerExtern2 == false)
                {
                    MailBetreff = "Netzwerk-Status: Netzwerk-Fehler!";
                    IniDaten[2602] = "Netzwerkfehler";
                }
                if (fehlerGateway == false)
                {
                    MailBetreff = "Netzwerk-Status: Gateway-Fehler!";
                    IniDaten[2602] = "Gatewayfehler";
                }

                // netzname stays false when no server is configured or no interface is up, so both
                // cases end as a hardware error.
                if (netzname == false)
                {
                    MailBetreff = "Netzwerk-Status: Netzhardware-Fehler!";
                    IniDaten[2602] = "Hardwarefehler";
                }
            }
            string kurzezeitangabe = jetzt.ToLongTimeString();
            // This is the timestamp of this run, which the next run copies into history slot 2818.
            IniDaten[193] = datumsangabe + "/" + kurzezeitangabe;//aktuelle Zeitstempel
            IniNetz.INI_neu_schreiben(ref IniDaten);

            //bis hierher bugfix 2.1.020
            IniNetz.INI_einlesen(ref IniDaten);

            #endregion

            string senderAdresse = IniDaten[4];
            string empfaengerAdresse = IniDaten[7];
            

            // The mail body lists each address with its result text: 'OK', '?' for an unconfigured
            // address, or the error count.
            string MailText = "Dieses Mail wurde vom " + senderAdresse + " an " + empfaengerAdresse + "\nversandt und enthält Infos zum Netzwerkstatus:" + "\n" + "Server (" + Server + "): " + ErgebnisServer + "\n" + "DNS1 (" + DNS1 + "): " + ErgebnisDNS1 + "\n" + "DNS2 (" + DNS2 + "): " + ErgebnisDNS2 + "\n" + "Gateway (" + Gateway + "): " + ErgebnisGateway + "\n" + "Extern1 (" + Extern1 + "): " + ErgebnisExtern1 + "\n" + "Extern2 (" + Extern2 + "): " + ErgebnisExtern2;
            string BereitschaftsMode = IniDaten[3016];
            string mailZuWarnende = IniDaten[2704];
            // '/ALL' skips every mail here, but the restart check after this block still runs.
            if (TestModus != "/ALL") //We need it here, but not for checkbox-Manaual test.
            {
                // '/I' asks before sending. No returns at once and skips the restart check further
                // down. Yes sends the status mail whether or not errors occurred, and then also
                // returns. An entry 3019 of 'J' selects the Info overload that also receives the
                // network error log path.
                if (TestModus == "/I") //Tests nur Manual -> der Benutzer entschließt sich zum Test
                {
                    //Mail senden
                    switch (MessageBox.Show("Wollen Sie nun die Ergebnisse per Mail versenden?", "Mail versenden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            break;
                        case DialogResult.No:
                            return;
                    }
                    if (IniDaten[3019] == "J")
                        infoanzeige.Status_Mail_versenden(MailBetreff, MailText, GesamtpfadProtokollNetzfehler, IniDaten, fehlernachricht, mailZuWarnende); //Mail senden
                    else
                        infoanzeige.Status_Mail_versenden(MailBetreff, MailText, IniDaten, fehlernachricht, mailZuWarnende);
                    return;
                }
                // With '/N' and standby mode 'I', a status mail goes out on every run, good or
                // bad. Execution then continues, and the mode 'F' block below is checked for every
                // mode other than '/ALL'.
                if (TestModus == "/N") //Automatik +   Primärserver Bereitschaft im Normalmodus
                {
                    //Mailsenden
                    if (BereitschaftsMode == "I")
                    {
                        if (IniDaten[3019] == "J")
                            infoanzeige.Status_Mail_versenden(MailBetreff, MailText, GesamtpfadProtokollNetzfehler, IniDaten, fehlernachricht, mailZuWarnende); //Mail senden
                        else
                            infoanzeige.Status_Mail_versenden(MailBetreff, MailText, IniDaten, fehlernachricht, mailZuWarnende);
                    }
                }


                if (BereitschaftsMode == "F")
                {
                    // Mode 'F' mails only on errors and limits them per day. Entry 1510 is the
                    // count already sent, 1513 the daily maximum and 1507 the date of the count. A
                    // date later than the stored one restarts the count at 1; otherwise the count
                    // rises by one. An empty or zero maximum means no mail is sent. With maximum
                    // 3, the first three failing runs of a day send mails numbered 1 to 3, and the
                    // fourth computes 4 and sends nothing.
                    if (Warnmail_versenden == true) //Fehlerausgabenum ist prinzipiell "I" und mailistzuschicken ist "F"
                    {
                        bool weiter_mit_versenden_ja_nein = false;
                        int mailzaehler = 0;
                        string mailzaehlerdatum = "";
                        if (IniDaten[1510] != "")
                            mailzaehler = System.Convert.ToInt32(IniDaten[1510]);
                        int maxNetzMails = 0;
                        if (IniDaten[1513] != "")
                            maxNetzMails = System.Convert.ToInt32(IniDaten[1513]);

                        mailzaehlerdatum = IniDaten[1507];
                        if (mailzaehlerdatum == "") mailzaehlerdatum = datumsangabe;
                        // Both dates are short date strings written by this same method and parsed
                        // with the current culture. A stored date that cannot be parsed makes
                        // Convert.ToDateTime throw.
                        if (System.Convert.ToDateTime(datumsangabe) > System.Convert.ToDateTime(mailzaehlerdatum))
                        {
                            mailzaehler = 1;
                            mailzaehlerdatum = datumsangabe;
                            if (mailzaehler <= maxNetzMails)
                            {
                                weiter_mit_versenden_ja_nein = true;
                            }
                        }
                        else
                        {
                            mailzaehler = mailzaehler + 1;
                            if (mailzaehler <= maxNetzMails)
                            {
                                weiter_mit_versenden_ja_nein = true;
                            }
                        }
                        if (weiter_mit_versenden_ja_nein == true)
                        {
                            // The mail states its running number and the daily maximum, for
                            // example 2 of 3.
                            MailText = MailText + "\n\n" + "Das ist das " + mailzaehler + ". von " + maxNetzMails + " heute maximal zu versendenden Warnmails.";
                            if (IniDaten[3019] == "J")
                                infoanzeige.Status_Mail_versenden(MailBetreff, MailText, GesamtpfadProtokollNetzfehler, IniDaten, fehlernachricht, mailZuWarnende); //Mail senden
                            else
                                infoanzeige.Status_Mail_versenden(MailBetreff, MailText, IniDaten, fehlernachricht, mailZuWarnende);
                            // Counter and date are saved only after a mail is sent. Once the limit
                            // is reached, each further run recomputes the same over-limit number
                            // until the date changes.
                            IniDaten[1507] = mailzaehlerdatum;
                            IniDaten[1510] = mailzaehler.ToString();
                            IniNetz.INI_neu_schreiben(ref IniDaten);
                        }
                    }
                }
            }

            //Zeit-in-Betrieb-Neustartstatus-Test
            double laufzeitinTagen = 0;
            string laufzeittageString = "";
            string systemneustartzeitpunkt = "";
            string rebootstunde = "";
            string rebootminute = "";
            string rebootsekunde = "";
            string rueckgabeStundeMinuteSekunde = "";
            string rueckgabeNeustartzeitpunkt = "";
            string rueckgabeRebootzeitpunkt = "";
            string rueckgabeWarnen = "";
            string rebootstundeMinuteSekunde = "";
            string rebootzeitpunkt = "";
            string warnenString_ja_nein = "J";
            string berechnungsmethode = "";

            jetzt = System.DateTime.Now;
            rebootzeitpunkt = jetzt.ToShortTimeString();
            // ZeitInBetrieb fills the uptime parts as strings and sets berechnungsmethode, which
            // decides below how the uptime text and the restart time are built.
            infoanzeige.ZeitInBetrieb(ref laufzeitinTagen, ref berechnungsmethode, ref laufzeittageString, ref rebootstunde, ref rebootminute, ref rebootsekunde, ref rueckgabeStundeMinuteSekunde, ref rueckgabeNeustartzeitpunkt, ref rueckgabeRebootzeitpunkt, ref rueckgabeWarnen);


            if (berechnungsmethode == "gr24")
                rebootstundeMinuteSekunde = "mehr als 24 Tagen";

            if (berechnungsmethode == "d")
                rebootstundeMinuteSekunde = laufzeittageString + " d " + rebootstunde + " h " + rebootminute + " min";
            // The restart time is built from separate hour and minute subtractions. If subtracting
            // the minutes crosses the full hour, the resulting minute is larger than the current
            // minute, and one more hour is taken off, modulo 24. At 10:05 with 2 h 20 min: hour 10
            // − 2 = 8, minute 05 − 20 = 45, and since 45 > 5 the hour becomes 7, giving '7:45
            // Uhr'. Minutes below 10 get a leading zero.
            if (berechnungsmethode == "h")
            {
                string neustartstunde;
                string neustartminute;
                rebootstundeMinuteSekunde = rebootstunde + " h " + rebootminute + " min " + rebootsekunde + " s";
                DateTime abzuziehendeStundenneustart = jetzt.AddHours(-System.Convert.ToDouble(rebootstunde));
                neustartstunde = abzuziehendeStundenneustart.Hour.ToString();
                DateTime abzuziehendeMinutenneustart = jetzt.AddMinutes(-System.Convert.ToDouble(rebootminute));
                neustartminute = abzuziehendeMinutenneustart.Minute.ToString();
                if (abzuziehendeMinutenneustart.Minute > jetzt.Minute)
                {
                    neustartstunde = ((System.Convert.ToByte(neustartstunde) + 23) % 24).ToString();
                }
                if(System.Convert.ToInt16(neustartminute) < 10) neustartminute = "0" + neustartminute;
                systemneustartzeitpunkt = neustartstunde + ":" + neustartminute + " Uhr";
            }
            // Uptimes given in minutes use the same calculation, starting from the current hour.
            // At 10:05 with 20 min, the minute becomes 45, which is above 5, so the hour drops to
            // 9 and the text is '9:45 Uhr'. At 00:05, the modulo turns hour 0 into 23.
            if (berechnungsmethode == "min")
            {
                string neustartstunde;
                string neustartminute;
                rebootstundeMinuteSekunde = rebootminute + " min " + rebootsekunde + " s";
                DateTime abzuziehendeStundenneustart = jetzt; //es wird von der aktuellen Stunde ausgegangen
                neustartstunde = abzuziehendeStundenneustart.Hour.ToString();
                DateTime abzuziehendeMinutenneustart = jetzt.AddMinutes(-System.Convert.ToDouble(rebootminute));
                neustartminute = abzuziehendeMinutenneustart.Minute.ToString();
                if (abzuziehendeMinutenneustart.Minute > jetzt.Minute)
                {
                    neustartstunde = ((System.Convert.ToByte(neustartstunde) + 23) % 24).ToString();
                }
                if (System.Convert.ToInt16(neustartminute) < 10) neustartminute = "0" + neustartminute;
                systemneustartzeitpunkt = neustartstunde + ":" + neustartminute + " Uhr";
            }

            // In the 's' case systemneustartzeitpunkt stays empty, so a warning mail in that case
            // names no restart time.
            if (berechnungsmethode == "s")
                rebootstundeMinuteSekunde = rebootsekunde + " s";



            string WarnMailText = "";
            string WarnMailSubject = "";
            string mailServer = IniDaten[2719];
            // Entry 3022 works as a once-only latch for the restart warning; an empty entry counts
            // as 'J'.
            string warnenString_ja_nein_IniEintrag = IniDaten[3022];
            if (warnenString_ja_nein_IniEintrag == "")
                warnenString_ja_nein_IniEintrag = "J";
            // warnenString_ja_nein is still 'J' here, so the test depends only on
            // berechnungsmethode and on mail server entry 2719 not being '---'. For any method
            // other than 'd' and 'gr24', the first run sends one warning and stores 'N', and later
            // runs send nothing. When the method becomes 'd' or 'gr24', or the mail server is
            // '---', a stored 'N' goes back to 'J', so the next short uptime warns again.
            if (berechnungsmethode != "d" && berechnungsmethode != "gr24" && warnenString_ja_nein == "J" && IniDaten[2719] != "---")
            {
                if (warnenString_ja_nein_IniEintrag == "J")
                {
                    WarnMailSubject = "SystemNeustart um " + systemneustartzeitpunkt;
                    WarnMailText = "Der Computer " + System.Environment.MachineName + " wurde möglicherweise zuletzt vor " + rebootstundeMinuteSekunde + " (um " + systemneustartzeitpunkt + ") neu gestartet!";
                    infoanzeige.Warn_Mail_versenden(WarnMailSubject, WarnMailText, IniDaten, fehlernachricht, mailServer);
                    warnenString_ja_nein = "N";
                    IniDaten[3022] = warnenString_ja_nein;
                    IniNetz.INI_neu_schreiben(ref IniDaten);
                }
            }
            else
            {
                //Info Systemneustart meldung ist gekommen;
                if(warnenString_ja_nein_IniEintrag == "N") //nur wenn nicht sowieso JA drinsteht, das muss normal drinstehen, damit auch eine Warenmail kommt
                { 
                    warnenString_ja_nein = "J";
                    IniDaten[3022] = warnenString_ja_nein;
                    IniNetz.INI_neu_schreiben(ref IniDaten);
                }
            }
        }


        //CPU-Auslastung testen
        #region CPU-Usage

        static PerformanceCounter cpuCounter;
        static PerformanceCounter ramCounter;

        private static void InitialisierePerformanceCounter()
        {
            cpuCounter = new PerformanceCounter();

            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";
        }

        private static float GetCPUusage()
        {
            return cpuCounter.NextValue();
        }

        private static void InitialisiereRAMCounter()
        {
            ramCounter = new PerformanceCounter("Memory", "Available MBytes");
            ramCounter.CategoryName = "Memory";
            ramCounter.CounterName = "Available MBytes";
        }

        private static float GetRAMusage()
        {
            return ramCounter.NextValue();
        }

        #endregion

        #endregion
    }


}
