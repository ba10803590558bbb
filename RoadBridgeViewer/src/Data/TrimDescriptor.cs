/*
 * Holds the settings for one trim: which road and alignment by integer id, an optional start and
 * end length, an AlignmentPart reference, and flags for override and horizontal. Every property
 * only reads or writes its backing field with no checks, so no range or ordering between the start
 * and end lengths is enforced here.
 */
using System.Xml.Serialization;

namespace BrinoZa.Components.Viewer.Data
{
    /// <summary>
    /// The vertical profile trim descriptor.
    /// </summary>
    public class TrimDescriptor
    {
        #region Fields
        int m_roadId;
        int m_alignmentId;
        /// <summary>
        /// Nullable, so null can mark an unset length apart from a real length of zero.
        /// </summary>
        double? m_startLength;
        double? m_endLength;
        AlignmentPart m_alignmentPart;
        bool m_override;
        bool m_isHorizontal;
        #endregion

        #region Properties

        public bool IsHorizontal
        {
            get { return m_isHorizontal; }
            set { m_isHorizontal = value; }
        }

        public int RoadId
        {
            get { return m_roadId; }
            set { m_roadId = value; }
        }


        public int AlignmentId
        {
            get { return m_alignmentId; }
            set { m_alignmentId = value; }
        }

        public double? StartLength
        {
            get { return m_startLength; }
            set { m_startLength = value; }
        }

        public double? EndLength
        {
            get { return m_endLength; }
            set { m_endLength = value; }
        }

        public AlignmentPart AlignmentPart
        {
            get { return m_alignmentPart; }
            set { m_alignmentPart = value; }
        }

        public bool Override
        {
            get { return m_override; }
            set { m_override = value; }
        }
        #endregion


    }
}
