using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using REX.Bridges.Common.Resources.Dialogs.Bridge;

namespace REX.Bridges.Common.Extension.Civil3D
{
    /// <summary>
    /// A bridge type in the CAD host: its road is picked from the drawing's corridors (or read back
    /// with a bridge stored in the drawing) when the extension starts, and Run builds the bridge's
    /// solids and stores its data in the drawing.
    /// </summary>
    public class BExtensionCivil3DBridge : BExtensionCivil3D
    {
        public BExtensionCivil3DBridge(BExtension extension)
            : base(extension)
        {
        }

        public override bool OnInitialize()
        {
            List<ObjectId> corridors = new List<ObjectId>();
            foreach (ObjectId corridor in CivilDocumentRef.CorridorCollection)
            {
                corridors.Add(corridor);
            }

            // Without a corridor there is no road to build the bridge on.
            if (corridors.Count == 0)
            {
                Extension.Errors.AddExtensionStartedWithoutAnyRoadObjectSelected();
                return false;
            }

            // OK prepares the road of the chosen baseline and region, Edit reads back the road and
            // bridge stored with a bridge picked in the drawing, Cancel closes the extension.
            using (BCivilRoadDefinitionForm dialog = new BCivilRoadDefinitionForm(Extension, corridors))
            {
                dialog.ShowDialog();
            }

            return Extension.Road != null && base.OnInitialize();
        }

        public override void OnRun()
        {
            base.OnRun();
            Factory.Create(Extension.Bridge);
        }
    }
}
