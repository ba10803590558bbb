/*
 * Builds the Revit mass geometry of a bridge element in a separate mass family document. Create
 * builds that document when it has none yet. CreateCombinableElement then reads the profile loops
 * of the element's profile family for each cross section and turns them into model curves in the
 * mass document. It lofts through those curves, can add end void extrusions, and can combine
 * everything into one CombinableElement. An element whose JoinElement wraps another mass element
 * makes no document of its own; CreateMassFamilyDocument hands it to that element's Join, which
 * builds this geometry into its own mass document. Validate mirrors the values, including the skew
 * correction, that creation writes.
 */
namespace REX.Bridges.Common.Bridge.Revit
{
    using global::Autodesk.Revit.DB;
    using global::REX.Bridges.Common.Bridge.Context;
    using global::REX.Bridges.Common.Geometry;
    using global::REX.Bridges.Common.Resources.Strings;
    using global::REX.Foundation.Exceptions;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    using Formats = global::REX.Bridges.Common.Resources.Strings.Formats;
    using BEx = global::REX.Bridges.Common.Utilities.BEx;

    /// <summary>
    /// Base for the Revit side of mass-built bridge elements; subclasses shape the profile curves
    /// through the TransformFamily and per-section UpdateFamilyParameters hooks, which are identity
    /// and no-op here.
    /// </summary>
    public abstract class BElementRevitMass<T> :
        BElementRevit<T>, IBElementRevitMass
        where T : BMassElement
    {
        #region // Fields

        /// <summary>
        /// Open mass family document; stays null until CreateMassFamilyDocument creates it or the
        /// MassFamilyDocument getter opens it from MassFamilyFilePath.
        /// </summary>
        private Document _MassFamilyDocument = null;
        private string _MassFamilyFilePath = null;

        /// <summary>
        /// Result of the last successful CreateCombinableElement; a failed run leaves the previous
        /// value in place.
        /// </summary>
        private CombinableElement _CombinableElement = null;

        #endregion // Fields

        #region // Ctor

        public BElementRevitMass(T element) : base(element)
        {

        }

        #endregion // Ctor

        #region // Methods

        /// <summary>
        /// A joining element returns true without building anything, because its geometry is built
        /// into the join target's document. Otherwise the mass family document is built first and
        /// base.Create runs only if that succeeded.
        /// </summary>
        public override bool Create()
        {
            bool result = true;

            // Only create when we don't join
            if (this.JoinElementRevit == null)
            {
                // Checks the field rather than the MassFamilyDocument property, so a document
                // saved earlier but not yet opened still goes to CreateMassFamilyDocument, which
                // then opens it from the file and adds the geometry to it.
                result = _MassFamilyDocument != null;
                if (!result)
                {
                    result = CreateMassFamilyDocument();
                }
                if (result)
                {
                    result = base.Create();
                }
            }

            return result;
        }

        /// <summary>
        /// Creates and saves a new mass family only when none can be opened from
        /// MassFamilyFilePath, then builds the combinable element into it and saves again. The
        /// result is false if either step fails, though both still run. A joining element delegates
        /// to the join target's Join instead.
        /// </summary>
        public virtual bool CreateMassFamilyDocument()
        {
            bool result = true;

            // Do nothing when joining
            if (this.JoinElementRevit == null)
            {
                // Create MassFamilyDocument
                if (MassFamilyDocument == null)
                {
                    _MassFamilyDocument = NewMassFamilyDocumentCore();
                    // Setting the path raises MassFamilyChanged when it differs from the stored
                    // one.
                    MassFamilyFilePath = MassFamilyDocument.PathName;
                }

                result &= CreateCombinableElement(MassFamilyDocument);
                result &= ExtensionMethods.SaveEx(MassFamilyDocument);
            }
            else
            {
                // Join
                result &= this.JoinElementRevit.Join(this);
            }

            return result;
        }

        /// <summary>
        /// Sets profile-family parameters once, then for each cross section re-sets the section
        /// parameters, re-reads the profile loops and draws them as model curves in the mass
        /// document, collecting per loop one ReferenceArray per section. Each loop then becomes a
        /// loft through its sections, void end extrusions are added when before/after sections are
        /// used, and with JoinGeometry all forms are combined. Returns true only when a combinable
        /// element results; the parameter outcomes gathered in ok do not count.
        /// </summary>
        public virtual bool CreateCombinableElement(Document massFamilyDocument)
        {
            BSpannedElement spannedElement = Element;
            BMassElement massElement = Element;

            // Geometry is joined by default when there are no extension settings.
            bool joinGeometry = this.Extension.ExtensionSettings == null || this.Extension.ExtensionSettings.JoinGeometry;
            bool ok = true;

            // A transaction is opened only when FamilyDocument has none running; when the caller
            // already holds one, the null-conditional calls make the block run inside it. Failures
            // are rolled back and swallowed, so a bad parameter does not stop creation.
            using (var tranCrossSection = (!FamilyDocument.IsModifiable) ? new Transaction(FamilyDocument) : null)
            {
                try
                {
                    tranCrossSection?.Start("Transaction - CreateCombinableElement - set crossSection independant parameters");
                    ok &= UpdateFamilyParameters();
                    ok &= UpdateMoreFamilyParameters();
                    tranCrossSection?.Commit();
                }
                catch
                {
                    tranCrossSection?.RollBack();
                }
            }

            // Read here only to learn how many profile loops exist; each loop index gets its own
            // ReferenceArrayArray, which becomes one loft. The loop count must stay the same for
            // every cross section read below.
            List<List<Curve>> listCurvesForCrossSection = Extension.ExtensionRevit.Factory.GetCurvesList(FamilyDocument);
            var listReferencesForCrossSection = new ReferenceArrayArray[listCurvesForCrossSection.Count];
            for (int i = 0; i < listReferencesForCrossSection.Length; i++)
            {
                listReferencesForCrossSection[i] = new ReferenceArrayArray();
            }

            // Fill crossSections
            IList<BCrossSection> crossSections = spannedElement.CrossSectionsForElementCreate;
            // The first and last sections are swapped for the before and after sections so the
            // loft runs past the element's ends; for example [s0, s1, s2, s3] becomes [before, s1,
            // s2, after]. With a single section, index 0 ends up holding the after section.
            if (massElement.UseCrossSectionsBeforeAndAfter)
            {
                crossSections = new BCrossSection[spannedElement.CrossSectionsForElementCreate.Count];
                crossSections[0] = spannedElement.CrossSections.CrossSectionBefore;
                crossSections[crossSections.Count - 1] = spannedElement.CrossSections.CrossSectionAfter;

                for (int i = 1; i < crossSections.Count - 1; i++)
                {
                    crossSections[i] = spannedElement.CrossSectionsForElementCreate[i];
                }
            }

            // Scan intersect regions
            foreach (var crossSection in crossSections)
            {
                // Same transaction pattern as above; the per-section parameters change the profile
                // family so the following GetCurvesList call returns this section's loops.
                using (var tranCrossSection = (!FamilyDocument.IsModifiable) ? new Transaction(FamilyDocument) : null)
                {
                    try
                    {
                        tranCrossSection?.Start("Transaction - CreateCombinableElement - get crossSection curves");
                        UpdateFamilyParameters(crossSection);
                        UpdateMoreFamilyParameters(crossSection);
                        tranCrossSection?.Commit();
                    }
                    catch
                    {
                        tranCrossSection?.RollBack();
                    }
                }

                listCurvesForCrossSection = Extension.ExtensionRevit.Factory.GetCurvesList(FamilyDocument);
                for (int j = 0; j < listCurvesForCrossSection.Count; j++)
                {
                    var curvesForCrossSection = listCurvesForCrossSection[j];
                    // Appending in section order keeps each loop's references in the order the
                    // loft passes through them.
                    var referencesForCrossSection = CreateReferencesCore(massFamilyDocument, curvesForCrossSection, crossSection);
                    listReferencesForCrossSection[j].Append(referencesForCrossSection);
                }
            }

            CombinableElement combinableElement = null;
            var combinableElements = new CombinableElementArray();
            // All lofts, end forms and the combine share one transaction in the mass document; any
            // exception rolls it back and leaves combinableElement null so the method reports
            // failure.
            using (var treNewLoft = (!massFamilyDocument.IsModifiable) ? new Transaction(massFamilyDocument) : null)
            {
                try
                {
                    treNewLoft?.Start("Transaction - CreateCombinableElement - create crossSection curves");

                    int index = -1;
                    for (int i = 0; i < listReferencesForCrossSection.Length; i++)
                    {
                        // Create Loft CrossSections
                        var listCurveArrayForCrossSection = new List<CurveArray>();
                        var referencesForCrossSection = listReferencesForCrossSection[i];
                        foreach (ReferenceArray reference in referencesForCrossSection)
                        {
                            index++;
                            CurveArray curvesForCrossSection = new CurveArray();
                            foreach (Reference reference1 in reference)
                            {
                                // The curves behind each reference are rebuilt as straight lines
                                // between their end points, used only by the fallback below that
                                // draws the profiles when the loft fails.
                                if (massFamilyDocument.GetElement(reference1.ElementId).GetGeometryObjectFromReference(reference1) is Curve curve)
                                {
                                    Line line = Line.CreateBound(curve.GetEndPoint(0), curve.GetEndPoint(1));
                                    curvesForCrossSection.Append(line);
                                }
                            }
                            listCurveArrayForCrossSection.Add(curvesForCrossSection);
                        }

                        // The loop at index 0 is lofted as a solid and every further loop as a
                        // void, following the isSolid argument of NewLoftForm.
                        try { combinableElements.Append(massFamilyDocument.FamilyCreate.NewLoftForm((i == 0), referencesForCrossSection)); }
                        catch (Exception)
                        {
                            // A failed loft is reported by element name and its profiles are drawn
                            // as plain model curves so they stay visible in the family; errors
                            // while drawing them are ignored and the next loop continues.
                            this.Extension.Errors.AddRevitWasUnableToCreateLoftFormFor(Element.Name);

                            try
                            {
                                foreach (var structCurves in listCurveArrayForCrossSection)
                                {
                                    Plane planeForCrossSection = GetPlaneFromCurveArray(structCurves, massFamilyDocument);
                                    SketchPlane skeletonPlane = SketchPlane.Create(massFamilyDocument, planeForCrossSection);
                                    massFamilyDocument.FamilyCreate.NewModelCurveArray(structCurves, skeletonPlane);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // Join
                    if (combinableElements.Size > 0)
                    {
                        // The square from CreateEndingReferencesCore lies on the first created
                        // section and is extruded as a void 3937.00787 along the reversed section
                        // normal, so combining removes the part of the loft on that side. The
                        // square's model curves are drawn even when JoinGeometry is off; only the
                        // extrusion is skipped.
                        BCrossSection crossSectionBefore = spannedElement.CrossSectionsForElementCreate[0];
                        if (massElement.UseCrossSectionsBeforeAndAfter)
                        {
                            ReferenceArray referencesCrossSectionFinalStart = CreateEndingReferencesCore(massFamilyDocument, crossSectionBefore);
                            var xyzNormalStart = ExtensionRevit.AsXYZ(crossSectionBefore.VectorNormal.Multiply(-3937.00787));
                            if (joinGeometry)
                            {
                                var startExtrusion = massFamilyDocument.FamilyCreate.NewExtrusionForm(false, referencesCrossSectionFinalStart, xyzNormalStart);
                                combinableElements.Append(startExtrusion);
                            }
                        }

                        // Same for the last created section, extruded along the normal itself.
                        BCrossSection crossSectionAfter = spannedElement.CrossSectionsForElementCreate[spannedElement.CrossSectionsForElementCreate.Count - 1];
                        if (massElement.UseCrossSectionsBeforeAndAfter)
                        {
                            ReferenceArray referencesCrossSectionFinalEnd = CreateEndingReferencesCore(massFamilyDocument, crossSectionAfter);
                            var xyzNormalEnd = ExtensionRevit.AsXYZ(crossSectionAfter.VectorNormal.Multiply(3937.00787));
                            if (joinGeometry)
                            {
                                var endExtrusion = massFamilyDocument.FamilyCreate.NewExtrusionForm(false, referencesCrossSectionFinalEnd, xyzNormalEnd);
                                combinableElements.Append(endExtrusion);
                            }
                        }

                        // Without joining, the first form created (the solid loft when loop 0
                        // succeeded) is kept alone; with joining, several forms are merged and the
                        // material is preset on the result.
                        combinableElement = combinableElements[0];
                        if (joinGeometry)
                        {
                            if (combinableElements.Size > 1)
                            {
                                combinableElement = massFamilyDocument.CombineElements(combinableElements);
                            }

                            Factory.PresetMaterialParameter(combinableElement);
                        }
                    }

                    treNewLoft?.Commit();
                }
                catch
                {
                    treNewLoft?.RollBack();
                    combinableElement = null;
                }
            }

            // Success depends only on a combinable element existing; the stored one is replaced
            // only on success.
            ok = combinableElement != null;
            if (ok)
            {
                _CombinableElement = combinableElement;
            }

            return ok;
        }

        /// <summary>
        /// Creates the Core version of the References that are at the ends of the bridge (before and after).
        /// </summary>
        protected virtual ReferenceArray CreateEndingReferencesCore(Document massFamilyDocument, BCrossSection crossSection)
        {
            // A closed square of side 2 × 3937.00787 centred on the origin in the XY plane,
            // corners visited (-L, L), (L, L), (L, -L), (-L, -L), is moved onto the section by its
            // Vertical transform to serve as an end extrusion profile.
            double largeValue = 3937.00787;
            Curve curve1 = Line.CreateBound(new XYZ(-largeValue, largeValue, 0), new XYZ(largeValue, largeValue, 0));
            Curve curve2 = Line.CreateBound(new XYZ(largeValue, largeValue, 0), new XYZ(largeValue, -largeValue, 0));
            Curve curve3 = Line.CreateBound(new XYZ(largeValue, -largeValue, 0), new XYZ(-largeValue, -largeValue, 0));
            Curve curve4 = Line.CreateBound(new XYZ(-largeValue, -largeValue, 0), new XYZ(-largeValue, largeValue, 0));

            curve1 = Factory.TransformCrossSection(curve1, crossSection.Vertical);
            curve2 = Factory.TransformCrossSection(curve2, crossSection.Vertical);
            curve3 = Factory.TransformCrossSection(curve3, crossSection.Vertical);
            curve4 = Factory.TransformCrossSection(curve4, crossSection.Vertical);

            var curves = new CurveArray();
            curves.Append(curve1);
            curves.Append(curve2);
            curves.Append(curve3);
            curves.Append(curve4);

            ModelCurveArray modelCurves;
            // A SubTransaction, so the caller must already have a transaction open in
            // massFamilyDocument, as CreateCombinableElement does.
            using (var tranStart = new SubTransaction(massFamilyDocument))
            {
                tranStart.Start();
                Factory.SuppressLineTolaranceWarnings(massFamilyDocument);
                Plane planePrimary = GetPlaneFromCurveArray(curves, massFamilyDocument);
                SketchPlane skeletonPlane = SketchPlane.Create(massFamilyDocument, planePrimary);
                modelCurves = massFamilyDocument.FamilyCreate.NewModelCurveArray(curves, skeletonPlane);
                tranStart.Commit();
            }
            var referencesCrossSection = new ReferenceArray();
            // References come from each model curve's geometry curve, as the form creation methods
            // take them.
            foreach (ModelCurve modelCurve in modelCurves)
            {
                referencesCrossSection.Append(modelCurve.GeometryCurve.Reference);
            }

            return referencesCrossSection;
        }

        /// <summary>
        /// Derives the sketch plane from the curve loop itself, so every loop passed in has to lie
        /// in one plane.
        /// </summary>
        private Plane GetPlaneFromCurveArray(CurveArray curves, Document doc)
        {
            var plane = doc.Application.Create.NewPlane(curves);
            return plane;
        }

        /// <summary>
        /// Creates the Core version of the References that are inbetween the ending so they become part of the first mass (loft) object.
        /// </summary>
        protected virtual ReferenceArray CreateReferencesCore(Document massFamilyDocument, IEnumerable<Curve> curves, BCrossSection crossSection)
        {
            // Each curve goes through both TransformFamily hooks (identity here, overridden per
            // element) and then the factory's section transform, in that order, before being
            // drawn.
            var curveArray = new CurveArray();
            foreach (Curve curve in curves)
            {
                var curve1 = curve;

                curve1 = TransformFamily(curve1);
                curve1 = TransformFamily(curve1, crossSection);
                curve1 = this.Extension.ExtensionRevit.Factory.TransformCrossSection(curve1, crossSection);

                curveArray.Append(curve1);
            }

            ModelCurveArray modelCurveArray = null;
            // Same conditional transaction pattern; a failure rolls back and leaves
            // modelCurveArray null.
            using (var treCrossSection = massFamilyDocument.IsModifiable ? null : new Transaction(massFamilyDocument))
            {
                try
                {
                    treCrossSection?.Start("Transaction - CreateReferencesCore");
                    Factory.SuppressLineTolaranceWarnings(massFamilyDocument);
                    Plane planeForCrossSection = GetPlaneFromCurveArray(curveArray, massFamilyDocument);
                    SketchPlane skeletonPlane = SketchPlane.Create(massFamilyDocument, planeForCrossSection);
                    modelCurveArray = massFamilyDocument.FamilyCreate.NewModelCurveArray(curveArray, skeletonPlane);
                    treCrossSection?.Commit();
                }
                catch
                {
                    treCrossSection?.RollBack();
                }
            }

            var referencesCrossSection = new ReferenceArray();
            // A failed drawing still yields an empty ReferenceArray, which the caller appends to
            // the loop's list like any other section.
            if (modelCurveArray != null)
            {
                foreach (ModelCurve modelCurve in modelCurveArray)
                {
                    referencesCrossSection.Append(modelCurve.GeometryCurve.Reference);
                }
            }

            return referencesCrossSection;
        }

        protected virtual Document NewMassFamilyDocumentCore()
        {
            // The family is named from the bridge and element names and saved into the extension's
            // temp folder, which gives the document the PathName later stored as
            // MassFamilyFilePath.
            string familyName = string.Format(Formats.BElementRevitMass_MassFamilyName, BridgeRevit.Name, Element.Name);
            var massFamilyDocument = this.Extension.ExtensionRevit.Factory.CreateMassFamilyDocument();
            massFamilyDocument.SaveAs(this.Extension.TempPath + "\\" + familyName);

            // A label is derived from the element's runtime type name by dropping a leading B and
            // every Revit and Mass; for example BSlabRevitMass gives SlabRevitMass, then SlabMass,
            // then Slab. A name that is exactly B, Revit or Mass at that step is left as it is.
            string parameterName = Element.GetType().Name;
            if (!string.IsNullOrEmpty(parameterName) && parameterName != "B" && parameterName.StartsWith("B"))
            {
                parameterName = parameterName.Substring(1);
            }
            if (!string.IsNullOrEmpty(parameterName) && parameterName != "Revit")
            {
                parameterName = parameterName.Replace("Revit", string.Empty);
            }
            if (!string.IsNullOrEmpty(parameterName) && parameterName != "Mass")
            {
                parameterName = parameterName.Replace("Mass", string.Empty);
            }
            if(!string.IsNullOrEmpty(parameterName))
            {
                FamilyParameter familyParameter = null;

                // New family type
                using (var tran = (!massFamilyDocument.IsModifiable) ? new Transaction(massFamilyDocument, "DBridges parameter creating") : null)
                {
                    try
                    {
                        tran?.Start();
                        // A family type named after the document title is created first, then a
                        // text type parameter DBridges in the data group holds the label; if this
                        // fails familyParameter stays null and the setting step below fails and
                        // rolls back.
                        massFamilyDocument.FamilyManager.NewType(Path.GetFileNameWithoutExtension(massFamilyDocument.Title));
                        familyParameter = massFamilyDocument.FamilyManager.AddParameter("DBridges", BuiltInParameterGroup.PG_DATA, ParameterType.Text, false);
                        tran?.Commit();
                    }
                    catch
                    {
                        tran?.RollBack();
                    }
                }

                // Set Bridge in family type
                using (var tran = !massFamilyDocument.IsModifiable ? new Transaction(massFamilyDocument, "DBridges parameter setting") : null)
                {
                    try
                    {
                        tran?.Start();
                        massFamilyDocument.FamilyManager.Set(familyParameter, parameterName);
                        tran?.Commit();
                    }
                    catch
                    {
                        tran?.RollBack();
                    }
                }

                // Saved again only when a label was found; the SaveAs above has already written
                // the file.
                massFamilyDocument.Save();
            }

            return massFamilyDocument;
        }

        protected virtual void OnMassFamilyFilePathChanged()
        {
            MassFamilyChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnFamilyInstanceChanged()
        {
            // * We need to prevent the default family instance changed
        }

        /// <summary>
        /// Without an instance, Create runs with location reset turned off and the original flag is
        /// restored afterwards. The return is true only when an instance exists after that and both
        /// the symbol and location updates succeed; the outcome of Create itself is not counted.
        /// </summary>
        public override bool Update()
        {
            bool result = false;

            bool resetLocation = DoResetLocationAndRotationCore;

            if (FamilyInstance == null)
            {
                DoResetLocationAndRotationCore = false;
                result &= Create();
            }

            if (FamilyInstance != null)
            {
                result = true;
                result &= this.UpdateFamilySymbol();

                // Location
                result &= this.UpdateLocationAndRotation();
            }

            DoResetLocationAndRotationCore = resetLocation;

            return result;
        }

        public override bool UpdateFamilySymbol()
        {
            // The family at the mass file path is fetched from ExtensionRevit before the base
            // symbol update.
            ExtensionRevit.GetFamily(CreateFamilyFilePath, true);
            return base.UpdateFamilySymbol();
        }

        public virtual bool UpdateFamilyParameters()
        {
            bool result = true;

            // Sets the element's parameters that are not per cross section, each with its creation
            // value.
            foreach (IBParameter item in BEx.GetNotCrossSection(Element.GetParameters()))
            {
                result &= SetFamilyParameter(item, Element.GetCreateValue(item));
            }

            return result;
        }

        /// <summary>
        /// No per-section parameters in the base; subclasses override this.
        /// </summary>
        public virtual bool UpdateFamilyParameters(BCrossSection crossSection)
        {
            return true;
        }

        public virtual bool UpdateMoreFamilyParameters()
        {
            bool result = true;

            // Non-mass extra parameters are set once with their plain creation value; the mass
            // ones are set per section below.
            foreach (IBParameter item in BEx.GetNotMass(Element.GetMoreParameters()))
            {
                result &= SetFamilyParameter(item, Element.GetCreateValue(item));
            }

            return result;
        }

        public virtual bool UpdateMoreFamilyParameters(BCrossSection crossSection)
        {
            bool result = true;

            foreach (IBParameter item in BEx.GetMass(Element.GetMoreParameters()))
            {
                double value = Element.GetCreateValue(item);
                // Mass parameters are stretched for skew by 1/cos(SkewAngle), in radians as
                // Math.Cos takes them; for example 2.0 at a skew of π/3 (cos 0.5) becomes 4.0, and
                // the value grows without bound as the skew nears π/2.
                value = value / Math.Cos(crossSection.SkewAngle);
                result &= SetFamilyParameter(item, value);
            }

            return result;
        }

        /// <summary>
        /// Identity hooks applied to every profile curve in CreateReferencesCore; subclasses move
        /// the curves into place.
        /// </summary>
        public virtual Curve TransformFamily(Curve curve)
        {
            return curve;
        }

        public virtual Curve TransformFamily(Curve curve, BCrossSection crossSection)
        {
            return curve;
        }

        #endregion // Methods

        #region // Properties

        public virtual event EventHandler MassFamilyChanged;

        /// <summary>
        /// Returns the open document, or opens it once from MassFamilyFilePath when that file
        /// exists; otherwise null, also when no path is set.
        /// </summary>
        public virtual Document MassFamilyDocument
        {
            get
            {
                if (_MassFamilyDocument == null)
                {
                    if (File.Exists(MassFamilyFilePath))
                    {
                        _MassFamilyDocument = this.Extension.ExtensionRevit.GetDocument(MassFamilyFilePath);
                    }
                }

                return _MassFamilyDocument;
            }
        }

        public virtual string MassFamilyFilePath
        {
            get { return _MassFamilyFilePath; }
            set
            {
                // The event is raised only on a real change, so setting the same path twice
                // notifies once.
                if (_MassFamilyFilePath != value)
                {
                    _MassFamilyFilePath = value;
                    OnMassFamilyFilePathChanged();
                }
            }
        }

        public virtual string MassFamilyName
        {
            // Null when no path is set.
            get { return Path.GetFileNameWithoutExtension(MassFamilyFilePath); }
        }

        #endregion // Properties

        #region // IBElementRevitExtendedMass Members

        /// <summary>
        /// The family to load and place is the mass family itself, and its type name is taken from
        /// the file name.
        /// </summary>
        public override string CreateFamilyFilePath
        {
            get { return MassFamilyFilePath; }
        }

        public override string CreateFamilyTypeName
        {
            get { return Path.GetFileNameWithoutExtension(CreateFamilyFilePath); }
        }

        #endregion // IBElementRevitExtendedMass Members
        #region // IBExtensionChildObject Members

        /// <summary>
        /// Provides information specific for debug purposes.
        /// </summary>
        /// <returns></returns>
        public override string DumpInformation()
        {
            StringBuilder sb = new StringBuilder(base.DumpInformation());

            sb.AppendLine("MassFamilyFilePath: " + MassFamilyFilePath);
            sb.AppendLine("MassFamilyName: " + MassFamilyName);

            return sb.ToString();
        }

        /// <summary>
        /// Only creatable elements are checked. For each created cross section the subclass values
        /// are joined by the extra parameters, mass ones scaled by 1/cos(skew) as in
        /// UpdateMoreFamilyParameters; checking stops at the first failing section and its result
        /// is returned. With no sections the result is true.
        /// </summary>
        public override bool Validate(BElementMessages validationMessages)
        {
            bool ok = true;
            if (Element is Interfaces.IBCreatableElement)
            {
                foreach (var crossSection in Element.CrossSectionsForElementCreate)
                {
                    List<BValidationParameterRevit> parameters = GetValidationBridgeParametersCore(crossSection);

                    foreach (IBParameter item in BEx.GetNotMass(Element.GetMoreParameters()))
                    {
                        double value = Element.GetCreateInterfaceValue(item);
                        parameters.Add(new BValidationParameterRevit(item, value));
                    }
                    foreach (IBParameter item in BEx.GetMass(Element.GetMoreParameters()))
                    {
                        double value = Element.GetCreateInterfaceValue(item);
                        value = value / Math.Cos(crossSection.SkewAngle);
                        parameters.Add(new BValidationParameterRevit(item, value));
                    }

                    ok = ValidateCore(validationMessages, parameters);
                    if (!ok)
                    {
                        break;
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// The base supplies no per-section validation values; subclasses add them, for example
        /// through AddBridgeParameterCore.
        /// </summary>
        protected virtual List<BValidationParameterRevit> GetValidationBridgeParametersCore(BCrossSection crossSection)
        {
            var list = new List<BValidationParameterRevit>();

            return list;
        }

        /// <summary>
        /// Looks the parameter up by its bridge name and converts the value into interface units by
        /// the parameter's unit type; returns false and adds nothing when no such parameter exists.
        /// </summary>
        protected bool AddBridgeParameterCore(List<BValidationParameterRevit> parameters, string bridgeName, double value)
        {
            IBParameter item = Element.GetParameterByBridgeName(bridgeName);
            if (item != null)
            {
                double internalValue = this.Extension.UnitsBridge.AsInterface(value, item.UnitType);
                var parameter = new BValidationParameterRevit(item, internalValue);
                parameters.Add(parameter);
                return true;
            }

            return false;
        }

        #endregion // IBExtensionChildObject Members

        #region // IBElementRevitMass Members

        #region // Properties

        public virtual CombinableElement CombinableElement
        {
            get { return _CombinableElement; }
        }

        /// <summary>
        /// The mass wrapper of the element this one joins into, or null when there is no join
        /// element or its Revit object is not a mass element.
        /// </summary>
        protected virtual IBElementRevitMass JoinElementRevit
        {
            get
            {
                IBElementRevitMass result = null;
                if (Element.JoinElement != null)
                {
                    result = Element.JoinElement.Revit as IBElementRevitMass;
                }

                return result;
            }
        }

        #endregion // Properties
        #region // Methods

        /// <summary>
        /// Runs on the join target: builds the joining element's geometry into this element's mass
        /// family document and saves it; both steps run even if the first fails.
        /// </summary>
        public virtual bool Join(IBElementRevitMass element)
        {
            bool result = true;

            result &= element.CreateCombinableElement(MassFamilyDocument);
            result &= ExtensionMethods.SaveEx(MassFamilyDocument);

            return result;
        }

        #endregion // Methods
        #region // IBReadableElement Members

        /// <summary>
        /// A joining element is never created on its own, since its geometry lives in the join
        /// target's family.
        /// </summary>
        public override bool IsCreateable
        {
            get { return base.IsCreateable && this.JoinElementRevit == null; }
        }

        #endregion // IBReadableElement Members

        #endregion // IBElementRevitMass Members
    }
}
