// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): the host's command line.
// Typed input comes one line at a time; the words after a command on its line answer its prompts
// first (a space ends an answer, as in a menu macro). Strings sent to execute wait in a queue
// that the host runs before it reads the next line.
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.ApplicationServices
{
    internal static class HostCommandLine
    {
        internal static TextReader In = Console.In;
        internal static TextWriter Out = Console.Out;
        internal static readonly Queue<string> PendingAnswers = new Queue<string>();
        internal static readonly Queue<string> SentToExecute = new Queue<string>();

        /// <summary>The answer to a prompt: a word left on the command's line, else the next line; null at the end of the input.</summary>
        internal static string ReadAnswer(string prompt)
        {
            Out.Write(prompt + " ");
            string answer = PendingAnswers.Count > 0 ? PendingAnswers.Dequeue() : In.ReadLine();
            Out.WriteLine(answer ?? "");
            return answer;
        }
    }
}
