// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): entity transforms. The transform
// applied so far is kept and written to the drawing file (Transform, 16 numbers by rows) when it
// is not the identity.
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Entity
    {
        /// <summary>
        /// The transform applied so far (identity for a new entity); each call multiplies the new
        /// matrix in front.
        /// </summary>
        public Matrix3d Transform { get; private set; } = Matrix3d.Identity;

        public virtual void TransformBy(Matrix3d transform)
        {
            Transform = transform * Transform;
        }

        internal override void WriteTo(XElement element)
        {
            base.WriteTo(element);
            if (!Transform.IsEqualTo(Matrix3d.Identity, 0))
                element.SetAttributeValue("Transform", Transform.ToString());
        }

        internal override void ReadFrom(XElement element)
        {
            base.ReadFrom(element);
            var text = (string)element.Attribute("Transform");
            if (text != null)
                Transform = new Matrix3d(text.Split(',').Select(item => double.Parse(item, CultureInfo.InvariantCulture)).ToArray());
        }
    }
}
