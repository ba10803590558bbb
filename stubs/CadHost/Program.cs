// Stand-in for the CAD host program: opens a drawing file (plain XML, see Database.Start.cs),
// sets the main menu file (MENUNAME), then runs the lines of its standard input: a command name
// (the words after it answer its prompts), a LISP call "(Name arg ...)", NETLOAD <assembly>
// (loads a plug-in, registers its [CommandMethod]s and [LispFunction]s and calls Initialize of
// its IExtensionApplication classes), SAVE <file>, QUIT. At the end of the input it calls
// Terminate of the loaded plug-ins.
//   CadHost.exe [-menu <main menu file>] [-profile <profile name>] [<drawing file>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace CadHost
{
    public static class Program
    {
        private static readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, MethodInfo> lispFunctions = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<Type, object> commandObjects = new Dictionary<Type, object>();
        private static readonly List<IExtensionApplication> applications = new List<IExtensionApplication>();
        private static readonly HostCommandLine input = new HostCommandLine(Console.In);

        public static int Main(string[] args)
        {
            string menu = Path.Combine(Environment.CurrentDirectory, "Main.cuix"), profile = null, drawing = Path.Combine(Environment.CurrentDirectory, "Drawing1.xml");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-menu" && i + 1 < args.Length)
                    menu = args[++i];
                else if (args[i] == "-profile" && i + 1 < args.Length)
                    profile = args[++i];
                else
                    drawing = args[i];
            }
            // The host names its main menu without the extension.
            Application.SetSystemVariable("MENUNAME", Path.Combine(Path.GetDirectoryName(Path.GetFullPath(menu)), Path.GetFileNameWithoutExtension(menu)));
            if (profile != null)
                ((Autodesk.AutoCAD.Interop.AcadApplication)Application.AcadApplication).Preferences.Profiles.ActiveProfile = profile;
            Autodesk.AutoCAD.EditorInput.Editor.Input = input;
            Application.DocumentManager.Open(drawing);
            Output.WriteLine("Drawing: " + drawing);

            string line;
            while ((line = NextLine()) != null)
            {
                if (!Run(line))
                    break;
            }

            for (int i = applications.Count - 1; i >= 0; i--)
                Call(() => applications[i].Terminate());
            Output.WriteLine("End.");
            return 0;
        }

        private static TextWriter Output
        {
            get { return HostCommandLine.Out; }
        }

        /// <summary>What was sent to execute runs first, then the words left on a command's line, then the next input line.</summary>
        private static string NextLine()
        {
            if (HostCommandLine.SentToExecute.Count > 0)
                return HostCommandLine.SentToExecute.Dequeue();
            if (HostCommandLine.PendingAnswers.Count > 0)
                return HostCommandLine.PendingAnswers.Dequeue();
            return input.Lines.ReadLine();
        }

        /// <summary>Runs one input line; false ends the session.</summary>
        private static bool Run(string line)
        {
            line = line.Trim();
            while (line.StartsWith("^C", StringComparison.OrdinalIgnoreCase))
                line = line.Substring(2).TrimStart();
            if (line.Length == 0 || line.StartsWith(";"))
                return true;
            Output.WriteLine("Command: " + line);
            if (line.StartsWith("("))
            {
                Call(() => CallLisp(line));
                return true;
            }
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            foreach (string word in words.Skip(1))
                HostCommandLine.PendingAnswers.Enqueue(word);
            string name = words[0].TrimStart('_', '.');
            MethodInfo command;
            // QUIT and EXIT end the session at once without saving, whereas AutoCAD asks whether
            // to save a changed drawing.
            if (name.Equals("QUIT", StringComparison.OrdinalIgnoreCase) || name.Equals("EXIT", StringComparison.OrdinalIgnoreCase))
                return false;
            if (name.Equals("NETLOAD", StringComparison.OrdinalIgnoreCase))
            {
                string file = HostCommandLine.ReadAnswer("Assembly file name:");
                if (file != null)
                    Call(() => NetLoad(file));
            }
            else if (name.Equals("SAVE", StringComparison.OrdinalIgnoreCase))
            {
                string file = HostCommandLine.ReadAnswer("Save drawing as:");
                if (file != null)
                    Call(() => { Application.DocumentManager.MdiActiveDocument.Database.WriteDrawingFile(file); Output.WriteLine("Saved " + file); });
            }
            else if (commands.TryGetValue(name, out command))
            {
                Call(() => command.Invoke(command.IsStatic ? null : CommandObject(command.DeclaringType), null));
            }
            else
            {
                Output.WriteLine("Unknown command \"" + name.ToUpperInvariant() + "\".");
            }
            return true;
        }

        /// <summary>Runs a call; an error is printed and the host goes on.</summary>
        private static void Call(Action action)
        {
            try
            {
                action();
            }
            catch (System.Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                Output.WriteLine("Error: " + ex.GetType().Name + ": " + ex.Message);
                if (Environment.GetEnvironmentVariable("CADHOST_TRACE") != null) Output.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>The host makes one object per command class for the document.</summary>
        private static object CommandObject(Type type)
        {
            object instance;
            if (!commandObjects.TryGetValue(type, out instance))
                commandObjects[type] = instance = Activator.CreateInstance(type);
            return instance;
        }

        private static void NetLoad(string file)
        {
            Assembly assembly = Assembly.LoadFrom(file);
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
            foreach (Type type in types)
            {
                // Methods of every type in the assembly are registered; AutoCAD, when an assembly
                // marks classes with CommandClassAttribute, looks for commands only in those.
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
                {
                    foreach (CommandMethodAttribute attribute in method.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                        commands[attribute.GlobalName] = method;
                    foreach (LispFunctionAttribute attribute in method.GetCustomAttributes(typeof(LispFunctionAttribute), false))
                        lispFunctions[attribute.GlobalName] = method;
                }
            }
            Output.WriteLine("Loaded " + assembly.GetName().Name);
            foreach (Type type in types.Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
            {
                IExtensionApplication application = (IExtensionApplication)Activator.CreateInstance(type);
                applications.Add(application);
                application.Initialize();
            }
        }

        private static void CallLisp(string line)
        {
            // Parentheses are only trimmed from the ends and nested lists are not evaluated,
            // unlike AutoLISP: "(Foo (list 1 2))" becomes the tokens Foo, "(list", "1" and "2", so
            // Foo gets nil, 1 and 2 rather than one list.
            List<string> tokens = LispTokens(line.Trim().TrimStart('(').TrimEnd(')'));
            MethodInfo function;
            if (tokens.Count == 0 || !lispFunctions.TryGetValue(tokens[0], out function))
            {
                Output.WriteLine("; error: no function definition: " + (tokens.Count == 0 ? "nil" : tokens[0].ToUpperInvariant()));
                return;
            }
            ResultBuffer arguments = tokens.Count > 1 ? new ResultBuffer(tokens.Skip(1).Select(LispValue).ToArray()) : null;
            object result = function.Invoke(function.IsStatic ? null : CommandObject(function.DeclaringType), function.GetParameters().Length == 0 ? null : new object[] { arguments });
            Output.WriteLine(LispText(result));
        }

        private static List<string> LispTokens(string text)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i])) { i++; continue; }
                int start = i;
                if (text[i] == '"')
                {
                    for (i++; i < text.Length && text[i] != '"'; i++)
                        if (text[i] == '\\') i++;
                    i++;
                }
                else
                {
                    while (i < text.Length && !char.IsWhiteSpace(text[i])) i++;
                }
                tokens.Add(text.Substring(start, Math.Min(i, text.Length) - start));
            }
            return tokens;
        }

        private static TypedValue LispValue(string token)
        {
            int intValue;
            double doubleValue;
            // Only \\ and \" are unescaped here; AutoLISP also reads escapes such as \n and \t,
            // which reach the plug-in as two characters in this stub.
            if (token.StartsWith("\""))
                return new TypedValue((int)LispDataType.Text, token.Trim('"').Replace("\\\\", "\u0001").Replace("\\\"", "\"").Replace("\u0001", "\\"));
            // Integers come as 32-bit values: some plug-ins read only Int32 (GenerateSections, PickColor).
            if (int.TryParse(token, out intValue))
                return new TypedValue((int)LispDataType.Int32, intValue);
            if (double.TryParse(token, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleValue))
                return new TypedValue((int)LispDataType.Double, doubleValue);
            // Every other token, T and symbol names included, arrives as nil in this stub, whereas
            // AutoLISP evaluates a symbol and passes T as T_atom.
            return new TypedValue((int)LispDataType.Nil, null);
        }

        private static string LispText(object value)
        {
            if (value == null)
                return "nil";
            if (value is string)
                return "\"" + value + "\"";
            if (value is ResultBuffer)
                return "(" + string.Join(" ", ((ResultBuffer)value).AsArray().Select(v => LispText(v.Value))) + ")";
            if (value is bool)
                return (bool)value ? "T" : "nil";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
