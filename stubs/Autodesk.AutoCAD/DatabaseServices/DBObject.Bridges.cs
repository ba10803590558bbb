// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): an object's extended data, erasing it, and copying it.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObject
    {
        ResultBuffer _XData;

        /// <summary>The object's extended data (a copy is kept).</summary>
        public ResultBuffer XData
        {
            get { return _XData == null ? null : new ResultBuffer(_XData.AsArray()); }
            set { _XData = value == null ? null : new ResultBuffer(value.AsArray()); }
        }

        public void Erase()
        {
            Erase(true);
        }

        /// <summary>A copy of the object, not in any database.</summary>
        public virtual object Clone()
        {
            DBObject copy = (DBObject)MemberwiseClone();
            copy.Database = null;
            copy.Handle = 0;
            return copy;
        }
    }
}
