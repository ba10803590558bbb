/*
 * Builds a read-only, station-ordered list of bridge cross-sections from road data, plus one extra
 * cross-section before the list and one after it, and exposes them through the generic and
 * non-generic list interfaces. Each of the three constructors first picks a start and an end
 * cross-section: for the whole road, between two abutments, or along one spanned element. Each
 * then runs the same fill pass, which walks the road's full cross-sections, inserts sections
 * sampled every segmentLength between them, and keeps existing ones that lie more than half a
 * segment past the last kept station. Every entry is wrapped in a BCrossSection built against the
 * same road.
 */
using RoadDataModel.Road;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using REX.Bridges.Common.Bridge;
using System.Collections;

namespace REX.Bridges.Common.Geometry
{
    public class BCrossSections : IList<BCrossSection>, IList
    {
        private ReadOnlyCollection<BCrossSection> _CrossSectionsCore;
        /// <summary>
        /// Set once in a constructor and never replaced. In the road constructor these sit at the
        /// same stations as the first and last list entries. In the other two constructors they lie
        /// beyond the ends of the list.
        /// </summary>
        private BCrossSection _CrossSectionBefore;
        private BCrossSection _CrossSectionAfter;

        public BCrossSections(RoadPart road, double segmentLength)
        {
            var cs = new List<BCrossSection>();

            // at the beginning of the road
            var crossSection1 = road.FullCrossSections[0];
            // Re-evaluates the first stored section at its own station through the road, so the
            // list starts from a section obtained the same way as the sampled ones.
            crossSection1 = road.GetCrossSection2(crossSection1.Sta);
            double cs1Sta = crossSection1.Sta;

            // at the end of the road
            var crossSection2 = road.FullCrossSections[road.FullCrossSections.Count - 1];
            crossSection2 = road.GetCrossSection2(crossSection2.Sta);
            double cs2Sta = crossSection2.Sta;

            double staRef = cs1Sta;
            // A segment shorter than 1 is raised to 1, which also keeps the sampling loop below
            // from stepping by zero or a negative amount.
            if (segmentLength < 1)
            {
                segmentLength = 1;
            }

            var listSections = new List<CrossSection>();
            listSections.Add(crossSection1);
            foreach (var crossSection3 in road.FullCrossSections)
            {
                // Full sections within half a segment past the last kept station are skipped.
                // Example with segmentLength 10, a road from station 0 to 100 and full sections at
                // 0, 3, 35, 98 and 100: 0 and 3 are skipped. 35 adds samples at 10 and 20, then 35
                // itself. 98 adds 45, 55, 65, 75 and 85, then ends the walk because it is within 5
                // of 100. Finally 100 is appended.
                if (crossSection3.Sta > staRef + segmentLength / 2)
                {
                    var max = Math.Min(crossSection3.Sta, cs2Sta);
                    // Samples stop a full segment short of the next full section or the end
                    // station, so the gap from the last sample to the section that follows is at
                    // least segmentLength.
                    for (double sta = staRef + segmentLength; sta <= max - segmentLength; sta += segmentLength)
                    {
                        var newSection = road.GetCrossSection2(sta);
                        listSections.Add(newSection);
                    }

                    // Once this triggers, no later full sections are looked at; the end section
                    // appended after the loop closes the list.
                    if (crossSection3.Sta >= cs2Sta - segmentLength / 2)    // too close to the end - ignore!
                    {
                        break;
                    }

                    staRef = crossSection3.Sta;
                    var newSection2 = road.GetCrossSection2(crossSection3.Sta);
                    listSections.Add(crossSection3);
                }
            }
            listSections.Add(crossSection2);

            foreach (var crossSection3 in listSections)
            {
                var bcrossSection = new BCrossSection(crossSection3, road);
                cs.Add(bcrossSection);
            }

            this._CrossSectionsCore = cs.AsReadOnly();
            // Before and after are new BCrossSection objects at the same stations as the first and
            // last entries, not the list entries themselves.
            this._CrossSectionBefore = new BCrossSection(crossSection1, road);
            this._CrossSectionAfter = new BCrossSection(crossSection2, road);
        }

