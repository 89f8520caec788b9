/*
 * Runs one public method of a fixed set of types from the command line and prints what it returns.
 * Main splits the first argument into a type and a method name, then tries each same-named method
 * in turn. Parameter_umwandeln and Umwandeln turn the remaining arguments into that method's
 * parameter types, and the first method whose count and types fit is used. Before the call, Main
 * makes sure SUEL.INI and the working folders exist, and it fills the settings parameters from the
 * INI files. After the call it prints the return value and every ref output, and it exits with 1
 * on a usage error or 0 otherwise.
 */
using System;
using System.IO;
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
        /// <summary>
        /// Only these types can be called. Lookup compares Type.Name, so the nested type is
        /// addressed as "RegistryUtils". If two entries shared a name, the later one would win.
        /// </summary>
        static readonly Type[] Klassen = { typeof(Info), typeof(Ini), typeof(cmdMail), typeof(Teste_Netzwerk), typeof(Info.RegistryUtils) };

        [STAThread]
        static int Main(string[] args)
        {
            // For example, "Info.Ordner_Check C:\x" gives Name {"Info","Ordner_Check"} and Werte
            // {"C:\x"}. A name with no dot or with two dots does not have length 2 and ends in the
            // usage message.
            string[] Name = args.Length > 0 ? args[0].Split('.') : new string[0];
            string[] Werte = new string[args.Length > 0 ? args.Length - 1 : 0];
            for (int i = 0; i < Werte.Length; i++)
                Werte[i] = args[i + 1];

            Type Klasse = null;
            if (Name.Length == 2)
            {
                foreach (Type k in Klassen)
                {
                    if (k.Name == Name[0])
                        Klasse = k;
                }
            }
            MethodInfo Methode = null;
            object[] Parameter = null;
            if (Klasse != null)
            {
                // DeclaredOnly keeps out inherited members such as ToString. Overloads are tried
                // in reflection order. A failed attempt only overwrites Parameter, which is used
                // only once Methode is set.
                foreach (MethodInfo m in Klasse.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    if (Methode == null && m.Name == Name[1])
                    {
                        Parameter = Parameter_umwandeln(m.GetParameters(), Werte);
                        if (Parameter != null)
                            Methode = m;
                    }
                }
            }
            if (Methode == null)
            {
                string Liste = "";
                foreach (Type k in Klassen)
                    Liste += (Liste == "" ? "" : ", ") + k.Name;
                Console.WriteLine("Aufruf: SUEL.exe <Klasse>.<Methode> [Parameter ...]   Klassen: " + Liste);
                return 1;
            }

            // erster Start: Muster-INI und die Ordner, in die geschrieben wird
            Ini datei = new Ini();
            // This runs only after a method has matched, so a usage error leaves the disk
            // untouched.
            if (!File.Exists(Application.StartupPath + "\\SUEL.INI"))
                datei.INI_default_erzeugen();
            Info info = new Info();
            foreach (string Ordner in new[] { "LogProt\\LogProtArchiv", "Config", "StickData", "AddOns\\cmd", "AddOns\\iperf", "AddOns\\CleanWipe", "AddOns\\Win7" })
                info.Ordner_Check(Application.StartupPath + "\\" + Ordner);

            // INI_Werte und StickINI_Werte werden nicht eingegeben, sondern aus SUEL.INI und Stick.INI gelesen
            ParameterInfo[] Param = Methode.GetParameters();
            // Settings parameters are recognized by their name, not their type. Parameter gets
            // whatever array the reader leaves in the ref variable.
            for (int i = 0; i < Param.Length; i++)
            {
                if (Param[i].Name == "INI_Werte")
                {
                    string[] INI_Werte = new string[6000];
                    datei.INI_einlesen(ref INI_Werte);
                    Parameter[i] = INI_Werte;
                }
                else if (Param[i].Name == "StickINI_Werte")
                {
                    string[] StickINI_Werte = new string[500];
                    datei.StickINI_einlesen(ref StickINI_Werte);
                    Parameter[i] = StickINI_Werte;
                }
            }

            // Instance methods get a fresh object from the parameterless constructor. Invoke
            // writes ref results back into Parameter, and the loop below reads them from there.
            object Ergebnis = Methode.Invoke(Methode.IsStatic ? null : Activator.CreateInstance(Klasse), Parameter);
            // A null result prints an empty line.
            if (Methode.ReturnType != typeof(void))
                Console.WriteLine(Ergebnis);
            // ref-Werte: eine Zeile je Wert, ein Array eine Zeile je Element
            for (int i = 0; i < Param.Length; i++)
            {
                // Settings arrays are passed by ref but are not echoed.
                if (!Param[i].ParameterType.IsByRef || Einstellungen(Param[i]))
                    continue;
                if (Parameter[i] is Array)
                {
                    foreach (object Element in (Array)Parameter[i])
                        Console.WriteLine(Element);
                }
                else
                    Console.WriteLine(Parameter[i]);
            }
            return 0;
        }

        static Type Typ(ParameterInfo p)
        {
            // Turns a by-ref type such as int& into int, so conversion and array checks see the
            // real type.
            return p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
        }

        static bool Einstellungen(ParameterInfo p)
        {
            return p.Name == "INI_Werte" || p.Name == "StickINI_Werte";
        }

        // nicht eingegeben: die Einstellungen und ref-Arrays (die beginnen leer)
        static bool Eingegeben(ParameterInfo p)
        {
            // Only these parameters take a command-line value. Ref arrays serve as outputs.
            return !Einstellungen(p) && !(p.ParameterType.IsByRef && Typ(p).IsArray);
        }

        // null, wenn Anzahl oder Typ der Parameter nicht passen
        static object[] Parameter_umwandeln(ParameterInfo[] Param, string[] Werte)
        {
            int Anzahl = 0;
            foreach (ParameterInfo p in Param)
            {
                if (Eingegeben(p))
                    Anzahl++;
            }
            // The count must match exactly, because there are no optional or default arguments.
            if (Anzahl != Werte.Length)
                return null;
            object[] Ergebnis = new object[Param.Length];
            int j = 0;
            foreach (ParameterInfo p in Param)
            {
                if (!Eingegeben(p))
                {
                    // Ref arrays start as empty arrays of their element type. Settings slots stay
                    // null until Main fills them.
                    if (!Einstellungen(p))
                        Ergebnis[p.Position] = Array.CreateInstance(Typ(p).GetElementType(), 0);
                    continue;
                }
                try
                {
                    Ergebnis[p.Position] = Umwandeln(Typ(p), Werte[j]);
                }
                catch (Exception)
                {
                    // Any conversion failure, such as a bad format, an overflow, an unknown enum
                    // name or an unsupported type, rejects this overload, so Main goes on to the
                    // next one.
                    return null;
                }
                j++;
            }
            return Ergebnis;
        }

        // ein Array wird als ein Wert eingegeben, die Elemente durch Kommas getrennt
        static object Umwandeln(Type t, string Wert)
        {
            if (t.IsArray)
            {
                // For int[], "1,2,3" becomes {1,2,3}. An empty string yields one empty element,
                // which fails for numbers.
                string[] Teile = Wert.Split(',');
                Array Feld = Array.CreateInstance(t.GetElementType(), Teile.Length);
                for (int i = 0; i < Teile.Length; i++)
                    Feld.SetValue(Umwandeln(t.GetElementType(), Teile[i]), i);
                return Feld;
            }
            if (t.IsEnum)
                return Enum.Parse(t, Wert);
            if (t == typeof(string) || t == typeof(object))
                return Wert;
            if (t == typeof(int) || t == typeof(long) || t == typeof(bool) || t == typeof(double))
                return Convert.ChangeType(Wert, t);
            // Caught in Parameter_umwandeln, so an unsupported parameter type only disqualifies
            // this overload.
            throw new ArgumentException(t.Name);
        }
    }
}
