// Stand-in for the BIM host's API (Autodesk.Revit.DB.ExtensibleStorage): sets up a field while its
// schema is being built.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class FieldBuilder : IDisposable
    {
        private readonly Field _field;

        internal FieldBuilder(Field field)
        {
            _field = field;
        }

        public FieldBuilder SetDocumentation(string documentation)
        {
            _field.Documentation = documentation;
            return this;
        }

        public void Dispose()
        {
        }
    }
}
