// Stand-in for the extension framework (Autodesk.REX.Framework): one entry of a module's references.
namespace Autodesk.REX.Framework
{
    public partial class REXReference
    {
        public object Value;

        public REXReference(object value)
        {
            Value = value;
        }

        public string AsString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }
}