        /// <summary>
        /// Covers the deck between the first two abutments. For each end, GetCrossSection2 with the
        /// station and skew returns a three-slot array. Slot 1 becomes the first or last list
        /// entry. Slots 0 and 2, either of which may be null, set where sampling starts and stops
        /// and where the extra sections lie.
        /// </summary>
        public BCrossSections(BBridge bridge, double segmentLength)
        {
            List<BCrossSection> list = new List<BCrossSection>();
            BAbutment abutment = bridge.WithAbutments.Abutments[0];
            BAbutment abutment2 = bridge.WithAbutments.Abutments[1];
            RoadPart roadData = bridge.Extension.Data.Road;
            double skewValue = abutment.SkewAngle;
            // The start station is the first abutment's station moved back by its bent distance
            // less its deck offset. For example, station 100, BentDistance 2 and DeckOffset 0.5
            // give 98.5.
            double num = abutment.Station - (abutment.BentDistance - abutment.DeckOffset);
            CrossSection[] crossSection2 = roadData.GetCrossSection2(num, skewValue);
            CrossSection crossSection3 = crossSection2[1];
            // Sampling starts from the station of slot 2, or half a segment past slot 1 when slot
            // 2 is null. This runs before the clamp below, so it halves segmentLength as passed
            // in.
            num = crossSection2[2] != null ? crossSection2[2].Sta : (crossSection3.Sta + segmentLength / 2.0);
            CrossSection crossSection4 = crossSection3;
            if (crossSection2[0] != null)
            {
                crossSection4 = crossSection2[0];
            }
            // The before section is always re-evaluated 10 station units before slot 0, or before
            // slot 1 when slot 0 is null.
            crossSection4 = roadData.GetCrossSection2(crossSection4.Sta - 10.0);
            List<CrossSection> list2 = new List<CrossSection>();
            list2.Add(crossSection3);
            double skewValue2 = abutment2.SkewAngle;
            // The end station mirrors the start: the second abutment's station moved forward by
            // its bent distance less its deck offset.
            double num2 = abutment2.Station + (abutment2.BentDistance - abutment2.DeckOffset);
            CrossSection[] crossSection5 = roadData.GetCrossSection2(num2, skewValue2);
            CrossSection crossSection6 = crossSection5[1];
            // Sampling stops at slot 0 of the end lookup, or half a segment before slot 1 when
            // slot 0 is null.
            num2 = ((crossSection5[0] != null) ? crossSection5[0].Sta : (crossSection6.Sta - segmentLength / 2.0));
            CrossSection crossSection7 = crossSection6;
            if (crossSection5[2] != null)
            {
                crossSection7 = crossSection5[2];
            }
            // The after section lies 10 units past slot 2, or past slot 1 when slot 2 is null.
            crossSection7 = roadData.GetCrossSection2(crossSection7.Sta + 10.0);
            List<CrossSection> list3 = new List<CrossSection>();
            list3.Add(crossSection6);
            double num3 = num;
            if (segmentLength < 1.0)
            {
                segmentLength = 1.0;
            }
            // Same fill pass as the road constructor, bounded by the start and stop stations found
            // above. The end entry held in list3 is appended after the walk.
            foreach (CrossSection item in roadData.FullCrossSections)
            {
                if (!(item.Sta <= num3 + segmentLength / 2.0))
                {
                    double num4 = Math.Min(item.Sta, num2);
                    for (double num5 = num3 + segmentLength; num5 <= num4 - segmentLength; num5 += segmentLength)
                    {
                        CrossSection value = roadData.GetCrossSection2(num5);
                        list2.Add(value);
                    }
                    if (item.Sta >= num2 - segmentLength / 2.0)
                    {
                        break;
                    }
                    num3 = item.Sta;
                    roadData.GetCrossSection2(item.Sta);
                    list2.Add(item);
                }
            }
            foreach (CrossSection item2 in list3)
            {
                list2.Add(item2);
            }
            foreach (CrossSection item3 in list2)
            {
                BCrossSection item4 = new BCrossSection(item3, roadData);
                list.Add(item4);
            }
            _CrossSectionsCore = list.AsReadOnly();
            _CrossSectionBefore = new BCrossSection(crossSection4, roadData);
            _CrossSectionAfter = new BCrossSection(crossSection7, roadData);
        }

