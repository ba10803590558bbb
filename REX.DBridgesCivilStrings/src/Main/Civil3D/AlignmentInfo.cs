using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace REX.DBridgesCivilStrings.Main.Civil3D
{
    /// <summary>
    /// The record stored on an alignment made from a bridge string: which bridge, spanned element
    /// and string it was made from, and the layer, surface, site and label set it was made with
    /// (ids as their ObjectId.ToString() text). AlignmentId is not stored: it is set from the
    /// alignment the record is read from.
    /// </summary>
    [Serializable]
    public class AlignmentInfo
    {
        public AlignmentInfo(string alignmentName, string bridgeId, string bSpannedElementId, string stringName,
            string layerId, string surfaceId, string siteId, string labelSetId)
        {
            AlignmentName = alignmentName;
            BridgeId = bridgeId;
            BSpannedElementId = bSpannedElementId;
            StringName = stringName;
            LayerId = layerId;
            SurfaceId = surfaceId;
            SiteId = siteId;
            LabelSetId = labelSetId;
        }

        public string AlignmentName { get; private set; }

        public string BridgeId { get; private set; }

        public string BSpannedElementId { get; private set; }

        public string StringName { get; private set; }

        public string LayerId { get; private set; }

        public string SurfaceId { get; private set; }

        public string SiteId { get; private set; }

        public string LabelSetId { get; private set; }

        [NonSerialized]
        private ObjectId _alignmentId;

        public ObjectId AlignmentId
        {
            get { return _alignmentId; }
            set { _alignmentId = value; }
        }
    }
}
