// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): the host's command line.
// Typed input comes one line at a time; the words after a command on its line answer its prompts
// first (a space ends an answer, as in a menu macro): Editor.Input serves them before the next
// line. Strings sent to execute wait in a queue that the host runs before it reads the next line.
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.ApplicationServices
{
    internal sealed class HostCommandLine : TextReader
    {
        internal static TextWriter Out = Console.Out;
        internal static readonly Queue<string> PendingAnswers = new Queue<string>();
        internal static readonly Queue<string> SentToExecute = new Queue<string>();

        private readonly TextReader lines;

        internal HostCommandLine(TextReader lines)
        {
            this.lines = lines;
        }

        /// <summary>The typed lines, without the words left on a command's line.</summary>
        internal TextReader Lines
        {
            get { return lines; }
        }

        public override string ReadLine()
        {
            return PendingAnswers.Count > 0 ? PendingAnswers.Dequeue() : lines.ReadLine();
        }

        /// <summary>The answer to a prompt, echoed after it; null at the end of the input.</summary>
        internal static string ReadAnswer(string prompt)
        {
            Out.Write(prompt + " ");
            string answer = Autodesk.AutoCAD.EditorInput.Editor.Input.ReadLine();
            Out.WriteLine(answer ?? "");
            return answer;
        }
    }
}