        /// <summary>
        /// Covers one spanned element between its front and back supports, using each support's
        /// skew. It follows the abutment constructor, except that sampling starts and stops exactly
        /// at the neighbour slots or at slot 1. The before and after sections come from extension
        /// settings or the cross-section widths instead of a fixed 10.
        /// </summary>
        public BCrossSections(BSpannedElement element, double segmentLength, bool addMovementInfo = false)
        {
            List<BCrossSection> list = new List<BCrossSection>();
            BSupport frontSupport = element.FrontSupport;
            BSupport backSupport = element.BackSupport;
            RoadPart roadData = element.Bridge.Extension.Data.Road;
            double skewAngle = frontSupport.SkewAngle;
            double num = element.FrontStation - element.FrontEndOffset;
            // With addMovementInfo, the end station shifts by the end point movement. The sign is
            // reversed when the front point lies lower than the back point, and the back end uses
            // the same test.
            if (addMovementInfo)
            {
                double d = element.GetEndPointMovement(true);
                if (element.FrontPoint.Z < element.BackPoint.Z)
                {
                    d *= -1;
                }
                num += d;
            }
            CrossSection[] crossSection = roadData.GetCrossSection2(num, skewAngle);
            CrossSection crossSection2 = crossSection[1];
            // Sampling starts at slot 2's station, or at slot 1's own station when slot 2 is null.
            num = ((crossSection[2] != null) ? crossSection[2].Sta : crossSection2.Sta);
            CrossSection crossSection3 = crossSection2;
            // A non-null slot 0 is used directly as the before section, without re-evaluation.
            if (crossSection[0] != null)
            {
                crossSection3 = crossSection[0];
            }
            else
            {
                double num2 = element.Extension.ExtensionSettings.CrossSectionBefore_Distance;
                // A configured distance of zero means one is derived. For a positive skew it is
                // 0.5 plus the left width times the cosine of the skew, for a negative skew the
                // right width is used, and with no skew it is 0.5 plus the mean of both widths.
                // Math.Cos takes the skew in radians. Example: zero skew, DistanceLeft 6 and
                // DistanceRight 4 give 0.5 + 5 = 5.5.
                if (num2 == 0.0)
                {
                    if (skewAngle > 0.0)
                    {
                        num2 = 0.5 + (element.FrontCrossSection.DistanceLeft * Math.Cos(skewAngle));
                    }
                    else if (skewAngle < 0.0)
                    {
                        num2 = 0.5 + (element.FrontCrossSection.DistanceRight * Math.Cos(skewAngle));
                    }
                    else
                    {
                        num2 = 0.5 + ((element.FrontCrossSection.DistanceLeft + element.FrontCrossSection.DistanceRight) * 0.5);
                    }
                }
                // Measured back from slot 1, because slot 0 was null on this branch.
                crossSection3 = roadData.GetCrossSection2(crossSection3.Sta - num2);
            }
            List<CrossSection> list2 = new List<CrossSection>();
            list2.Add(crossSection2);
            double skewAngle2 = backSupport.SkewAngle;
            double num3 = element.BackStation + element.BackEndOffset;
            if (addMovementInfo)
            {
                double d2 = element.GetEndPointMovement(false);
                if (element.FrontPoint.Z < element.BackPoint.Z)
                {
                    d2 *= -1;
                }
                num3 += d2;
            }
            CrossSection[] crossSection4 = roadData.GetCrossSection2(num3, skewAngle2);
            CrossSection crossSection5 = crossSection4[1];
            // Sampling stops at slot 0 of the back lookup, or at slot 1's own station when slot 0
            // is null.
            num3 = ((crossSection4[0] != null) ? crossSection4[0].Sta : crossSection5.Sta);
            CrossSection crossSection6 = crossSection5;
            // Mirrors the before logic: slot 2 is used directly, else slot 1 is moved forward by
            // the configured or derived distance.
            if (crossSection4[2] != null)
            {
                crossSection6 = crossSection4[2];
            }
            else
            {
                double num4 = element.Extension.ExtensionSettings.CrossSectionAfter_Distance;
                if (num4 == 0.0)
                {
                    if (skewAngle2 > 0.0)
                    {
                        num4 = 0.5 + (element.BackCrossSection.DistanceLeft * Math.Cos(skewAngle2));
                    }
                    else if (skewAngle2 < 0.0)
                    {
                        num4 = 0.5 + (element.BackCrossSection.DistanceRight * Math.Cos(skewAngle2));
                    }
                    else
                    {
                        num4 = 0.5 + ((element.BackCrossSection.DistanceLeft + element.BackCrossSection.DistanceRight) * 0.5);
                    }
                }
                crossSection6 = roadData.GetCrossSection2(crossSection6.Sta + num4);
            }
            List<CrossSection> list3 = new List<CrossSection>();
            list3.Add(crossSection5);
            double num5 = num;
            if (segmentLength < 1.0)
            {
                segmentLength = 1.0;
            }
            // Same fill pass, bounded by the front and back stations found above; the back slot-1
            // section held in list3 then closes the list.
            foreach (CrossSection fullCrossSection in roadData.FullCrossSections)
            {
                if (!(fullCrossSection.Sta <= num5 + segmentLength / 2.0))
                {
                    double num6 = Math.Min(fullCrossSection.Sta, num3);
                    for (double num7 = num5 + segmentLength; num7 <= num6 - segmentLength; num7 += segmentLength)
                    {
                        CrossSection crossSection7 = roadData.GetCrossSection2(num7);
                        list2.Add(crossSection7);
                    }
                    if (fullCrossSection.Sta >= num3 - segmentLength / 2.0)
                    {
                        break;
                    }
                    num5 = fullCrossSection.Sta;
                    roadData.GetCrossSection2(fullCrossSection.Sta);
                    list2.Add(fullCrossSection);
                }
            }
            foreach (CrossSection item in list3)
            {
                list2.Add(item);
            }
            foreach (CrossSection crossSection8 in list2)
            {
                BCrossSection item2 = new BCrossSection(crossSection8, roadData);
                list.Add(item2);
            }
            _CrossSectionsCore = list.AsReadOnly();
            _CrossSectionBefore = new BCrossSection(crossSection3, roadData);
            _CrossSectionAfter = new BCrossSection(crossSection6, roadData);
        }

