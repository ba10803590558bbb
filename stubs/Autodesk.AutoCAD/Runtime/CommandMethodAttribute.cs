// Stand-in for the CAD host's .NET API. (Runtime): the attribute naming a command of a plug-in.
using System;
namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Marks a method run by a typed command name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public partial class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; private set; }
    }
}
