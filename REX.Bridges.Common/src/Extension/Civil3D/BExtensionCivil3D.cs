using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Extension.Civil3D
{
    /// <summary>
    /// The extension's product object in the CAD host: receives the framework's hooks from
    /// <see cref="BExtension"/> and gives the bridge code the host's documents and the conversions
    /// of points. The hooks do nothing by default; a bridge type overrides those it needs.
    /// </summary>
    public class BExtensionCivil3D : BExtensionObject, IBDataExtension
    {
        public BExtensionCivil3D(BExtension extension)
            : base(extension)
        {
        }

        #region Host

        /// <summary>
        /// The drawing the extension works in.
        /// </summary>
        public virtual Document AcadDocumentRef
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument; }
        }

        /// <summary>
        /// The road side of that drawing.
        /// </summary>
        public virtual CivilDocument CivilDocumentRef
        {
            get { return CivilApplication.ActiveDocument; }
        }

        /// <summary>
        /// The host object that holds the bridge being modified, or null for a new bridge.
        /// </summary>
        public virtual ObjectId? CivilElementId { get; set; }

        /// <summary>
        /// The CAD host has no data object of its own: BData then writes its data through the
        /// framework's file, and the factory keeps it with the bridge's objects.
        /// </summary>
        public virtual IBData Data
        {
            get { return null; }
        }

        public virtual BFactoryCivil3D Factory
        {
            get { return Extension.Factory as BFactoryCivil3D; }
        }

        public virtual Point3d AsPoint3d(BXyz value)
        {
            return new Point3d(value.X, value.Y, value.Z);
        }

        public virtual Vector3d AsVector3d(BXyz value)
        {
            return value.AsVector3d();
        }

        #endregion

        #region IREXExtension

        public virtual bool OnInitialize() { return true; }
        public virtual void OnCreate() { }
        public virtual void OnCreateLayout() { }
        public virtual void OnSetDialogs() { }
        public virtual void OnSetData() { }
        public virtual bool OnCanRun() { return true; }
        public virtual void OnRun() { }
        public virtual void OnShowResults() { }
        public virtual bool OnCanClose(REXCanCloseType Type) { return true; }
        public virtual void OnClose() { }
        public virtual void OnActivateLayout(REXLayoutItem LItem, bool Activate) { }
        public virtual void OnErrorSelected(REXErrorsEventArgs e) { }
        public virtual void OnPreferencesChanged() { }
        public virtual string OnGetText(string Name) { return null; }
        public virtual object OnCommand(ref REXCommand CommandStruct) { return null; }
        public virtual object OnEvent(ref REXEvent EventStruct) { return null; }

        #endregion
    }
}
