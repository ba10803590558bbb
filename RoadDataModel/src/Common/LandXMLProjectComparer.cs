/*
 * Carries a user's road selection and topography choice from an earlier project into a freshly
 * loaded one. Compare first checks that the new project's name starts with the current one's and
 * that both have the same source. It then matches an alignment name for LandXML or an object GUID
 * for Civil3D. Copy finds the old road, alignment and profile groups in the new project by name,
 * regenerates a trimmed alignment part there, and reapplies the profiles and the user's cross
 * sections; when nothing matches, it moves the old road objects across. Surfaces and topography
 * are then transferred in the same call.
 */
namespace RoadDataModel.Common
{
    using RoadDataModel.Road;
    using RoadDataModel.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class LandXMLProjectComparer : ISerializable
    {
        /// <summary>
        /// Positions of the old selection inside the new project's Roads, Alignments and
        /// VerticalProfile lists; -1 marks a level that was not found.
        /// </summary>
        private struct ProjectDescription
        {
            public int RoadIndex;
            public int AlignmentIndex;
            public int VerticalProfileIndex;
            public int VerticalProfileGruupIndex;
            public int TopologyProfileIndex;
            public int TopologyProfileGroupIndex;

            /// <summary>
            /// A description is usable only when both the road and the alignment were found; a
            /// missing profile index only means Copy does not reapply that profile.
            /// </summary>
            public bool Validate()
            {
                if (this.RoadIndex != -1 && this.AlignmentIndex != -1)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Civil3D projects are resolved by the same name-based lookup as LandXML ones.
        /// </summary>
        private LandXMLProjectComparer.ProjectDescription GetCivilIds(LandXMLProject newProject, LandXMLProject oldProject)
        {
            return GetLandXMLIds(newProject, oldProject);
        }

        /// <summary>
        /// Resolves the old selection by name at each level: the road, then the alignment within
        /// that road, then the vertical and topology groups and profiles within that alignment. The
        /// indices returned can differ from the old ones when the new file orders these lists
        /// differently.
        /// </summary>
        private LandXMLProjectComparer.ProjectDescription GetLandXMLIds(LandXMLProject newProject, LandXMLProject oldProject)
        {
            LandXMLProjectComparer.ProjectDescription projectDescription = new LandXMLProjectComparer.ProjectDescription();
            if (oldProject.SelectedAlignmentParts.Count != 0)
            {
                AlignmentPart alignmentPart = oldProject.SelectedRoadParts[0].ParentAlignment;
                // Every index starts at -1 so that an unmatched level stays marked as missing.
                projectDescription.RoadIndex = -1;
                Alignment alignment = (Alignment)null;
                projectDescription.AlignmentIndex = -1;
                projectDescription.VerticalProfileIndex = -1;
                projectDescription.VerticalProfileGruupIndex = -1;
                projectDescription.TopologyProfileIndex = -1;
                projectDescription.TopologyProfileGroupIndex = -1;
                for (int index1 = 0; index1 < newProject.Roads.Count; ++index1)
                {
                    // Names are compared with exact, case-sensitive string equality.
                    if (newProject.Roads[index1].Name == alignmentPart.ParentAlignment.ParentRoad.Name)
                    {
                        projectDescription.RoadIndex = index1;
                        for (int index2 = 0; index2 < newProject.Roads[index1].Alignments.Count; ++index2)
                        {
                            if (newProject.Roads[index1].Alignments[index2].Name == alignmentPart.ParentAlignment.Name)
                            {
                                alignment = newProject.Roads[index1].Alignments[index2];
                                projectDescription.AlignmentIndex = index2;
                                // The group and profile names are read from the old alignment at
                                // the indices the old part stores.
                                string groupName = alignmentPart.ParentAlignment.VerticalProfile[alignmentPart.VerticalGroupIndex].Name;
                                string profileName = alignmentPart.ParentAlignment.VerticalProfile[alignmentPart.VerticalGroupIndex].ProfileAlignments[alignmentPart.VerticalProfileIndex].Name;
                                string topologyGroupName = string.Empty;
                                string topologyProfileName = string.Empty;
                                // Topology indices of -1 mean the old part had no topology
                                // profile, so the names stay empty and the topology search below
                                // is skipped.
                                if (alignmentPart.TopologyProfileIndex != -1 && alignmentPart.TopologyGroupIndex != -1)
                                {
                                    topologyGroupName = alignmentPart.ParentAlignment.VerticalProfile[alignmentPart.TopologyGroupIndex].Name;
                                    topologyProfileName = alignmentPart.ParentAlignment.VerticalProfile[alignmentPart.TopologyGroupIndex].ProfileAlignments[alignmentPart.TopologyProfileIndex].Name;
                                }
                                // Groups are scanned without breaking, so when several groups
                                // share a name, the group index ends at the last of them.
                                for (int index3 = 0; index3 < alignment.VerticalProfile.Count; ++index3)
                                {
                                    if (alignment.VerticalProfile[index3].Name == groupName)
                                    {
                                        projectDescription.VerticalProfileGruupIndex = index3;
                                        for (int index4 = 0; index4 < alignment.VerticalProfile[index3].ProfileAlignments.Count; ++index4)
                                        {
                                            if (alignment.VerticalProfile[index3].ProfileAlignments[index4].Name == profileName)
                                            {
                                                projectDescription.VerticalProfileIndex = index4;
                                                break;
                                            }
                                        }
                                    }
                                    if (alignmentPart.TopologyProfileIndex != -1 && alignmentPart.TopologyGroupIndex != -1 && alignment.VerticalProfile[index3].Name == topologyGroupName)
                                    {
                                        projectDescription.TopologyProfileGroupIndex = index3;
                                        for (int index4 = 0; index4 < alignment.VerticalProfile[index3].ProfileAlignments.Count; ++index4)
                                        {
                                            if (alignment.VerticalProfile[index3].ProfileAlignments[index4].Name == topologyProfileName)
                                            {
                                                projectDescription.TopologyProfileIndex = index4;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Returns as soon as the alignment is matched, carrying whichever
                                // profile indices were found.
                                return projectDescription;
                            }
                        }
                        // Only the first road with a matching name is searched. If none of its
                        // alignments match, the result keeps RoadIndex but AlignmentIndex stays
                        // -1; for example, a road found at 2 gives {2, -1}, which Validate
                        // rejects.
                        break;
                    }
                }
            }
            return projectDescription;
        }

        /// <summary>
        /// True only when the current project has exactly one selected road part and some alignment
        /// of some road in the new project has the same name as that part's alignment. With zero or
        /// several selected parts it returns false.
        /// </summary>
        private bool CompareLandXML(LandXMLProject newProject, LandXMLProject currentOne)
        {
            bool flag = false;
            if (currentOne.SelectedRoadParts.Count == 1)
            {
                string name1 = currentOne.SelectedRoadParts[0].ParentAlignment.ParentAlignment.Name;
                bool flag2 = false;
                foreach (RoadDefinition roadDefinition in newProject.Roads)
                {
                    if (!flag2)
                    {
                        foreach (Alignment alignment in roadDefinition.Alignments)
                        {
                            if (alignment.Name == name1)
                                flag = true;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Collects the ObjectGuid of the first alignment of each road that has alignments. Returns
        /// true only when exactly one road part is selected and that part's ObjectGuid is among
        /// them; later alignments of a road are never considered.
        /// </summary>
        private bool CompareCivil(LandXMLProject newProject, LandXMLProject currentOne)
        {
            bool flag = false;
            List<string> stringList = new List<string>();
            foreach (RoadDefinition roadDefinition in newProject.Roads)
            {
                if (roadDefinition.Alignments.Count > 0)
                    stringList.Add(roadDefinition.Alignments[0].ObjectGuid);
            }
            if (currentOne.SelectedRoadParts.Count == 1 && stringList.Contains(currentOne.SelectedRoadParts[0].ObjectGuid))
                flag = true;
            return flag;
        }

        /// <summary>
        /// Restores state through SerializationHelper; the class declares no instance fields of its
        /// own.
        /// </summary>
        public LandXMLProjectComparer(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent((object)this, typeof(LandXMLProjectComparer), info, context, false);
        }

        public LandXMLProjectComparer()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent((object)this, typeof(LandXMLProjectComparer), info, context, false);
        }

        /// <summary>
        /// Copies the old project's selection and topography into newProject and returns false only
        /// when regenerating the selected alignment part reports errors; those errors are not
        /// passed back. Warnings from validation, generation and a shortened alignment are appended
        /// to the caller's list.
        /// </summary>
        public bool Copy(LandXMLProject newProject, LandXMLProject oldProject, List<UserMessage> warnings)
        {
            bool flag = true;
            List<UserMessage> errors = new List<UserMessage>();
            if (oldProject.LoadSelectedRoads)
            {
                // Source only chooses which lookup runs; both paths resolve the selection by
                // names.
                LandXMLProjectComparer.ProjectDescription projectDescription = oldProject.Source != LandXMLProject.Sources.Civil3D ? this.GetLandXMLIds(newProject, oldProject) : this.GetCivilIds(newProject, oldProject);
                if (oldProject.SelectedRoadParts.Count > 0)
                {
                    // Only the first selected road part is carried over.
                    AlignmentPart alignmentPart = oldProject.SelectedRoadParts[0].ParentAlignment;
                    if (projectDescription.Validate())
                    {
                        // Validate has ensured both indices are non-negative here.
                        Alignment alignment = newProject.Roads[projectDescription.RoadIndex].Alignments[projectDescription.AlignmentIndex];
                        double length1 = alignmentPart.Start;
                        double length2 = alignmentPart.End;
                        // The trim keeps the old part's range unless the new alignment starts
                        // after it or ends before it by more than the tolerance. Because && binds
                        // tighter than ||, each end is tested on its own. In either case both
                        // bounds switch to the full new alignment; for example, an old part at
                        // 100..500 against a new alignment at 150..600 yields a trim of 150..600.
                        if (alignment.Start > alignmentPart.Start && Math.Abs(alignment.Start - alignmentPart.Start) > Constants.DeltaInDoubleComparsion || alignment.End < alignmentPart.End && Math.Abs(alignment.End - alignmentPart.End) > Constants.DeltaInDoubleComparsion)
                        {
                            warnings.Add(new UserMessage(RoadDataModel.Resources.Strings.Texts.WA_NEW_ALIGNMENT_SHORTER, new MessageParam[1]
              {
                new MessageParam(alignment.Name)
              }));
                            length1 = alignment.Start;
                            length2 = alignment.End;
                        }
                        // A single trim request for the matched alignment; its AlignmentPart is
                        // filled in only after generation succeeds.
                        List<TrimDescriptor> trims = new List<TrimDescriptor>();
                        trims.Add(new TrimDescriptor(projectDescription.RoadIndex, projectDescription.AlignmentIndex, new double?(length1), new double?(length2), (AlignmentPart)null));
                        // Validation runs before generation, and both write into the same errors
                        // list, which decides success below.
                        newProject.ValidateAlignmentParts(trims, errors, warnings, new List<AlignmentPart>());
                        newProject.GenerateAlignmentParts(trims, errors, warnings);
                        if (errors.Count == 0)
                        {
                            // A profile index of -1 means the name was not found in the new
                            // alignment, so that profile is not reapplied.
                            if (projectDescription.VerticalProfileGruupIndex != -1 && projectDescription.VerticalProfileIndex != -1)
                            {
                                newProject.SelectedAlignmentParts[0].DefineTopologyProfile(projectDescription.VerticalProfileGruupIndex, projectDescription.VerticalProfileIndex);
                                newProject.SelectedAlignmentParts[0].VerticalGroupIndex = projectDescription.VerticalProfileGruupIndex;
                                newProject.SelectedAlignmentParts[0].VerticalProfileIndex = projectDescription.VerticalProfileIndex;
                            }
                            if (projectDescription.TopologyProfileIndex != -1 && projectDescription.TopologyProfileGroupIndex != -1)
                            {
                                newProject.SelectedAlignmentParts[0].DefineTopologyProfile(projectDescription.TopologyProfileGroupIndex, projectDescription.TopologyProfileIndex);
                                newProject.SelectedAlignmentParts[0].TopologyGroupIndex = projectDescription.TopologyProfileGroupIndex;
                                newProject.SelectedAlignmentParts[0].TopologyProfileIndex = projectDescription.TopologyProfileIndex;
                            }
                            // The old part's user-defined cross sections are inserted into the new
                            // part. This line and the ones after it assume generation placed the
                            // new part at SelectedAlignmentParts[0].
                            newProject.SelectedAlignmentParts[0].InsertCrossections(alignmentPart.GetUserCrossections());
                            trims[0].AlignmentPart = newProject.SelectedAlignmentParts[0];
                            // The trim is recorded only after it is linked to the generated part.
                            newProject.TrimDescriptions.Add(trims[0]);
                        }
                        else
                        {
                            // On any error the partial selection and trims are discarded, leaving
                            // the new project with no selection.
                            flag = false;
                            newProject.SelectedAlignmentParts.Clear();
                            newProject.TrimDescriptions.Clear();
                        }
                    }
                    else
                    {
                        // With no matching road or alignment, the old road object itself is
                        // appended to the new project's roads and the old part is selected
                        // unchanged.
                        int index = newProject.Roads.Count;
                        newProject.Roads.Insert(index, alignmentPart.ParentAlignment.ParentRoad);
                        newProject.SelectedAlignmentParts.Add(alignmentPart);
                        // The old project's first trim is reused with RoadId pointed at the
                        // appended road; for example, a new project with 4 roads puts the road at
                        // index 4 and sets RoadId to 4. It overwrites an existing first trim
                        // rather than adding a second one.
                        TrimDescriptor trimDescriptor = oldProject.TrimDescriptions[0];
                        trimDescriptor.RoadId = index;
                        if (newProject.TrimDescriptions.Count > 0)
                            newProject.TrimDescriptions[0] = trimDescriptor;
                        else
                            newProject.TrimDescriptions.Add(trimDescriptor);
                    }
                }
                else
                {
                    // With no selected part, every old road is appended, with no check for roads
                    // already present.
                    foreach (RoadDefinition road in oldProject.Roads)
                        newProject.Roads.Add(road);
                }
            }

            if (oldProject.LoadTopography)
            {
                if (oldProject.Topography != null)
                {
                    // The old topography's surface is matched to a new surface by name, and the
                    // first match wins.
                    string _name = oldProject.Surfaces[oldProject.Topography.TopographySurfaceId].Name;
                    bool flag2 = false;
                    for (int index = 0; index < newProject.Surfaces.Count; ++index)
                    {
                        if (_name == newProject.Surfaces[index].Name)
                        {
                            // A clone is adjusted rather than the old project's topography object:
                            // the surface id moves to the new index, and the two corner points are
                            // cleared to null.
                            RoadDataModel.Topography.TopographyDefinition topography = oldProject.Topography.Clone();
                            topography.TopographySurfaceId = index;
                            topography.TopographyLeftBottomPoint = (SpaceXYZ)null;
                            topography.TopographyRightTopPoint = (SpaceXYZ)null;
                            newProject.Topography = topography;
                            flag2 = true;
                            break;
                        }
                    }
                    // With no same-named surface, the old surface is appended and the old
                    // topography object is reused, pointed at the last index; for example, three
                    // existing surfaces put it at index 3.
                    if (!flag2)
                    {
                        newProject.Surfaces.Add(oldProject.Surfaces[oldProject.Topography.TopographySurfaceId]);
                        newProject.Topography = oldProject.Topography;
                        newProject.Topography.TopographySurfaceId = newProject.Surfaces.Count - 1;
                    }
                }
                else
                {
                    // Without a topography, all old surfaces are appended, with no check for names
                    // already present.
                    foreach (RoadDataModel.Topography.Surface surface in oldProject.Surfaces)
                        newProject.Surfaces.Add(surface);
                }
            }
            return flag;
        }

        /// <summary>
        /// True when the new project's name starts with the current one's (for example, "Route"
        /// matches "Route_rev"), the sources are equal, and the source-specific check passes. A
        /// source other than LandXML or Civil3D passes on the first two tests alone.
        /// </summary>
        public bool Compare(LandXMLProject newProject, LandXMLProject currentOne)
        {
            // The & operators do not short-circuit, so the name test and the source test are both
            // evaluated.
            bool flag = true & newProject.ProjectName.StartsWith(currentOne.ProjectName) & newProject.Source == currentOne.Source;
            if (flag)
            {
                switch (newProject.Source)
                {
                    case LandXMLProject.Sources.LandXML:
                        flag = this.CompareLandXML(newProject, currentOne);
                        break;
                    case LandXMLProject.Sources.Civil3D:
                        flag = this.CompareCivil(newProject, currentOne);
                        break;
                }
            }
            return flag;
        }
    }
}
