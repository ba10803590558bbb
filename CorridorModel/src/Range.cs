/*
 * Describes one generation range of a part, serialized with its stations, import flag and a part
 * number p. When p is nonzero it adds a suffix such as " p2" to the range's name. Name, side,
 * segment and shapes all come from the parent Part, which SetParent or Part.ConnectRange sets and
 * which is not serialized. Equality compares import and stations, then the parent's shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using CorridorModel.Interfaces;

namespace CorridorModel
{
    [Serializable]
    [XmlType("Range")]
    public class Range : GenerationRangeInstance, IComparableStructure<Range>
    {
        protected Part _parent;
        protected bool _import;

        /// <summary>
        /// Part 0 means no suffix; AddRange may number the range later.
        /// </summary>
        public Range()
        {
            StartStation = 0.0;
            EndStation = 0.0;
            Part = 0;

            Import = true;
        }

        #region Properties

        [XmlIgnore]
        public Part Parent 
        {
            get { return _parent; }
            // Sets the reference only and leaves both parts' Ranges lists untouched; SetParent
            // keeps the lists in step.
            internal set
            {
                if (_parent != value)
                {
                    _parent = value;
                }
            }
        }

        [XmlAttribute("p")]
        public int Part { get; set; }

        [XmlIgnore]
        public string NameSideSegment
        {
            get
            {
                if (Parent == null)
                    return string.Empty;

                return Parent.NameSideSegment;
            }
        }

        /// <summary>
        /// Without a parent this is only the suffix, such as " p2", or empty when Part is 0.
        /// </summary>
        [XmlIgnore]
        public string NameSideSegmentPart 
        {
            get
            {
                if (Parent == null)
                    return PartName;

                return NameSideSegment + PartName;
            }
        }

        [XmlIgnore]
        public string PartName
        {
            get
            {
                if (Part == 0)
                    return string.Empty;

                return " p" + Part.ToString();
            }
        }

        /// <summary>
        /// Returns null rather than an empty sequence when there is no parent; DifferentDescendants
        /// relies on that.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<DesignShape> Shapes
        {
            get
            {
                if (Parent == null)
                    return null;

                return Parent.Shapes;
            }
        }

        [XmlAttribute]
        public bool Import 
        {
            get { return _import; }
            set { _import = value; }
        }

        #endregion

        #region Parent

        /// <summary>
        /// Removes this range from the old part's list, sets the field, then calls AddRange on the
        /// new part. That call may replace a lone default range there and number this one.
        /// </summary>
        public void SetParent(Part part)
        {
            if (_parent != part)
            {
                if (_parent != null)
                    _parent.Ranges.Remove(this);

                _parent = part;

                if (_parent != null)
                    _parent.AddRange(this);
            }
        }

        #endregion

        #region IComparableStructure<Range> Members

        public override bool Equals(object obj)
        {
            return Equals(obj as Range);
        }

        public bool Equals(Range range)
        {
            // If parameter is null return false.
            if (ReferenceEquals(range, null))
            {
                return false;
            }

            if (DifferentItem(range))
                return false;

            if (DifferentDescendants(range))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool DifferentItem(Range range)
        {
            if (Import != range.Import)
                return true;

            if (StartStation != range.StartStation)
                return true;
         
            if (EndStation != range.EndStation)
                return true;

            if (GenerationStartStation != range.GenerationStartStation)
                return true;

            if (GenerationEndStation != range.GenerationEndStation)
                return true;

            return false;
        }

        /// <summary>
        /// Shapes belong to the parent part, so ranges of the same part compare the same shapes.
        /// When both lists are present they are compared pairwise in order. If either is missing,
        /// the ranges differ unless both are missing.
        /// </summary>
        public bool DifferentDescendants(Range range)
        {
            IEnumerable<DesignShape> refShapes = Shapes;
            IEnumerable<DesignShape> newShapes = range.Shapes;

            if (refShapes != null && newShapes != null)
            {
                DesignShape[] refArray = refShapes.ToArray();
                DesignShape[] newArray = newShapes.ToArray();

                if (refArray.Length == newArray.Length)
                {
                    for (int i = 0; i < refArray.Length; i++)
                    {
                        if (!refArray[i].Equals(newArray[i]))
                            return true;
                    }

                    return false;
                }

                return true;
            }

            return !ReferenceEquals(refShapes, newShapes);
        }

        #endregion
    }
}
