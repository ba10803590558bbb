using System.ComponentModel;

namespace REX.Bridges.Common.Bridge.StringExtraction
{
    /// <summary>
    /// One string (a named line of points along a spanned element) that can be extracted from the
    /// bridge, and whether the user wants it created.
    /// </summary>
    public class StringData
    {
        public StringData(BSpannedElement element, string shortName)
        {
            Element = element;
            ShortName = shortName;
        }

        [Browsable(false)]
        public BSpannedElement Element { get; private set; }

        /// <summary>
        /// The string's name within its element.
        /// </summary>
        public string ShortName { get; private set; }

        /// <summary>
        /// The element's name followed by the string's name.
        /// </summary>
        public string FullName
        {
            get { return Element.Name + " " + ShortName; }
        }

        public bool ShouldBeCreated { get; set; }

        public override string ToString()
        {
            return FullName;
        }
    }
}
