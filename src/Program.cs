using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    /// <summary>
    /// Das cmd-Programm: ruft eine oeffentliche Methode der Klassen auf, direkt oder als Task.
    /// Aufruf: SUEL.exe Klasse.Methode [Parameter ...]
    /// </summary>
    static class Program
    {
        static readonly Type[] Klassen = { typeof(Info), typeof(Ini), typeof(cmdMail), typeof(Teste_Netzwerk), typeof(Info.RegistryUtils) };

        [STAThread]
        static int Main(string[] args)
        {
            string[] Name = args.Length > 0 ? args[0].Split('.') : new string[0];
            Type Klasse = Name.Length == 2 ? Klassen.FirstOrDefault(k => k.Name == Name[0]) : null;
            string[] Werte = args.Skip(1).ToArray();
            object[] Parameter = null;
            MethodInfo Methode = Klasse == null ? null : Klasse.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .FirstOrDefault(m => m.Name == Name[1] && (Parameter = Parameter_umwandeln(m.GetParameters(), Werte)) != null);
            if (Methode == null)
            {
                Console.WriteLine("Aufruf: SUEL.exe <Klasse>.<Methode> [Parameter ...]   Klassen: " + string.Join(", ", Klassen.Select(k => k.Name)));
                return 1;
            }

            // erster Start: Muster-INI und die Ordner, in die geschrieben wird
            Ini datei = new Ini();
            if (!File.Exists(Application.StartupPath + "\\SUEL.INI"))
                datei.INI_default_erzeugen();
            Info info = new Info();
            foreach (string Ordner in new[] { "LogProt\\LogProtArchiv", "Config", "StickData", "AddOns\\cmd", "AddOns\\iperf", "AddOns\\CleanWipe", "AddOns\\Win7" })
                info.Ordner_Check(Application.StartupPath + "\\" + Ordner);

            // das Array INI_Werte wird nicht eingegeben, sondern aus der SUEL.INI gelesen
            ParameterInfo[] Param = Methode.GetParameters();
            for (int i = 0; i < Param.Length; i++)
            {
                if (Typ(Param[i]) == typeof(string[]))
                {
                    string[] INI_Werte = new string[6000];
                    datei.INI_einlesen(ref INI_Werte);
                    Parameter[i] = INI_Werte;
                }
            }

            object Ergebnis = Methode.Invoke(Methode.IsStatic ? null : Activator.CreateInstance(Klasse), Parameter);
            if (Methode.ReturnType != typeof(void))
                Console.WriteLine(Ergebnis);
            for (int i = 0; i < Param.Length; i++)
            {
                if (Param[i].ParameterType.IsByRef && Typ(Param[i]) != typeof(string[]))
                    Console.WriteLine(Parameter[i]);
            }
            return 0;
        }

        static Type Typ(ParameterInfo p)
        {
            return p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
        }

        // null, wenn Anzahl oder Typ der Parameter nicht passen
        static object[] Parameter_umwandeln(ParameterInfo[] Param, string[] Werte)
        {
            if (Param.Count(p => Typ(p) != typeof(string[])) != Werte.Length)
                return null;
            object[] Ergebnis = new object[Param.Length];
            int j = 0;
            foreach (ParameterInfo p in Param)
            {
                Type t = Typ(p);
                if (t == typeof(string[]))
                    continue;
                try
                {
                    if (t.IsEnum)
                        Ergebnis[p.Position] = Enum.Parse(t, Werte[j]);
                    else if (t == typeof(string) || t == typeof(object))
                        Ergebnis[p.Position] = Werte[j];
                    else if (t == typeof(int) || t == typeof(long) || t == typeof(bool) || t == typeof(double))
                        Ergebnis[p.Position] = Convert.ChangeType(Werte[j], t);
                    else
                        return null;
                }
                catch (Exception)
                {
                    return null;
                }
                j++;
            }
            return Ergebnis;
        }
    }
}
