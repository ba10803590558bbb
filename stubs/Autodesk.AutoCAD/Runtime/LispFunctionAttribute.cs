// Stand-in for the CAD host's .NET API. (Runtime): the attribute naming a LISP function of a plug-in.
using System;
namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Marks a method callable from a typed LISP call (Name arg ...).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public partial class LispFunctionAttribute : Attribute
    {
        public LispFunctionAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; private set; }
    }
}
