using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Tests.Start
{
    /// <summary>
    /// The CAD host stand-in run as the README starts it (mono CadHost.exe -menu ... drawing), in a
    /// folder of its own that also serves as the user's home (where the start writes its menu file).
    /// </summary>
    internal sealed class CadHostSession : IDisposable
    {
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public static readonly string BinFolder = Path.GetDirectoryName(new Uri(typeof(CadHostSession).Assembly.CodeBase).LocalPath);
        public static readonly string StartDll = Path.Combine(BinFolder, "REX.AREXC3DStart.dll");

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "cadhost-" + Guid.NewGuid().ToString("N"));

        public CadHostSession(string mainMenuXml, string drawingXml = "<Drawing><Entities /><NamedObjects /></Drawing>")
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(MenuFile, mainMenuXml);
            File.WriteAllText(Path.Combine(Folder, "Drawing.xml"), drawingXml);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(BinFolder, "CadHost.exe") + "\" -menu \"" + MenuFile + "\" \"" + Path.Combine(Folder, "Drawing.xml") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Folder
            };
            info.EnvironmentVariables["HOME"] = Folder;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(Folder, ".config");
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Windows an extension shows (its main window, message boxes) are answered with OK.
            info.EnvironmentVariables["REX_DIALOGS"] = "OK";
            process = new Process { StartInfo = info };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        public string MenuFile
        {
            get { return Path.Combine(Folder, "Main.cuix"); }
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        /// <summary>Waits until the output holds the text; false after 60 s.</summary>
        public bool WaitFor(string text)
        {
            for (int i = 0; i < 600 && !Output.Contains(text); i++)
                Thread.Sleep(100);
            return Output.Contains(text);
        }

        /// <summary>Ends the input, waits for the host to end and returns all it printed.</summary>
        public string End()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(60000))
                process.Kill();
            process.WaitForExit();
            return Output;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                End();
            process.Dispose();
            try { Directory.Delete(Folder, true); }
            catch (IOException) { }
        }
    }
}
