/*
 * Tests drive Prog by a "Klasse.Methode" name plus string arguments. Prozess runs the call against
 * a folder and returns the exit code and captured output. Start returns the output directly after
 * Neu has been called. Cases cover first-start setup, rejected calls, ref parameters and
 * comma-separated arrays.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace ServerUeberwachungLight.Tests
{
    public class StartTests
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own empty folder from
        /// a new GUID.
        /// </summary>
        readonly string Ordner = Path.Combine(Path.GetTempPath(), "SUEL_Start_" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void Start_ruft_Methode_auf_und_schreibt_beim_ersten_Start_INI_und_Ordner()
        {
            string Ausgabe;
            Assert.Equal(0, Prog.Prozess(Ordner, out Ausgabe, "Info.aktuellerMonat"));
            // Expects the German month name whatever the machine's culture is.
            Assert.Equal(new CultureInfo("de-DE").DateTimeFormat.GetMonthName(DateTime.Now.Month), Ausgabe.Trim());
            Assert.Equal(4821, File.ReadAllLines(Path.Combine(Ordner, "SUEL.INI")).Length);
            foreach (string d in new[] { "LogProt/LogProtArchiv", "Config", "StickData", "AddOns/cmd", "AddOns/iperf", "AddOns/CleanWipe", "AddOns/Win7" })
                Assert.True(Directory.Exists(Path.Combine(Ordner, d)), d);

            // The numeric strings must be converted to the method's parameter types, and the
            // boolean result is printed as "True".
            Assert.Equal(0, Prog.Prozess(Ordner, out Ausgabe, "Info.Speicherplatzwarnungen_erstellen", "10239", "10"));
            Assert.Equal("True", Ausgabe.Trim());
        }

        [Theory]
        [InlineData()]
        [InlineData("Info.gibtEsNicht")]
        [InlineData("Fremd.aktuellerMonat")]
        [InlineData("Info.Speicherplatzwarnungen_erstellen", "zehn", "10")]
        public void Start_unbekannter_Aufruf_gibt_Verwendung_und_Code_1(params string[] args)
        {
            string Ausgabe;
            Assert.Equal(1, Prog.Prozess(Ordner, out Ausgabe, args));
            Assert.StartsWith("Aufruf: SUEL.exe <Klasse>.<Methode>", Ausgabe);
            // The test requires that a rejected call creates no INI file.
            Assert.False(File.Exists(Path.Combine(Ordner, "SUEL.INI")));
        }

        [Fact]
        public void Start_gibt_ref_Parameter_aus()
        {
            Prog.Neu();
            Assert.Equal("127.0.0.1", Prog.Start("Info.convert_IP", "127.000.000.001").Trim());
        }

        [Fact]
        public void Start_nimmt_Arrays_mit_Kommas_und_gibt_ref_Arrays_aus()
        {
            Prog.Neu();
            Prog.Start("Info.ScanProtokoll_erstellen", "Scan", "127.0.0.1,127.0.0.2", "2");
            // Skip(6) passes the header lines, leaving one address per line from the comma-split
            // array.
            Assert.Equal(new[] { "127.0.0.1", "127.0.0.2" }, File.ReadAllLines(Prog.Pfad("LogProt/Scanprotokoll.txt")).Skip(6));
            Prog.Start("Info.SEP_SignatureDates_Protokoll_erstellen", "SEP", "01.12.2026,02.12.2026,03.12.2026", "3", "0", "2", "True,False,True", "False");
            // The expected output keeps only the dates whose flag is True.
            Assert.Equal(new[] { "01.12.2026", "03.12.2026" }, File.ReadAllLines(Prog.Pfad("LogProt/SEPprotokoll.txt")).Skip(6));
            Prog.Start("Info.erstelle_RoboCopySkriptBat", "robo.cmd", "D:\\Daten", "E:\\Ziel", " /MIR");
            // Ref array output comes one element per line, so splitting on '\n' yields the two
            // lines of the script.
            Assert.Equal(File.ReadAllLines(Prog.Pfad("robo.cmd")), Prog.Start("cmdMail.RoboCopySkript_einlesen", "robo.cmd").Split('\n').Take(2));
        }
    }
}
