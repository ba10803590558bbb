using Autodesk.REX.Framework;

namespace REX.DBridgesCivilStrings
{
    /// <summary>
    /// The module's class the framework starts (its installed-modules list names it): it makes the
    /// extension once and hands it to the framework.
    /// </summary>
    public class Application : REXApplication
    {
        private Extension _extension;

        public override REXExtension GetExtension()
        {
            if (_extension == null)
            {
                _extension = new Extension(this);
            }

            return _extension;
        }
    }
}
