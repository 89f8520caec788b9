/*
 * Checks how Ini reads and writes SUEL.INI and Stick.INI, and how Info copies settings between the
 * two. An INI is read into a flat string array in which slot n holds a value and slot n-1 its
 * bracketed header. The tests change slots, write them through Ini or Prog.Einstellungen, read
 * them back and compare slot by slot. Every test starts from a fresh folder holding the sample
 * INI, and most also require that no message box appeared.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ServerUeberwachungLight.Tests
{
    public class EinstellungenTests
    {
        public EinstellungenTests()
        {
            // Restores the sample SUEL.INI, so each test sees the same slot contents.
            Prog.Neu();
        }

        [Fact]
        public void Muster_INI_liest_ohne_Meldung_und_jeder_Eintrag_steht_wo_er_gelesen_wird()
        {
            // INI_einlesen replaces the 6000-slot array that Lesen passes by ref, since the sample
            // reads back as 4821 slots.
            string[] w = Prog.Lesen();
            Assert.Empty(Prog.Dialoge);
            Assert.Equal(4821, w.Length);
            Assert.Equal("TestSystem", w[4]);
            Assert.Equal("TestStandort", w[7]);
            Assert.Equal("74.125.230.84", w[115]);
            // Spot values from the sample, e.g. 20 mails per hour in slot 163 and 100 per day in
            // slot 166.
            Assert.Equal(new[] { "1000", "0", "20", "100", "J", "C:", "5" }, new[] { w[139], w[151], w[163], w[166], w[196], w[202], w[232] });
            var Namen = new[]
            {
                new object[] { 103, "[Server-IP]" }, new object[] { 118, "[Extern2-IP]" }, new object[] { 139, "[Default-TimeOut bei Pings]" },
                new object[] { 142, "[Anzahl Pings/Durchgang]" }, new object[] { 151, "[Letzte Mail Stunde]" },
                new object[] { 166, "[Max. Mails pro Tag]" }, new object[] { 196, "[ServerOK]" }, new object[] { 229, "[GatewayOK]" },
                new object[] { 1471, "[Anzahl anzuzeigende Datensätze]" }, new object[] { 1513, "[Max. Netzwerkalarme pro Tag]" },
                new object[] { 1603, "[Max. Anzahl Temperaturmessdaten]" }, new object[] { 1702, "[Sensor 1 Temperatur 1]" },
                new object[] { 1714, "[Datum Temperatur 1]" }, new object[] { 1726, "[Sensor 1 Temperatur 2]" },
                new object[] { 2545, "[Routercheck Mailadresse]" }, new object[] { 2704, "[MailStufe /n]" },
                new object[] { 2716, "[MailStufe TestMail]" }, new object[] { 2719, "[MailStufe RechnerNeustart]" },
                new object[] { 2770, "[FehlerText Server]" }, new object[] { 2785, "[FehlerText Extern2]" },
                new object[] { 2800, "[ServerOK1]" }, new object[] { 2818, "[Datum und Zeit 1]" }, new object[] { 2980, "[ServerOK7]" },
                new object[] { 3001, "[Protokolllänge]" }, new object[] { 3016, "[NetzwerkStatusMail versenden JN]" },
                new object[] { 3019, "[Versende Netzwerkfehlerprotokoll JN]" }, new object[] { 3022, "[WeiteresNeustartWarnmailJN]" },
                new object[] { 3103, "[Absender 1]" }, new object[] { 3106, "[Mailserver 1]" }, new object[] { 3109, "[SMTP_AuthJN 1]" },
                new object[] { 3112, "[SMTP_User 1]" }, new object[] { 3115, "[SMTP_KW 1]" },
                new object[] { 3124, "[Absender 2]" }, new object[] { 3157, "[SMTP_KW 3]" }, new object[] { 3166, "[Empfänger 1]" },
                new object[] { 3172, "[Empfänger 3]" }, new object[] { 3181, "[Quick-Absender]" }, new object[] { 3190, "[Quick-Empfänger3]" },
                new object[] { 3502, "[RDPAdr1]" }, new object[] { 3781, "[Update-Web-Adresse]" },
            };
            // Each header sits one slot before its value, e.g. "[Max. Mails pro Tag]" in slot 165
            // and its value "100" in slot 166.
            foreach (object[] n in Namen)
                Assert.Equal((string)n[1], w[(int)n[0] - 1]);
            Assert.Equal("50", w[3001]);
            Assert.Equal("F", w[3016]);
            Assert.Equal("Normal", w[2716]);
        }

        [Fact]
        public void Speichern_und_Lesen_behaelt_jeden_Wert_und_der_Aufrufer_behaelt_Klartext()
        {
            string[] vorher = Prog.Lesen();
            string[] w = (string[])vorher.Clone();
            // The changes cover emptied slots, a plain value in 85 while 82 is "N", and a slot
            // near the end of the array (4818).
            w[4] = "Server A"; w[16] = ""; w[52] = "abs@example.invalid"; w[82] = "N"; w[85] = "klar85"; w[88] = "";
            w[103] = "127.0.0.2"; w[142] = "4"; w[169] = "N"; w[202] = ""; w[229] = "x"; w[298] = "letzter"; w[1507] = "18.12.2026";
            w[3001] = "7"; w[3103] = "a@b.invalid"; w[4818] = "ganz hinten";
            string[] Kopie = (string[])w.Clone();
            string Muster = File.ReadAllText(Prog.Pfad("SUEL.INI"));
            // Although the array is passed by ref, the caller's values must come back unchanged,
            // which the comparison with Kopie checks.
            new Ini().INI_neu_schreiben(ref w);
            Assert.Equal(Kopie, w);
            // schon das erste Speichern legt die alte Datei als Config\SUEL1.INI ab
            Assert.Equal(Muster, File.ReadAllText(Prog.Pfad("Config/SUEL1.INI")));
            string[] nachher = Prog.Lesen();
            Assert.Equal(w.Length, nachher.Length);
            // Only value slots (i % 3 == 1, i.e. 4, 7, 10 …) are compared, minus the five listed;
            // slot 16, saved empty, reads back as "Default".
            for (int i = 3; i < w.Length; i++)
                if (!new[] { 10, 19, 22, 91, 97 }.Contains(i) && i % 3 == 1)
                    Assert.True(Kopie[i] == nachher[i] || (Kopie[i] == "" && i == 16 && nachher[i] == "Default"), i + ": " + Kopie[i] + " <> " + nachher[i]);

            // mit 82 = J sind 85/88 verschluesselt und werden entschluesselt; zweimal speichern verschluesselt nicht doppelt
            Prog.Einstellungen(82, "J", 85, "geheim", 88, "auch");
            // Calling Einstellungen with no pairs reads the encrypted file and saves it again. The
            // values it returns show that a second save still decrypts to the plain text.
            string[] j = Prog.Einstellungen();
            Assert.Equal(new[] { "geheim", "auch" }, new[] { j[85], j[88] });
            // The plain password must not appear anywhere in the file.
            Assert.DoesNotContain("geheim", File.ReadAllText(Prog.Pfad("SUEL.INI")));
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void Leerer_verschluesselter_Eintrag_liest_als_Vorgabe_ohne_Meldung()
        {
            // Emptying slots 4, 52 and 115 makes the reader put its default values there instead.
            Prog.Einstellungen(4, "", 52, "", 115, "");
            string[] w = Prog.Lesen();
            Assert.Equal(new[] { "Default", "absender@schulkuerzel.schulnetz.example", "AA:BB:CC:DD:EE:FF" }, new[] { w[4], w[52], w[115] });
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void Stick_INI_Muster_lesen_speichern_lesen_behaelt_jeden_Wert()
        {
            Ini ini = new Ini();
            // Stick.INI uses the same layout in a 500-slot array, e.g. the header
            // "[SOS116_Archiv_PW]" in slot 357 and its value in 358.
            string[] s = new string[500];
            ini.StickINI_einlesen(ref s);
            Assert.Equal("[Copy2RemoteQuelle]", s[69]);
            Assert.Equal("[SOS116_Archiv_PW]", s[357]);
            s[13] = "pw13"; s[31] = "stick@example.invalid"; s[34] = "127.0.0.1"; s[37] = "J"; s[43] = "kw"; s[46] = "empf@example.invalid"; s[358] = "archiv";
            string[] Kopie = (string[])s.Clone();
            // After a write and a fresh read, every slot from 3 on must equal the changed copy.
            ini.StickINI_neu_schreiben(ref s);
            string[] t = new string[500];
            ini.StickINI_einlesen(ref t);
            Assert.Equal(Kopie.Length, t.Length);
            for (int i = 3; i < t.Length; i++)
                Assert.Equal(Kopie[i], t[i]);
            Assert.Empty(Prog.Dialoge);
        }

        [Fact]
        public void StickINI_to_INI_uebernimmt_die_Mail_Einstellungen_und_INI_to_StickINI_zurueck()
        {
            Ini ini = new Ini();
            string[] s = new string[500];
            ini.StickINI_einlesen(ref s);
            // Stick slots 4, 31, 34, 37, 40, 43 and 46 map to INI slots 4, 3103, 3106, 3109, 3112,
            // 3115 and 3166, as the check below shows.
            s[4] = "StickSystem"; s[31] = "stick@example.invalid"; s[34] = "127.0.0.1"; s[37] = "J"; s[40] = "user"; s[43] = "kw"; s[46] = "empf@example.invalid";
            ini.StickINI_neu_schreiben(ref s);
            // Slot 103 is not part of the copy, so its new value must survive StickINI_to_INI.
            Prog.Einstellungen(103, "127.0.0.5");

            Prog.Start("Info.StickINI_to_INI");
            string[] w = Prog.Lesen();
            Assert.Equal(new[] { "StickSystem", "stick@example.invalid", "127.0.0.1", "J", "user", "kw", "empf@example.invalid" },
                new[] { w[4], w[3103], w[3106], w[3109], w[3112], w[3115], w[3166] });
            Assert.Equal("127.0.0.5", w[103]);
            Assert.Equal("50", w[3001]);

            // The copy back moves 3109 and 3166 into stick slots 37 and 46, while the password in
            // 43 keeps "kw".
            Prog.Einstellungen(3109, "N", 3166, "neu@example.invalid");
            Prog.Start("Info.INI_to_StickINI");
            string[] t = new string[500];
            ini.StickINI_einlesen(ref t);
            Assert.Equal(new[] { "N", "neu@example.invalid", "kw" }, new[] { t[37], t[46], t[43] });
            Assert.Empty(Prog.Dialoge);

            // ein Kennwort im Klartext meldet sich, alles andere wird uebernommen
            string[] z = File.ReadAllLines(Prog.Pfad("StickData/Stick.INI"));
            z[43] = "\"klar\"";
            File.WriteAllLines(Prog.Pfad("StickData/Stick.INI"), z);
            Prog.Start("Info.StickINI_to_INI");
            string[] k = Prog.Lesen();
            Assert.Equal(new[] { "klar", "neu@example.invalid" }, new[] { k[3115], k[3166] });
            Assert.Single(Prog.Dialoge);
        }

        [Fact]
        public void INI_Vergleich_meldet_geaenderte_Zeilenzahl()
        {
            Info info = new Info();
            // erstelle_INIConf records the current line count of SUEL.INI; INI_Vergleich compares
            // against it and leaves the ref flag false on a match.
            info.erstelle_INIConf(info.ZeilenZahl_ermitteln(Prog.Pfad("SUEL.INI")));
            bool Fehler = false;
            info.INI_Vergleich(ref Fehler);
            Assert.False(Fehler);
            // One extra line changes the count, and the call run through Start prints the flag,
            // now "True".
            File.AppendAllText(Prog.Pfad("SUEL.INI"), "zusaetzlich\n");
            Assert.Equal("True", Prog.Start("Info.INI_Vergleich", "False").Trim());
        }
    }
}
