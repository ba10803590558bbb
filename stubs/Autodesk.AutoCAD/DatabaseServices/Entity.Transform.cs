// Stand-in for the CAD host's .NET API. (DatabaseServices): entity transforms.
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
    }
}
