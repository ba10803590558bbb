// Stand-in for the BIM host's API (Autodesk.Revit.DB): a parameter of an element; its value is kept with the element's stored values.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Parameter
    {
        internal Parameter(Element element, string name, StorageType storageType, ParameterType parameterType)
        {
            Element = element;
            StorageType = storageType;
            Definition = new Definition { Name = name, ParameterType = parameterType };
        }

        public Element Element { get; private set; }
        public Definition Definition { get; private set; }
        public StorageType StorageType { get; private set; }
        public bool IsReadOnly { get; internal set; }

        string Text
        {
            get { string t; return Element.ParameterValues.TryGetValue(Definition.Name, out t) ? t : null; }
        }

        public double AsDouble() { double v; return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0; }
        public int AsInteger() { int v; return int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; }
        public string AsString() { return Text; }

        public bool Set(double value) { return SetText(value.ToString("R", CultureInfo.InvariantCulture)); }
        public bool Set(int value) { return SetText(value.ToString(CultureInfo.InvariantCulture)); }
        public bool Set(string value) { return SetText(value); }

        /// <summary>Stores the value with the element (undone when the transaction is rolled back).</summary>
        internal bool SetText(string text)
        {
            // A read-only parameter gives false here, while Revit's Parameter.Set throws for a
            // read-only parameter.
            if (IsReadOnly)
                return false;
            string name = Definition.Name;
            string old = Text;
            Element.Document.Change(() => { if (old == null) Element.ParameterValues.Remove(name); else Element.ParameterValues[name] = old; });
            if (text == null)
                Element.ParameterValues.Remove(name);
            else
                Element.ParameterValues[name] = text;
            return true;
        }
    }
}
