// Stand-in for the BIM host program itself: opens a document file (the plain XML format of
// Autodesk.Revit.DB.DocumentFile), runs one external command (a class implementing
// IExternalCommand, from an assembly) on it as the active document, prints the command's Result
// and, when it succeeded, saves the document.
//   BimHost <document.xml> <assembly.dll> <Namespace.CommandClass> [-select id,id,...] [-save out.xml] [-journal key=value]
using System;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BimHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: BimHost <document.xml> <assembly.dll> <Namespace.CommandClass> [-select id,id,...] [-save out.xml] [-journal key=value]");
                return 2;
            }
            string savePath = args[0];
            Document document = DocumentFile.Load(args[0]);
            var uiDocument = new UIDocument(document);
            var commandData = new ExternalCommandData(new UIApplication(new Autodesk.Revit.ApplicationServices.Application(), uiDocument));
            for (int i = 3; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "-journal")
                {
                    string[] entry = args[i + 1].Split(new[] { '=' }, 2);
                    commandData.JournalData[entry[0]] = entry.Length > 1 ? entry[1] : "";
                }
                else if (args[i] == "-save")
                {
                    savePath = args[i + 1];
                }
                else if (args[i] == "-select")
                {
                    foreach (string id in args[i + 1].Split(','))
                    {
                        uiDocument.Selection.GetElementIds().Add(new ElementId(int.Parse(id)));
                    }
                }
            }

            Type type = Assembly.LoadFrom(args[1]).GetType(args[2], true);
            var command = (IExternalCommand)Activator.CreateInstance(type);
            string message = "";
            Result result;
            try
            {
                result = command.Execute(commandData, ref message, new ElementSet());
            }
            catch (Exception exception)
            {
                // The host reports a command that throws as failed.
                result = Result.Failed;
                message = exception.ToString();
            }

            Console.WriteLine("Result: " + result);
            if (!string.IsNullOrEmpty(message))
            {
                Console.WriteLine("Message: " + message);
            }
            if (result != Result.Succeeded)
            {
                // The host keeps no change of a command that failed or was cancelled.
                Console.WriteLine("Document not saved.");
                return 1;
            }
            DocumentFile.Save(document, savePath);
            Console.WriteLine("Saved " + savePath);
            return 0;
        }
    }
}
