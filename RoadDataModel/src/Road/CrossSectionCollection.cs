namespace RoadDataModel.Road
{
    using RoadDataModel.Common;
    using RoadDataModel.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Class CrossSectionCollection.
    /// </summary>
    [Serializable]
    public class CrossSectionCollection : BindingList<CrossSection>, ISerializable
    {
        #region private data members

        /// <summary>
        /// Only set by the constructor or by deserialization; sorting the list does not change it.
        /// </summary>
        [SerializedName("m_IsSorted")]
        private bool m_IsSorted = false;

        #endregion

        #region serilization routines

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossSectionCollection"/> class.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        public CrossSectionCollection(SerializationInfo info, StreamingContext context)
        {
            // The three levels are restored in the same order GetObjectData writes them:
            // Collection first, then BindingList, then this class.
            SerializationHelper.DeserializeObjectContent(this, typeof(Collection<CrossSection>), info, context, false);
            SerializationHelper.DeserializeObjectContent(this, typeof(BindingList<CrossSection>), info, context, false);
            // This level restores the m_IsSorted field under its SerializedName.
            SerializationHelper.DeserializeObjectContent(this, typeof(CrossSectionCollection), info, context, false);
        }

        /// <summary>
        /// When implemented by a class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with information about the object.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        /// <exception cref="System.ArgumentNullException">info</exception>
        /// <exception cref="System.Security.SecurityException">Caller does not have permission to serialize settings.</exception>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(Collection<CrossSection>), info, context, false);
            SerializationHelper.SerializeObjectContent(this, typeof(BindingList<CrossSection>), info, context, false);
            SerializationHelper.SerializeObjectContent(this, typeof(CrossSectionCollection), info, context, false);
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets a value indicating whether this instance is sorted.
        /// </summary>
        /// <value><c>true</c> if this instance is sorted; otherwise, <c>false</c>.</value>
        public bool IsSorted
        {
            get
            {
                return m_IsSorted;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Sorts the cross sections by STA.
        /// </summary>
        public void SortCrossSectionsBySTA()
        {
            // Sorts this list in place by station, breaking ties by station name.
            SortByStaAndName(this);
        }

        /// <summary>
        /// Sets the member of.
        /// </summary>
        /// <param name="memberOf">The member of.</param>
        public void SetMemberOf(AlignmentPart memberOf)
        {
            // Changes only the items now in the list; items added later keep their own MemberOf.
            foreach (CrossSection cs in this)
            {
                cs.MemberOf = memberOf;
            }
        }

        #endregion

        #region constructors
         
        /// <summary>
        /// Initializes a new instance of the <see cref="CrossSectionCollection"/> class.
        /// </summary>
        public CrossSectionCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossSectionCollection"/> class.
        /// </summary>
        /// <param name="IsSorted">if set to <c>true</c> [is sorted].</param>
        public CrossSectionCollection(bool IsSorted)
        {
            // Records what the caller states; the items are not checked or sorted here.
            m_IsSorted = IsSorted;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Bubbles the sort by sta.
        /// </summary>
        /// <param name="csList">The cs list.</param>
        private void SortByStaAndName(IList<CrossSection> csList)
        {
            // Bubble sort done in place through the indexer, so each swap goes through BindingList
            // item replacement; an empty or single-item list skips both loops.
            int i, j, csCount = csList.Count;
            for (i = 1; i < csCount; ++i)
            {
                // Each pass walks from the end down to i, carrying the smallest remaining item to
                // position i - 1, so after pass i the first i items are final.
                for (j = csCount - 1; j >= i; --j)
                {
                    // Out of order when the previous station is greater, or when both stations are
                    // equal within Constants.DeltaInDoubleComparsion and the previous name sorts
                    // after the current one; for example 100.0 "B" then 100.0 "A" are swapped.
                    if ((csList[j - 1].Sta > csList[j].Sta) || ((Math.Abs(csList[j - 1].Sta - csList[j].Sta) < Constants.DeltaInDoubleComparsion) && (csList[j - 1].StaName.CompareTo(csList[j].StaName) > 0)))
                    {
                        CrossSection cs = csList[j - 1];
                        csList[j - 1] = csList[j];
                        csList[j] = cs;
                    }
                }
            }
        }

        #endregion
    }
}