        /// <summary>
        /// Public list members read through the virtual CrossSectionsCore, so a subclass overriding
        /// that property changes what each of them sees.
        /// </summary>
        public virtual bool Contains(BCrossSection item)
        {
            return CrossSectionsCore.Contains(item);
        }

        public virtual void CopyTo(BCrossSection[] array, int arrayIndex)
        {
            CrossSectionsCore.CopyTo(array, arrayIndex);
        }

        public virtual IEnumerator<BCrossSection> GetEnumerator()
        {
            return CrossSectionsCore.GetEnumerator();
        }

        public virtual int IndexOf(BCrossSection item)
        {
            return CrossSectionsCore.IndexOf(item);
        }

        protected virtual ReadOnlyCollection<BCrossSection> CrossSectionsCore
        {
            get { return this._CrossSectionsCore; }
        }

        public virtual int Count
        {
            get { return this.CrossSectionsCore.Count; }
        }

        public virtual BCrossSection this[int index]
        {
            get { return this.CrossSectionsCore[index]; }
        }

        public virtual BCrossSection CrossSectionBefore
        {
            get { return this._CrossSectionBefore; }
        }

        public virtual BCrossSection CrossSectionAfter
        {
            get { return this._CrossSectionAfter; }
        }

        /// <summary>
        /// Mutating interface members forward to the ReadOnlyCollection core, which rejects them
        /// with NotSupportedException, so none of them change the list.
        /// </summary>
        void System.Collections.Generic.ICollection<BCrossSection>.Add(BCrossSection item)
        {
            ((ICollection<BCrossSection>)this.CrossSectionsCore).Add(item);
        }

        int IList.Add(object item)
        {
            return ((IList)this.CrossSectionsCore).Add(item);
        }

        void System.Collections.Generic.ICollection<BCrossSection>.Clear()
        {
            ((ICollection<BCrossSection>)this.CrossSectionsCore).Clear();
        }

        void IList.Clear()
        {
            ((IList)this.CrossSectionsCore).Clear();
        }

        bool IList.Contains(object item)
        {
            return ((IList)this.CrossSectionsCore).Contains(item);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)this.CrossSectionsCore).CopyTo(array, index);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        int IList.IndexOf(object item)
        {
            return ((IList)this.CrossSectionsCore).IndexOf(item);
        }

        void IList<BCrossSection>.Insert(int index, BCrossSection item)
        {
            ((IList<BCrossSection>)this.CrossSectionsCore).Insert(index, item);
        }

        void IList.Insert(int index, object item)
        {
            ((IList)this.CrossSectionsCore).Insert(index, item);
        }

        bool IList.IsFixedSize
        {
            get { return ((IList)this.CrossSectionsCore).IsFixedSize; }
        }

        bool System.Collections.Generic.ICollection<BCrossSection>.IsReadOnly
        {
            get { return ((ICollection<BCrossSection>)this.CrossSectionsCore).IsReadOnly; }
        }

        bool IList.IsReadOnly
        {
            get { return ((IList)this.CrossSectionsCore).IsReadOnly; }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)this.CrossSectionsCore).IsSynchronized; }
        }

        void IList.Remove(object item)
        {
            ((IList)this.CrossSectionsCore).Remove(item);
        }

        bool System.Collections.Generic.ICollection<BCrossSection>.Remove(BCrossSection item)
        {
            return ((ICollection<BCrossSection>)this.CrossSectionsCore).Remove(item);
        }

        void IList<BCrossSection>.RemoveAt(int index)
        {
            ((IList<BCrossSection>)this.CrossSectionsCore).RemoveAt(index);
        }

        void IList.RemoveAt(int index)
        {
            ((IList)this.CrossSectionsCore).RemoveAt(index);
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)this.CrossSectionsCore).SyncRoot; }
        }

        /// <summary>
        /// The getter goes through the public indexer; the setter reaches the read-only core and
        /// throws NotSupportedException.
        /// </summary>
        BCrossSection IList<BCrossSection>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                ((IList<BCrossSection>)this.CrossSectionsCore)[index] = value;
            }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                ((IList)this.CrossSectionsCore)[index] = value;
            }
        }
    }
}
