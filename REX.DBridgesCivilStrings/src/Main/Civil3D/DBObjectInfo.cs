using Autodesk.AutoCAD.DatabaseServices;

namespace REX.DBridgesCivilStrings.Main.Civil3D
{
    /// <summary>
    /// Name and id of one object of the drawing (site, style, label set, surface, layer or
    /// alignment), as the lists of ExtensionCivil3D offer them.
    /// </summary>
    public class DBObjectInfo
    {
        public DBObjectInfo(string name, ObjectId objectId)
        {
            Name = name;
            ObjectId = objectId;
        }

        public string Name { get; private set; }

        public ObjectId ObjectId { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
