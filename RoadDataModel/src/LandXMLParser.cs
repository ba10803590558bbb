using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using REX.Common;
using Autodesk.REX.Framework;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Curves.Vertical;
using System.Globalization;
using RoadDataModel.Topography;
using REX.Common.Extensions.Advanced;
using RoadDataModel.Exceptions;
using RoadDataModel.Road;

namespace RoadDataModel
{
    /// <summary>
    /// Parser of LandXML files
    /// </summary>
    public class LandXMLParser
    {
        /// <summary>
        /// Helper class which provides info about units in the LandXML file
        /// </summary>
        public class LandXMLUnitsHepler
        {
            /// <summary>
            /// the type of the linear unit
            /// </summary>
            private LandXMLProject.Units linearUnit;
            /// <summary>
            /// the type of the angular unit
            /// </summary>
            private LandXMLProject.Units angularUnit;
            /// <summary>
            /// the type of diameter unit - used for radii in Alignments
            /// </summary>
            private LandXMLProject.Units diameterUnit;

            /// <summary>
            /// the type of the linear unit
            /// </summary>
            public LandXMLProject.Units LinearUnit
            {
                get
                {
                    return this.linearUnit;
                }
            }

            /// <summary>
            /// the type of the angular unit
            /// </summary>
            public LandXMLProject.Units AngularUnit
            {
                get
                {
                    return this.angularUnit;
                }
            }

            /// <summary>
            /// the type of diameter unit - used for radii in Alignments
            /// </summary>
            public LandXMLProject.Units DiameterUnit
            {
                get
                {
                    return this.diameterUnit;
                }
            }

            /// <summary>
            /// Constructor of helper class. Searches for Units element in XmlDocument, reads units and stores them in variables
            /// </summary>
            /// <param name="element">XML element which describes units (Units element in LandXML file)</param>
            /// <param name="nsManager">manager for accessing XML namespaces</param>
            public LandXMLUnitsHepler(XmlElement element, XmlNamespaceManager nsManager, List<UserMessage> Warnings)
            {
                // SelectSingleNode returns null when the file has no Units element; that case and
                // an Units element that is present but empty both reach the warning branch.
                XmlNode unitsNode = element.SelectSingleNode(".//A:Units", nsManager);

                // Only the first child of Units is examined; if it is neither Imperial nor Metric,
                // all three units keep their default enum value and no warning is added.
                if (unitsNode != null && unitsNode.HasChildNodes)
                {
                    var unitNode = unitsNode.FirstChild;

                    if (unitNode.Name == "Imperial" || unitNode.Name == "Metric")
                    {
                        var attrs = unitNode.Attributes;
                        var linearUnitValue = attrs.GetNamedItem("linearUnit");
                        // The linearUnit attribute is required here: GetNamedItem returns null
                        // when it is absent, and reading Value then throws, which ends the whole
                        // load as an error.
                        this.linearUnit = SetLengthUnitType(linearUnitValue.Value);
                        // Angles are always taken as decimal degrees, whatever angular attribute
                        // the file declares.
                        this.angularUnit = LandXMLProject.Units.decimal_degrees;
                        // Diameter unit is read from the same linearUnit attribute, so radii are
                        // converted with the same factor as every other length.
                        linearUnitValue = attrs.GetNamedItem("linearUnit");
                        this.diameterUnit = SetLengthUnitType(linearUnitValue.Value);
                    }
                }
                else
                {
                    var warning = new UserMessage(Texts.WA_NoUnits);
                    Warnings.Add(warning);
                }
            }

            /// <summary>
            /// Sets the type of the length unit, based on string value.
            /// </summary>
            /// <param name="unitName">Length unit's name from LandXML file.</param>
            /// <returns>Length's unit type.</returns>
            /// <remarks>Based on LandXML 1.2 schema.</remarks>
            private LandXMLProject.Units SetLengthUnitType(string unitName)
            {
                return SetLengthUnitTypeStatic(unitName);
            }

            public static LandXMLProject.Units SetLengthUnitTypeStatic(string unitName)
            {
                // Any unit name not listed below, including a misspelling or a different letter
                // case, falls back to meter without a warning.
                LandXMLProject.Units typeToReturn = LandXMLProject.Units.meter;

                // Only these eight names are mapped; decimeter and yard have conversion factors
                // below but are never produced by this switch.
                switch (unitName)
                {
                    case "millimeter":
                        typeToReturn = LandXMLProject.Units.milimeter;
                        break;
                    case "centimeter":
                        typeToReturn = LandXMLProject.Units.centimeter;
                        break;
                    case "meter":
                        typeToReturn = LandXMLProject.Units.meter;
                        break;
                    case "kilometer":
                        typeToReturn = LandXMLProject.Units.kilometer;
                        break;
                    case "foot":
                        typeToReturn = LandXMLProject.Units.foot;
                        break;
                    case "USSurveyFoot":
                        typeToReturn = LandXMLProject.Units.USSurveyFoot;
                        break;
                    case "inch":
                        typeToReturn = LandXMLProject.Units.inch;
                        break;
                    case "mile":
                        typeToReturn = LandXMLProject.Units.mile;
                        break;
                }

                return typeToReturn;
            }
        }
        #region Fields

        // object containing information about namespaces in LandXML document
        private XmlNamespaceManager m_nsManager;

        /// <summary>
        /// Warnings collector
        /// </summary>
        public List<UserMessage> Warnings = new List<UserMessage>();

        /// <summary>
        /// Errors collector
        /// </summary>
        public List<UserMessage> Errors = new List<UserMessage>();

        /// <summary>
        /// The nfi
        /// </summary>
        NumberFormatInfo nfi;

        /// <summary>
        /// The offset x coordinate
        /// </summary>
        double? OffsetXVal;

        /// <summary>
        /// The offset y coordinate
        /// </summary>
        double? OffsetYVal;

        /// <summary>
        /// The offset z coordinate
        /// </summary>
        double? OffsetZVal;

        /// <summary>
        /// The helper class for the units
        /// </summary>
        private LandXMLUnitsHepler unitsHelper;

        /// <summary>
        /// The extension object
        /// </summary>
        private REXExtension _extension;

        /// <summary>
        /// The ID of the surface point
        /// </summary>
        private int ID;

        /// <summary>
        /// List of Cross Section codes
        /// </summary>
        private List<string> CrossSectionCode = new List<string>();


        /// <summary>
        /// Mm factor to convert all values to milimeters
        /// </summary>
        public double MmFactor = 0.001;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        public string MmName = "mm";

        /// <summary>
        /// Cm factor to convert all values to centimeters
        /// </summary>
        public double CmFactor = 0.01;

        /// <summary>
        /// Km factor to convert all values to kilometers
        /// </summary>
        public double KmFactor = 1000;

        /// <summary>
        /// Inch factor to convert all values in inches
        /// </summary>
        public double InchFactor = 0.0254;

        /// <summary>
        /// Ft factor to convert all values ib feets
        /// </summary>
        public double FootFactor = 0.3048;

        /// <summary>
        /// US Ft factor to convert all values in US feets
        /// </summary>
        public double USSurveyFtFactor = 0.30480061;

        /// <summary>
        /// Mile factor to convert all values to miles
        /// </summary>
        public double MileFactor = 1609.344;

        /// <summary>
        /// Decimeter factor to convert all values to decimeters
        /// </summary>
        public double DecimeterFactor = 0.1;
        
        /// <summary>
        /// Yard factor to convert all values to yards
        /// </summary>
        public double YardFactor = 0.9144;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the REX extension object
        /// </summary>
        private REXExtension GetExtension
        {
            get 
            {
                if (_extension == null)
                {
                    // Guards every use of the extension object; it is set only by the constructor
                    // and may be null if null was passed in.
                    throw new Exception("extension object hasn't been initialized");
                }
                return _extension; 
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LandXMLParser"/> class.
        /// </summary>
        /// <param name="extension">The rex extension.</param>
        public LandXMLParser(REXExtension extension)
        {
            _extension = extension;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Load road from LandXML
        /// </summary>
        /// <param name="path">the path to the LandXML file</param>
        /// <param name="project">the DBridge Project containing the roads information</param>
        /// <returns>
        /// <c>true</c> when loading is successfull, <c>false</c> otherwise
        /// </returns>
        public bool LoadRoadFromXML(string path, ref LandXMLProject project, IEnumerable<string> CrossSectionCode)
        {
            try
            {
                // Surfaces are always loaded on this path; the overload below already turns
                // exceptions into Errors and returns false, so the catch blocks here only matter
                // if something escapes it.
                return LoadRoadFromXML(path, ref project, true, CrossSectionCode);
            }
           
            catch (LandXMLOperationException e)
            {
                UserMessage error = new UserMessage(e.Message);
                this.Errors.Add(error);
                return false;
            }
            catch (Exception e)
            {
                UserMessage error = new UserMessage(e.Message);
                this.Errors.Add(error);
            }
            return false;
        }

        /// <summary>
        /// Load road to XML.
        /// </summary>
        /// <param name="path">the path to the LandXML file</param>
        /// <param name="project">The project.</param>
        /// <param name="loadSurface">Load TIN surface into program or not</param>
        /// <returns>
        /// <c>true</c> when loading is successfull, <c>false</c> otherwise
        /// </returns>
        public bool LoadRoadFromXML(string path, ref LandXMLProject project, bool loadSurface, IEnumerable<string> CrossSectionCode)
        {
            // Copied into a list so FindETWLine can index the codes in the caller's order of
            // preference; a null argument throws here, before the try block, and escapes to the
            // caller.
            this.CrossSectionCode = new List<string>(CrossSectionCode);
            try
            {
                // Offsets and rotations are static on BaseAlignment, so values left over from an
                // earlier load have to be cleared before new coordinates are shifted.
                BaseAlignment.ClearOffsetsAndRotations();

                project.ProjectFilePath = path;
                project.ProjectName = Path.GetFileName(path);
                project.Source = LandXMLProject.Sources.LandXML;

                this.Warnings.Clear();
                this.Errors.Clear();

                // Offsets start at zero, not null, so the SetOffset methods subtract zero and the
                // "first value becomes the offset" branch is never taken; coordinates keep their
                // file values and InternalOffset ends as zero.
                this.OffsetXVal = 0;
                this.OffsetYVal = 0;
                this.OffsetZVal = 0;

                XmlDocument xmlRoadDocument = new XmlDocument();
                // No resolver, so external entities and DTDs referenced by the file are not
                // fetched while loading.
                xmlRoadDocument.XmlResolver = null;
                xmlRoadDocument.Load(path);
                // Merges adjacent text nodes so that InnerText of point elements comes back as a
                // single run of text.
                xmlRoadDocument.Normalize();
                
                m_nsManager = new XmlNamespaceManager(xmlRoadDocument.NameTable);
                // A fresh NumberFormatInfo uses invariant conventions, so "1234.5" parses the same
                // on every machine culture; only the group separator is changed here.
                this.nfi = new NumberFormatInfo();
                this.nfi.NumberGroupSeparator = ".";

                // The prefix "A" used in every XPath query below is bound to whichever of the
                // three supported namespaces the root element uses; any other namespace ends the
                // load with an error.
                switch (xmlRoadDocument.DocumentElement.NamespaceURI)
                {
                    case "http://www.landxml.org/schema/LandXML-1.2":
                        m_nsManager.AddNamespace("A", "http://www.landxml.org/schema/LandXML-1.2");
                        break;
                    case "http://www.landxml.org/schema/LandXML-1.1":
                        m_nsManager.AddNamespace("A", "http://www.landxml.org/schema/LandXML-1.1");
                        break;

                    case "http://www.landxml.org/schema/LandXML-1.0":
                        m_nsManager.AddNamespace("A", "http://www.landxml.org/schema/LandXML-1.0");
                        break;

                    default:
                        throw new LandXMLOperationException( Texts.ER_NotSupportedXMLFile );
                }

                XmlElement rootNode = xmlRoadDocument.DocumentElement;
                // Units must be known before any geometry is parsed, because every ParseDouble
                // call converts with the helper's linear unit.
                this.unitsHelper = new LandXMLUnitsHepler(rootNode, m_nsManager, this.Warnings);
                
                // Roads are parsed before surfaces, so if the offsets ever start out null the
                // first road coordinate, not a surface point, sets the common offset.
                this.ParseRoads(rootNode, project);

                if (loadSurface)
                {
                    this.ParseSurfaces(rootNode, project);
                }

                // Published after all parsing, so the offset used for every shifted coordinate is
                // the one stored for the model.
                BaseAlignment.InternalOffset = new SpaceXYZ(this.OffsetXVal.HasValue ? this.OffsetXVal.Value : 0,
                                                            this.OffsetYVal.HasValue ? this.OffsetYVal.Value : 0,
                                                            this.OffsetZVal.HasValue ? this.OffsetZVal.Value : 0);
                // Every length has already been converted to meters during parsing, so the project
                // unit is set to meter whatever the file declared.
                project.LinearUnit = LandXMLProject.Units.meter;
            }
            catch (LandXMLOperationException e)
            {
                UserMessage error = new UserMessage(e.Message);
                this.Errors.Add(error);
                return false;
            }

            catch (XmlException xmlEx)
            {


                UserMessage error = new UserMessage(xmlEx.Message);
                this.Errors.Add(error);
                return false;
            }

            catch (Exception e)
            {
                UserMessage error = new UserMessage(e.Message);
                this.Errors.Add(error);
                return false;
            }

            return true;
        }


        #region ParseRoads

        /// <summary>
        /// Parses the roads from XmlNode
        /// </summary>
        /// <param name="element">
        /// XML element which describes roads
        /// </param>
        /// <param name="project">
        /// project  where the roads are added
        /// </param>
        private void ParseRoads(XmlElement element, LandXMLProject project)
        {
            // Each Alignments element becomes one road; an empty result is reported as an error
            // but loading still continues and returns true.
            var roadsNodes = element.SelectNodes(".//A:Alignments", m_nsManager);

            if (roadsNodes.Count == 0)
            {
                var noRoadsWarning = new UserMessage(Texts.ER_NoRoads);
                this.Errors.Add(noRoadsWarning);
            }

            int roadIndex = 1;
            foreach (XmlNode rNode in roadsNodes)
            {
                RoadDefinition road = new RoadDefinition(project);

                string name = this.GetAttributeValueSilent(rNode, "name");
                // The counter moves only when a default name is used, so unnamed roads are
                // numbered 1, 2, 3 even if named roads come between them.
                road.Name = name != string.Empty ? name : Texts.DEF_RoadName + " " + roadIndex++;

                var alignmentsNodes = rNode.SelectNodes(".//A:Alignment", m_nsManager);
                if (alignmentsNodes.Count == 0)
                {
                    var warning = new UserMessage(Texts.WA_RoadWithoutAlignments, new MessageParam[]{new MessageParam(road.Name)});
                    this.Warnings.Add(warning);
                }

                // Numbering of unnamed alignments restarts for each road and is passed by ref so
                // ParseAlignment can move it forward.
                int index = 1;
                foreach (XmlNode aNode in alignmentsNodes)
                {
                    Alignment alignment = new Alignment(road);
                    ParseAlignment(aNode, alignment, ref index, road.Name);
                    alignment.ParentRoad = road;
                    road.Alignments.Add(alignment);
                }

                project.Roads.Add(road);
            }
        }

        /// <summary>
        /// Parses the alignment from the XML.
        /// </summary>
        /// <param name="element">
        /// The XML element.
        /// </param>
        /// <param name="alignment">
        /// The alignment.
        /// </param>
        /// <param name="index">
        /// The index is used when multiple alignments are presented in a single Road.
        /// </param>
        private void ParseAlignment( XmlNode element, Alignment alignment, ref int index, string roadName )
        {
            try
            {
                // name, length and staStart are required; a missing one throws and the whole
                // alignment is reported through the outer catch as a parse error.
                string name = element.Attributes["name"].Value;
                alignment.Name = name != string.Empty ? name : Texts.DEF_AlignmentName + " " + index++;

                string length = element.Attributes["length"].Value;
                // Station values are lengths too and are converted to meters; an empty attribute
                // is parsed as -1 before conversion.
                alignment.Length = ParseDouble(length);

                string start = element.Attributes["staStart"].Value;
                alignment.Start = ParseDouble(start);

                XmlAttribute description = element.Attributes["desc"];
                alignment.Description = description != null ? description.Value : string.Empty;
                alignment.DefaultSelectionStart = alignment.Start;
                alignment.DefaultSelectionEnd = alignment.Start + alignment.Length;
                // Called only after both default bounds are set, since it may adjust them and add
                // warnings.
                alignment.SetAppropriateDefaultStartEndStations(this.Warnings);
                var coordGeomNodes = element.SelectNodes(".//A:CoordGeom", m_nsManager);

                if (coordGeomNodes.Count == 0)
                {
                    var error = new UserMessage(Texts.ER_NoCoordGeoms, new MessageParam[]{new MessageParam(roadName), new MessageParam(alignment.Name)});
                    this.Errors.Add(error);
                }

                foreach (XmlNode node in coordGeomNodes)
                {
                    var subNodes = node.ChildNodes.GetEnumerator();
                    // Stationing restarts at the alignment start for each CoordGeom element; each
                    // geometry element begins at the running sum of the lengths before it.
                    double currentDist = alignment.Start;
                    while (subNodes.MoveNext())
                    {
                        try
                        {
                            XmlNode currentNode = (XmlNode)subNodes.Current;
                            this.ParseCoordGeoms(currentNode, alignment, currentDist);
                            // If this element throws, its length is not added, so every later
                            // element in the same CoordGeom starts at a shifted station; the error
                            // message records the station where it failed.
                            currentDist += ParseDouble(GetAttributeValue(currentNode, "length"));
                        }
                        catch (Exception e)
                        {
                            
                            e.ToString();
                            UserMessage error = new UserMessage(Texts.ER_CoordGeomsError, new MessageParam[] { new MessageParam(roadName),new MessageParam(alignment.Name), new MessageParam(currentDist) });
                            this.Errors.Add(error);
                        }
                    }
                }

                // SelectNodes returns an empty list rather than null, so the loop below simply
                // does nothing when there are no cross sections.
                var CrossSectsNodes = element.SelectNodes(".//A:CrossSects", m_nsManager);
                if (CrossSectsNodes != null)
                {
                    foreach (XmlNode node in CrossSectsNodes)
                    {
                        var CrossSectNodes = node.SelectNodes(".//A:CrossSect", m_nsManager);

                        foreach (XmlNode childNode in CrossSectNodes)
                        {
                            this.ParseCrossSection(childNode, alignment);
                        }
                    }
                }
                
                var profileNodes = element.SelectNodes(".//A:Profile", m_nsManager);
                if (profileNodes.Count == 0)
                {
                    var warning = new UserMessage(Texts.WA_Noprofiles, new MessageParam[] { new MessageParam(roadName), new MessageParam(alignment.Name) });
                    this.Warnings.Add(warning);
                }

                if (profileNodes != null)
                {
                    foreach (XmlNode node in profileNodes)
                    {
                        VerticalProfile profile = new VerticalProfile();
                        profile.Name = GetAttributeValueSilent(node, "name");
                        if (node.HasChildNodes)
                        {
                            var childNodes = node.ChildNodes.GetEnumerator();
                            while (childNodes.MoveNext())
                            {
                                XmlNode currentChildNode = (XmlNode)childNodes.Current;
                                // Child element names are matched without a prefix; other children
                                // of Profile are skipped.
                                switch (currentChildNode.Name)
                                {
                                    case "ProfSurf":
                                        this.ParseProfSurf(currentChildNode, profile);
                                        break;
                                    case "ProfAlign":
                                        this.ParseProfAlign(currentChildNode, profile);
                                        break;
                                }
                            }
                        }

                        // A profile is added even when none of its children is recognised, so it
                        // may hold no profile alignments.
                        alignment.VerticalProfile.Add(profile);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure after alignment.Name is set still leaves the alignment partly
                // filled; the caller adds it to the road anyway.
                e.ToString();
                var error = new UserMessage(Texts.ER_AlignmnetParse, new MessageParam[] { new MessageParam(roadName), new MessageParam(alignment.Name) });
                this.Errors.Add(error);
            }
        }

        /// <summary>
        /// Parses the coord geoms.
        /// </summary>
        /// <param name="coordGeomNode">
        /// XmlNode, which contains information about coord geoms.
        /// </param>
        /// <param name="alignment">
        /// The alignment to add the coord geoms to.
        /// </param>
        /// <param name="currentDistance">
        /// current distance along the alignment.
        /// </param>
        private void ParseCoordGeoms(XmlNode coordGeomNode, Alignment alignment, double currentDistance)
        {
            IHorizontalElement element = null;
            // Only Line, Spiral and Curve are turned into horizontal elements; other geometry
            // children are ignored, though their length still moves the running station forward.
            switch (coordGeomNode.Name)
            {
                case "Line":
                    element = this.ParseLine(coordGeomNode, currentDistance);
                    break;
                case "Spiral":
                    element = this.ParseSpiral(coordGeomNode, currentDistance);
                    break;
                case "Curve":
                    element = this.ParseCurve(coordGeomNode, currentDistance);
                    break;

            }
            if (element != null)
            {
                alignment.HorizontalProjection.Add(element);
            }
        }

        /// <summary>
        /// Parses the Line element into horizontal line.
        /// </summary>
        /// <param name="lineNode">
        /// The XmlNode which contains information about the horizontal line.
        /// </param>
        /// <param name="currentDistance">
        /// The current distance from the beginning of the road.
        /// </param>
        /// <returns>
        /// Instance of HorizontalLine based on the lineNode.
        /// </returns>
        private HorizontalLine ParseLine(XmlNode lineNode, double currentDistance)
        {
            var subNodes = lineNode.ChildNodes.GetEnumerator();
            SpaceXYZ start = null;
            SpaceXYZ end = null;

            while (subNodes.MoveNext())
            {
                XmlNode currentChildNode = (XmlNode)subNodes.Current;
                switch (currentChildNode.Name)
                {
                    case "Start":
                        // Coordinates in the file are "northing easting", so ParseXYZPoint swaps
                        // them into X and Y.
                        start = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                    case "End":
                        end = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                }
            }

            double length = ParseDouble(GetAttributeValue(lineNode, "length"));
            double start_Length = currentDistance;

            // A missing Start or End leaves that point null when it is passed to the constructor.
            HorizontalLine horLine = new HorizontalLine(start, end, length, start_Length);

            string dir = this.GetAttributeValue(lineNode, "dir");
            // The direction is an angle, so it is read without linear unit conversion.
            horLine.Dir = this.InternalParseDouble(dir);

            return horLine;
        }

        /// <summary>
        /// Parses the spiral element into instance of CommonSpiral
        /// </summary>
        /// <param name="spiralNode">
        /// XML node describing the Spiral element
        /// </param>
        /// <param name="currentDistance">
        /// The distance from the road's beginning
        /// </param>
        /// <returns>
        /// Instance of CommonSpiral.
        /// </returns>
        private CommonSpiral ParseSpiral(XmlNode spiralNode, double currentDistance)
        {
            SpaceXYZ start = null;
            SpaceXYZ end = null;
            SpaceXYZ pi = null;

            var subnodes = spiralNode.ChildNodes.GetEnumerator();

            while (subnodes.MoveNext())
            {
                XmlNode currentChildNode = (XmlNode)subnodes.Current;
                switch (currentChildNode.Name)
                {
                    case "Start":
                        start = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                    case "End":
                        end = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                    case "PI":
                        pi = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                }
            }

            double length = this.ParseDouble(GetAttributeValue(spiralNode, "length"));

            CommonSpiral.SpiralTypeEnum spiralType = CommonSpiral.SpiralTypeEnum.undefinied;

            CommonSpiral spiral = null;
            // spiType is required here; a missing attribute throws and the element is recorded as
            // a CoordGeom error.
            string spType = spiralNode.Attributes["spiType"].Value;

            try
            {
                // Matching ignores letter case, so "Clothoid" and "clothoid" both map to clothoid;
                // unknown names throw ArgumentException and fall back to a generic spiral.
                spiralType = (CommonSpiral.SpiralTypeEnum)Enum.Parse(typeof(CommonSpiral.SpiralTypeEnum), spType, true);
                // A spiral type that parses but is neither clothoid nor undefinied leaves spiral
                // null, so the property set below throws NullReferenceException, which is not
                // caught here.
                switch (spiralType)
                {
                    case CommonSpiral.SpiralTypeEnum.clothoid:
                        spiral = new Clothoid(start, end, length, currentDistance);
                        break;
                    case CommonSpiral.SpiralTypeEnum.undefinied:
                        spiral = new CommonSpiral(start, end, length, currentDistance);
                        break;
                }
                spiral.SpiralType = spiralType;
            }
            catch (ArgumentException aEx)
            {
                aEx.ToString();
                spiralType = CommonSpiral.SpiralTypeEnum.undefinied;
                spiral = new CommonSpiral(start, end, length, currentDistance);
            }

            spiral.PI = pi;
            // Radii use the diameter unit; a radius of "INF" becomes double.MaxValue and is then
            // multiplied by the factor, which can overflow to infinity for factors above one.
            spiral.RadiusEnd = this.ParseDouble(spiralNode.Attributes["radiusEnd"].Value, this.unitsHelper.DiameterUnit);
            spiral.RadiusStart = this.ParseDouble(spiralNode.Attributes["radiusStart"].Value, this.unitsHelper.DiameterUnit);
            spiral.Rot = spiralNode.Attributes["rot"].Value;
            spiral.TanLong = this.ParseDouble(GetAttributeValue(spiralNode, "tanLong"));
            spiral.TanShort = this.ParseDouble(GetAttributeValue(spiralNode, "tanShort"));
            // Theta is an angle, so it is read without linear unit conversion.
            spiral.Theta = this.InternalParseDouble(GetAttributeValue(spiralNode, "theta"));
            spiral.TotalX = this.ParseDouble(GetAttributeValue(spiralNode, "totalX"));
            spiral.TotalY = this.ParseDouble(GetAttributeValue(spiralNode, "totalY"));

            return spiral;
        }

        /// <summary>
        /// Parses the Curve element into instance of HorizontalArc.
        /// </summary>
        /// <param name="curveNode">
        /// XML which describes the Curve element.
        /// </param>
        /// <param name="currentDistance">
        /// The current distance from the road beginning.
        /// </param>
        /// <returns>
        /// Instance of HorizontalArc.
        /// </returns>
        private HorizontalArc ParseCurve(XmlNode curveNode, double currentDistance)
        {
            SpaceXYZ start = null;
            SpaceXYZ end = null;
            SpaceXYZ pi = null;
            SpaceXYZ center = null;

            var subnodes = curveNode.ChildNodes.GetEnumerator();

            while (subnodes.MoveNext())
            {
                XmlNode currentChildNode = (XmlNode)subnodes.Current;
                switch (currentChildNode.Name)
                {
                    case "Start":
                        start = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                    case "End":
                        end = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                    case "PI":
                        pi = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                    case "Center":
                        center = this.ParseXYZPoint(currentChildNode.InnerText.Trim());
                        break;
                }
            }

            double length = this.ParseDouble(GetAttributeValue(curveNode, "length"));

            HorizontalArc arc = new HorizontalArc(start, end, length, currentDistance);

            arc.Center = center;
            arc.PI = pi;
            arc.Rot = GetAttributeValue(curveNode, "rot");
            // Directions are angles, so they are read without linear unit conversion.
            arc.DirStart = this.InternalParseDouble(GetAttributeValue(curveNode, "dirStart"));
            arc.DirEnd = this.InternalParseDouble(GetAttributeValue(curveNode, "dirEnd"));
            arc.Chord = this.ParseDouble(GetAttributeValue(curveNode, "chord"));

            // GetAttributeValue returns an empty string for a missing crvType; Enum.Parse throws
            // ArgumentException on it and the curve type becomes undefinied.
            string curvType = GetAttributeValue(curveNode, "crvType");

            try
            {
                arc.CrvType = (CoordGeomCurve.CurveTypeEnum)Enum.Parse(typeof(CoordGeomCurve.CurveTypeEnum), curvType, true);
            }
            catch (ArgumentException aEx)
            {
                aEx.ToString();
                arc.CrvType = CoordGeomCurve.CurveTypeEnum.undefinied;
            }

            // These attributes are optional and read silently; a missing one parses as -1 before
            // unit conversion, not as zero. Delta is an angle and is not converted.
            arc.Delta = this.InternalParseDouble(GetAttributeValueSilent(curveNode, "delta"));
            arc.External = this.ParseDouble(GetAttributeValueSilent(curveNode, "external"));
            arc.MidOrd = this.ParseDouble(GetAttributeValueSilent(curveNode, "midOrd"));
            // The radius alone uses the diameter unit; the other curve lengths use the linear
            // unit.
            arc.Radius = this.ParseDouble(GetAttributeValueSilent(curveNode, "radius"), this.unitsHelper.DiameterUnit);

            arc.Tangent = this.ParseDouble(GetAttributeValueSilent(curveNode, "tangent"));

            return arc;
        }

        /// <summary>
        /// Parses the XYZ point.
        /// </summary>
        /// <param name="coords">
        /// String containing coords to parse.
        /// </param>
        /// <param name="firstCoord">
        /// The first coord.
        /// </param>
        /// <param name="seccondCord">
        /// The seccond cord.
        /// </param>
        /// <returns>
        /// <c>true</c> if parsing is successfull, otherwise <c>false</c>.
        /// </returns>
        private bool ParseXYZPoint(string coords, out double firstCoord, out double seccondCord)
        {
            // The two-output overload always treats coordinates as horizontal, so they are swapped
            // and offset in X and Y.
            return ParseXYZPoint(coords, false, out firstCoord, out seccondCord);
        }

        /// <summary>
        /// Parses the width and slope of one CrossSection point.
        /// </summary>
        /// <param name="pointText">
        /// String containing text to parse.
        /// </param>
        /// <param name="width">
        /// The width of the CrossSection point.
        /// </param>
        /// <param name="slope">
        /// The slope of the CrossSection point.
        /// </param>
        private void ParseCrossectionPoint(string pointText, out double width, out double slope)
        {
            width = 0;
            slope = 0;
            // Text is split on single spaces, so a double space or a tab yields a different number
            // of values and the point stays at 0, 0.
            string[] values = pointText.Trim().Split(' ');
            if (values.Length == 2)
            {
                // Width is a length and converted to meters; slope is a ratio and is parsed
                // without unit conversion.
                width = ParseDouble(values[0]);
                slope = InternalParseDouble(values[1]);
            }
        }

        /// <summary>
        /// Parses the XYZ point.
        /// </summary>
        /// <param name="coords">
        /// String containing coords to parse.
        /// </param>
        /// <param name="vertical">
        /// Indicator of vertical/horizontal coords
        /// </param>
        /// <param name="firstCoord">
        /// if vertical == <c>false</c> X coordinate;
        /// station along the alignment if vertical == <c>true</c> 
        /// </param>
        /// <param name="seccondCord">
        /// if vertical == <c>false</c> Y coordinate;
        /// elevation if vertical == <c>true</c> 
        /// </param>
        /// <returns>
        /// <c>true</c> if parsing is successfull, otherwise <c>false</c>.
        /// </returns>
        private bool ParseXYZPoint(string coords, bool vertical, out double firstCoord, out double seccondCord)
        {
            // The split is on single spaces; repeated spaces give empty entries that parse as -1.
            string[] values = coords.Trim().Split(' ');

            if (values.Length > 1)
            {
                if (!vertical)
                {
                    // Horizontal text is "northing easting": the second value becomes X and the
                    // first becomes Y.
                    firstCoord = this.SetOffsetX(ParseDouble(values[1]));
                    seccondCord = this.SetOffsetY(ParseDouble(values[0]));
                }
                else
                {
                    // For vertical points the station is converted but not offset, while the
                    // elevation is shifted by the Z offset.
                    firstCoord = this.ParseDouble(values[0]);
                    seccondCord = this.SetOffsetZ(ParseDouble(values[1]));
                }
                return true;
            }
            firstCoord = 0;
            seccondCord = 0;
            return false;
        }

        /// <summary>
        /// Parses the cross section.
        /// </summary>
        /// <param name="crossSectNode">CrossSection xml node</param>
        /// <param name="alignment">the Alignment to which is the CrossSection assigned</param>
        private void ParseCrossSection(XmlNode crossSectNode, Alignment alignment)
        {
            // sta and name are required; a missing one throws and ends parsing of the whole
            // alignment through its outer catch.
            string sta = crossSectNode.Attributes["sta"].Value;
            string name = crossSectNode.Attributes["name"].Value;

            CrossSection cs = new CrossSection(alignment);

            cs.Sta = ParseDouble(sta);
            cs.StaName = name;
            // All cross sections read from the file are marked as the file's own type, as opposed
            // to any produced later.
            cs.Type = CrossSection.CSType.oryginal;

            // A CrossSect without children is not added to the alignment at all.
            if (crossSectNode.HasChildNodes)
            {
                // Enumerating the node itself walks its child nodes, the same as ChildNodes.
                var childNodes = crossSectNode.GetEnumerator();

                CrossSectionPntCollection pntCol = new CrossSectionPntCollection();
                while (childNodes.MoveNext())
                {
                    XmlNode currentNode = (XmlNode)childNodes.Current;

                    if (currentNode.Name == "DesignCrossSectSurf")
                    {
                        XmlNode[] ETWLine = this.FindETWLine(currentNode);

                        if (ETWLine.Length > 0)
                        {
                            foreach (XmlNode newline in ETWLine)
                            {
                                var type = CrossSectionPnt.Types.both;
                                // The side is read from the DesignCrossSectSurf element, so every
                                // point found inside it gets the same side; a missing or other
                                // side gives both.
                                if (this.GetAttributeValueSilent(currentNode, "side").ToString() == "right")
                                {
                                    type = CrossSectionPnt.Types.right;
                                }
                                else if (this.GetAttributeValueSilent(currentNode, "side").ToString() == "left")
                                {
                                    type = CrossSectionPnt.Types.left;
                                }

                                var newNode = newline;
                                double width;
                                double slope;
                                this.ParseCrossectionPoint(newNode.InnerText, out width, out slope);
                                pntCol.Add(new CrossSectionPnt(width, slope, type));
                            }
                        }
                    }
                }

                // Left and right values stay at their defaults when the collection yields no
                // definition for that side.
                CrossSectionPnt left = pntCol.GetLeftDefinition();
                if (left != null)
                {
                    cs.LeftOffset = left.Offset;
                    cs.LeftSlope = left.Slope;
                }

                CrossSectionPnt right = pntCol.GetRightDefinition();
                if (right != null)
                {
                    cs.RightOffset = right.Offset;
                    cs.RightSlope = right.Slope;
                }

                alignment.PureCrossSectionsList.Add(cs);
            }
        }

        /// <summary>
        /// Returns the children whose code matches the first entry of CrossSectionCode that has any
        /// match; later codes are tried only when earlier ones find nothing. An empty code list
        /// always gives an empty array.
        /// </summary>
        private XmlNode[] FindETWLine(XmlNode designCSNode)
        {
            List<XmlNode> nodesFound = new List<XmlNode>();

            for (int code = 0; code < CrossSectionCode.Count; code++)
            {
                if (designCSNode.HasChildNodes)
                {
                    var childNodes = designCSNode.GetEnumerator();

                    while (childNodes.MoveNext())
                    {
                        XmlNode currentNode = childNodes.Current as XmlNode;
                        if (currentNode != null && this.GetAttributeValueSilent(currentNode, "code").ToString() == CrossSectionCode[code])
                        {
                            nodesFound.Add(currentNode);
                        }
                    }
                }

                if (nodesFound.Count > 0)
                {
                    return nodesFound.ToArray();
                }
            }

            return nodesFound.ToArray();
        }

        /// <summary>
        /// Parses the prof surf element.
        /// </summary>
        /// <param name="profileSurfNode">
        /// The profile surf node.
        /// </param>
        /// <param name="profile">
        /// The vertical profile.
        /// </param>
        private void ParseProfSurf(XmlNode profileSurfNode, VerticalProfile profile)
        {
            ProfAlign profAlignment = new ProfAlign();

            profAlignment.Name = this.GetAttributeValue(profileSurfNode, "name");

            var pvies = profAlignment.PVIPoits;

            if (profileSurfNode.HasChildNodes)
            {
                // A ProfSurf with children but no PntList2D makes pointsNode null and throws,
                // which ends parsing of the alignment.
                XmlNode pointsNode = profileSurfNode.SelectSingleNode(".//A:PntList2D", m_nsManager);

                // Split on single spaces; an odd count, for example from doubled spaces or
                // trailing whitespace, skips the whole point list without a warning.
                string[] points = pointsNode.InnerText.Split(' ');
                if (points.Length % 2 == 0)
                {
                    for (int i = 0; i < points.Length - 1; i += 2)
                    {
                        PVI pvi = new PVI();
                        pvi.Type = PVI.PVIType.line;

                        pvi.PviPoint.X = this.ParseDouble(points[i]);
                        // Elevations here are unit-converted but not shifted by the Z offset,
                        // unlike ProfAlign points.
                        pvi.PviPoint.Y = this.ParseDouble(points[i + 1]);

                        // Length holds the station of the point itself, not the length of a
                        // segment.
                        pvi.Length = pvi.PviPoint.X;
                        pvies.Add(pvi);
                    }
                }
            }

            // Only surface profiles with at least one point are kept; ProfAlign below is added
            // even when empty.
            if (pvies.Count > 0)
            {
                profile.ProfileAlignments.Add(profAlignment);
            }
        }

        /// <summary>
        /// Parses the prof align.
        /// </summary>
        /// <param name="profileAlignNode">
        /// The profile XML node.
        /// </param>
        /// <param name="profile">
        /// The vertical profile.
        /// </param>
        private void ParseProfAlign(XmlNode profileAlignNode, VerticalProfile profile)
        {
            ProfAlign profAlignment = new ProfAlign();
            // name is required; a missing one throws and ends parsing of the whole alignment.
            profAlignment.Name = profileAlignNode.Attributes["name"].Value;

            var pvies = profAlignment.PVIPoits;

            if (profileAlignNode.HasChildNodes)
            {
                var childNodes = profileAlignNode.GetEnumerator();
                while (childNodes.MoveNext())
                {
                    XmlNode currentChildNode = (XmlNode)childNodes.Current;
                    PVI pvi = new PVI();

                    // Whitespace-only children, such as formatting text between elements, are also
                    // enumerated; they are not empty, so they produce a PVI at 0, 0 of line type.
                    if (currentChildNode.InnerText != string.Empty && currentChildNode.InnerText != null)
                    {
                        double x = 0;
                        double y = 0;
                        // When the text has fewer than two values the PVI keeps its default point.
                        if (this.ParseXYZPoint(currentChildNode.InnerText, true, out x, out y))
                        {
                            pvi.PviPoint.X = x;
                            pvi.PviPoint.Y = y;
                        }

                        // Child element names other than CircCurve and ParaCurve keep the PVI's
                        // default type and length.
                        switch (currentChildNode.Name)
                        {
                            case "CircCurve":
                                pvi.Length = this.ParseDouble(currentChildNode.Attributes["length"].Value);
                                // A length and a radius are required on CircCurve, and length on
                                // ParaCurve; a missing one throws.
                                pvi.Radius = this.ParseDouble(currentChildNode.Attributes["radius"].Value, this.unitsHelper.DiameterUnit);
                                pvi.Type = PVI.PVIType.CircCurve;
                                break;
                            case "ParaCurve":
                                pvi.Length = this.ParseDouble(currentChildNode.Attributes["length"].Value);
                                pvi.Type = PVI.PVIType.ParaCurve;
                                break;
                        }

                        pvies.Add(pvi);
                    }
                }
            }

            profile.ProfileAlignments.Add(profAlignment);
        }

        #endregion

        #region physical parsing
        // methods for actual parsing

        /// <summary>
        /// Parses the double.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>the double value, meters</returns>
        private double ParseDouble(string value)
        {
            // Every plain numeric attribute goes through the linear unit factor, including angles
            // and counts that are read with this method.
            return ConvertLengthToBaseUnit(this.InternalParseDouble(value));
        }

        /// <summary>
        /// Parses the double.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="unit">the value unit</param>
        /// <returns>the double value converted into meters</returns>
        private double ParseDouble(string value, LandXMLProject.Units unit)
        {
            return ConvertLengthToBaseUnit(this.InternalParseDouble(value), unit);
        }

        /// <summary>
        /// Parses the double.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>the float value</returns>
        private double InternalParseDouble(string value)
        {
            if (value != null && value != string.Empty)
            {
                // "INF" or "-INF" stand for unbounded values and map to the largest finite
                // doubles. Any text that contains INF, even in the middle, is handled this way.
                if (value.Contains("INF"))
                {
                    return value[0] == '-' ? double.MinValue : double.MaxValue;
                }
                else
                {
                    // A malformed number throws FormatException, and the caller's catch turns it
                    // into an error for that element.
                    return double.Parse(value, this.nfi);
                }
            }
            // An empty or missing value gives -1 rather than zero or NaN, so absent optional
            // attributes show up as -1 in meters times the factor; -1 foot becomes -0.3048.
            return -1;
        }

        /// <summary>
        /// Parses the XYZ point.
        /// </summary>
        /// <param name="coords">The coordinates as a string.</param>
        /// <returns>Instance of SpaceXYZ</returns>
        private SpaceXYZ ParseXYZPoint(string coords)
        {
            SpaceXYZ xyzPoint = new SpaceXYZ();
            // Unlike the overload above, the text is not trimmed here, though the callers trim it
            // first.
            string[] values = coords.Split(' ');

            if (values.Length > 1)
            {
                xyzPoint.X = this.SetOffsetX(ParseDouble(values[1]));
                xyzPoint.Y = this.SetOffsetY(ParseDouble(values[0]));

                // Only an exact three-value point gets Z; with two values Z stays at the SpaceXYZ
                // default.
                if (values.Length == 3)
                {
                    xyzPoint.Z = this.SetOffsetZ(ParseDouble(values[2]));
                }
            }
            return xyzPoint;
        }

        /// <summary>
        /// Parses the topo point.
        /// </summary>
        /// <param name="coords">The coords.</param>
        /// <returns>Instance of TopographyPoint</returns>
        private TopographyPoint ParseTopoPoint(string coords)
        {
            TopographyPoint point = new TopographyPoint();
            // Point text is split without trimming, so leading or trailing spaces change the count
            // and can drop Z or move the values.
            string[] values = coords.Split(' ');

            if (values.Length > 1)
            {
                point.X = this.SetOffsetX(ParseDouble(values[1]));

                point.Y = this.SetOffsetY(ParseDouble(values[0]));

                if (values.Length == 3)
                {
                    point.Z = this.SetOffsetZ(ParseDouble(values[2]));
                }
            }
            return point;
        }

        /// <summary>
        /// Applies the X offset to the given value; the first value becomes the offset.
        /// </summary>
        /// <param name="value">the X coordinate's value.</param>
        private double SetOffsetX(double value)
        {
            // Once an offset is set it is never reset until the next load; with a null start the
            // first X value becomes the offset and maps to 0, later values are relative to it, so
            // X 1000 then 1012 give 0 and 12.
            if (this.OffsetXVal == null)
            {
                this.OffsetXVal = value;
                return 0d;
            }
            else
            {
                return value - (double)this.OffsetXVal;
            }
        }

        /// <summary>
        /// Applies the Y offset to the given value; the first value becomes the offset.
        /// </summary>
        /// <param name="value">the Y coordinate's value.</param>
        private double SetOffsetY(double value)
        {
            if (this.OffsetYVal == null)
            {
                this.OffsetYVal = value;
                return 0d;
            }
            else
            {
                return value - (double)this.OffsetYVal;
            }
        }

        /// <summary>
        /// Applies the Z offset to the given value; the first value becomes the offset.
        /// </summary>
        /// <param name="value">the Z coordinate's value.</param>
        private double SetOffsetZ(double value)
        {
            if (this.OffsetZVal == null)
            {
                this.OffsetZVal = value;
                return 0d;
            }
            else
            {
                return value - (double)this.OffsetZVal;
            }
        }

        /// <summary>
        /// Parses the int.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The int value</returns>
        private int ParseInt(string value)
        {
            if (value != null && value != string.Empty)
            {
                if (value.Contains("INF"))
                {
                    // Same INF convention as doubles, mapped to the int range limits.
                    return (value[0] == '-') ? int.MinValue : int.MaxValue;
                }
                else
                {
                    // Parsed with the current culture; a malformed value throws FormatException.
                    return int.Parse(value);
                }
            }
            return -1;
        }

        /// <summary>
        /// Parses the table of ints.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>Array of ints</returns>
        private int[] ParseIntTable(string value)
        {
            // An empty string splits into one empty entry and int.Parse throws on it.
            string[] strValues = value.Split(' ');
            int[] intValues = new int[strValues.Length];

            for (int i = 0; i < strValues.Length; i++)
            {
                intValues[i] = int.Parse(strValues[i], this.nfi);
            }

            return intValues;
        }
        #endregion

        #region Surfaces

        /// <summary>
        /// Parses the surfaces from LandXML.
        /// </summary>
        /// <param name="element">The XML element.</param>
        /// <param name="project">The project.</param>
        private void ParseSurfaces(XmlElement element, LandXMLProject project)
        {
            XmlNodeList surfacesNodes = element.SelectNodes(".//A:Surfaces", m_nsManager);
            // One bad surface ends the whole loop, so surfaces after it are not loaded; the ones
            // before stay in the project.
            try
            {
                foreach (XmlNode surfacesNode in surfacesNodes)
                {
                    var subnodes = surfacesNode.SelectNodes(".//A:Surface", m_nsManager).GetEnumerator();

                    while (subnodes.MoveNext())
                    {
                        XmlNode currentChildNode = (XmlNode)subnodes.Current;
                        Surface surface = null;
                        this.ParseSurface(currentChildNode, ref surface);

                        // A null surface means the element had no Definition, which is reported as
                        // a warning rather than an error.
                        if (surface != null)
                        {
                            project.Surfaces.Add(surface);
                        }
                        else
                        {
                            UserMessage error = new UserMessage(Texts.WA_ChainSurface, new MessageParam[] { new MessageParam(this.GetAttributeValueSilent(currentChildNode, "name")) });
                            this.Warnings.Add(error);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
                var error = new UserMessage(Texts.ER_Surfaces);
                this.Errors.Add(error);
            }
        }

        /// <summary>
        /// Parses the surface.
        /// </summary>
        /// <param name="element">The XML element.</param>
        /// <param name="surface">The surface.</param>
        private void ParseSurface(XmlNode element, ref Surface surface)
        {
            var definition = element.SelectNodes(".//A:Definition", m_nsManager);
            if (definition.Count == 0)
            {
                surface = null;
                return;
            }

            surface = new Surface();

            // Only the first Definition is used.
            XmlNode definitionNode = definition[0];

            surface.Name = this.GetAttributeValueSilent(element, "name");
            // Elevations and areas all go through the linear unit factor; areas are therefore
            // scaled once, not squared, and a missing value gives -1 times the factor.
            surface.ElevationMax = ParseDouble(this.GetAttributeValueSilent(definitionNode, "elevMax"));
            surface.ElevationMin = ParseDouble(this.GetAttributeValueSilent(definitionNode, "elevMin"));
            surface.Area2D = ParseDouble(this.GetAttributeValueSilent(definitionNode, "area2DSurf"));
            surface.Area3D = ParseDouble(this.GetAttributeValueSilent(definitionNode, "area3DSurf"));

            if (definitionNode.HasChildNodes)
            {
                // Faces are not read here; only points are loaded into the surface.
                this.ParsePoints(definitionNode, surface);
            }

            // surfType is required; a missing attribute throws and ends surface parsing through
            // ParseSurfaces.
            string surfType = definitionNode.Attributes["surfType"].Value;

            try
            {
                surface.SurfaceType = (Surface.SurfaceTypeEnum)Enum.Parse(typeof(Surface.SurfaceTypeEnum), surfType, true);
            }
            catch (ArgumentException aEx)
            {
                aEx.ToString();
                surface.SurfaceType = Surface.SurfaceTypeEnum.undefinied;
            }
        }

        /// <summary>
        /// Parses the points.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="surface">The surface.</param>
        private void ParsePoints(XmlNode element, Surface surface)
        {
            PointsCollection points = surface.Points;
            XmlNode pointsNode = element.SelectSingleNode(".//A:Pnts", m_nsManager);
            // A Definition with children but no Pnts makes pointsNode null and throws.
            var subNodes = pointsNode.ChildNodes.GetEnumerator();


            while (subNodes.MoveNext())
            {
                XmlNode currentChildNode = (XmlNode)subNodes.Current;

                TopographyPoint tp = ParseTopoPoint(currentChildNode.InnerText);

                // An id is required; a missing id makes int.Parse throw on the empty string, which
                // ends surface loading.
                tp.Id = int.Parse(this.GetAttributeValue(currentChildNode, "id"));

                points.Add(tp);
            }

            // Called once after all points are added, so edge points are found from the complete
            // set.
            surface.FindEdgePoints();
        }

        /// <summary>
        /// Parses the faces.
        /// </summary>
        /// <param name="element">The XML element.</param>
        /// <param name="facesCollection">The faces collection.</param>
        /// <param name="pointsCollection">The points collection.</param>
        private void ParseFaces(XmlNode element, FacesCollection facesCollection, PointsCollection pointsCollection)
        {
            XmlNode facesNode = element.SelectSingleNode(".//A:Faces", m_nsManager);
            var subNodes = facesNode.ChildNodes.GetEnumerator();

            int id = 0;

            while (subNodes.MoveNext())
            {
                XmlNode currentChildNode = (XmlNode)subNodes.Current;

                Face face = new Face();
                // Face numbers start at 1 and follow document order.
                face.FaceNumber = ++id;
                face.BreakLines = this.ParseInt(this.GetAttributeValue(currentChildNode, "b"));
                // Only the value 1 marks a face invisible; a missing attribute gives -1 and the
                // face stays visible.
                face.IsInvisible = this.ParseInt(this.GetAttributeValue(currentChildNode, "i")) == 1 ? true : false;
                face.Neighbours = this.ParseIntTable(this.GetAttributeValue(currentChildNode, "n"));

                int[] edgePointIds = this.ParseIntTable(currentChildNode.InnerText);

                for (int i = 0; i < edgePointIds.Length; i++)
                {
                    // The id being searched for is passed to FindPoitWithId through this field, so
                    // this lookup is not re-entrant.
                    this.ID = edgePointIds[i];
                    // List.Find returns null when no point has the id, so a face can hold null
                    // edge points.
                    face.EdgePoints.Add(pointsCollection.Find(this.FindPoitWithId));
                }

                facesCollection.Add(face);
            }
        }

        /// <summary>
        /// Finds the point with given ID.
        /// </summary>
        /// <param name="point">A point.</param>
        /// <returns><c>true</c> if point ID equals ID</returns>
        private bool FindPoitWithId(TopographyPoint point)
        {
            if (point.Id != this.ID)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Gets the attribute value silently.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="name">The name of the attribute.</param>
        /// <returns>Value of attribute, empty <code>string</code> if is not present.</returns>
        private string GetAttributeValueSilent(XmlNode node, string name)
        {
            // Node.Attributes is null for non-element nodes such as text or comments, and indexing
            // it then throws.
            XmlAttribute attribute = node.Attributes[name];
            if (attribute != null)
            {
                return attribute.Value;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="name">The name of the attribute.</param>
        /// <returns>Value of attribute, when it is not present, add warning to the collection</returns>
        private string GetAttributeValue(XmlNode node, string name)
        {
            object value = null;
            XmlAttribute attribute = node.Attributes[name];

            if (attribute != null)
            {
                value = attribute.Value;
            }

            if (value == null)
            {
                // Each missing required attribute adds one warning with its name, so one element
                // can produce several warnings.
                var warning = new UserMessage(Texts.WA_NoAttribute, new MessageParam[]{new MessageParam(name)});
                this.Warnings.Add(warning);
                return string.Empty;
            }
            else
            {
                return value.ToString();
            }
        }
        #endregion

        #region Converting units

        /// <summary>
        /// Converts the point to meters.
        /// </summary>
        /// <param name="point">The point to convert</param>
        /// <param name="unitType">The point unit type</param>
        /// <returns>
        /// Instance of SpaceXYZ, converted to meters
        /// </returns>
        public SpaceXYZ ConvertPointToBaseUnit(SpaceXYZ point, LandXMLProject.Units unitType)
        {
            // The same instance is changed and returned, so the caller's point is converted in
            // place.
            SpaceXYZ newPoint = point;
            switch (unitType)
            {
                case LandXMLProject.Units.milimeter:
                    // Z is only scaled when it holds a value; the same rule applies to every unit
                    // below.
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertMmToBase(point.X);
                        newPoint.Y = this.ConvertMmToBase(point.Y);
                        newPoint.Z = this.ConvertMmToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertMmToBase(point.X);
                        newPoint.Y = this.ConvertMmToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.centimeter:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertCmToBase(point.X);
                        newPoint.Y = this.ConvertCmToBase(point.Y);
                        newPoint.Z = this.ConvertCmToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertCmToBase(point.X);
                        newPoint.Y = this.ConvertCmToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.meter:
                    newPoint = point;
                    break;
                case LandXMLProject.Units.kilometer:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertKmToBase(point.X);
                        newPoint.Y = this.ConvertKmToBase(point.Y);
                        newPoint.Z = this.ConvertKmToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertKmToBase(point.X);
                        newPoint.Y = this.ConvertKmToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.foot:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertFtToBase(point.X);
                        newPoint.Y = this.ConvertFtToBase(point.Y);
                        newPoint.Z = this.ConvertFtToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertFtToBase(point.X);
                        newPoint.Y = this.ConvertFtToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.USSurveyFoot:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertUSSurveyFtToBase(point.X);
                        newPoint.Y = this.ConvertUSSurveyFtToBase(point.Y);
                        newPoint.Z = this.ConvertUSSurveyFtToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertUSSurveyFtToBase(point.X);
                        newPoint.Y = this.ConvertUSSurveyFtToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.inch:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertInchToBase(point.X);
                        newPoint.Y = this.ConvertInchToBase(point.Y);
                        newPoint.Z = this.ConvertInchToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertInchToBase(point.X);
                        newPoint.Y = this.ConvertInchToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.mile:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertMileToBase(point.X);
                        newPoint.Y = this.ConvertMileToBase(point.Y);
                        newPoint.Z = this.ConvertMileToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertMileToBase(point.X);
                        newPoint.Y = this.ConvertMileToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.yard:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertYardToBase(point.X);
                        newPoint.Y = this.ConvertYardToBase(point.Y);
                        newPoint.Z = this.ConvertYardToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertYardToBase(point.X);
                        newPoint.Y = this.ConvertYardToBase(point.Y);
                    }
                    break;
                case LandXMLProject.Units.decimeter:
                    if (point.Z != null)
                    {
                        newPoint.X = this.ConvertDecimeterToBase(point.X);
                        newPoint.Y = this.ConvertDecimeterToBase(point.Y);
                        newPoint.Z = this.ConvertDecimeterToBase((double)point.Z);
                    }
                    else
                    {
                        newPoint.X = this.ConvertDecimeterToBase(point.X);
                        newPoint.Y = this.ConvertDecimeterToBase(point.Y);
                    }
                    break;
            }
            return newPoint;
        }

        /// <summary>
        /// Converts the point to meters.
        /// </summary>
        /// <param name="point">The point to convert</param>
        /// <returns>
        /// Instance of SpaceXYZ, converted to meters
        /// </returns>
        private SpaceXYZ ConvertPointToBaseUnit(SpaceXYZ point)
        {
            return ConvertPointToBaseUnit(point, this.unitsHelper.LinearUnit);
        }

        /// <summary>
        /// Converts the length to meters.
        /// </summary>
        /// <param name="length">The length to convert.</param>
        /// <param name="unitType">The length's unit type.</param>
        /// <returns>
        /// Length in meters
        /// </returns>
        public double ConvertLengthToBaseUnit(double length, LandXMLProject.Units unitType)
        {
            // An unhandled unit value returns 0, so the length is lost instead of being kept
            // unconverted.
            double newValue = 0;

            switch (unitType)
            {
                case LandXMLProject.Units.milimeter:
                    newValue = this.ConvertMmToBase(length);
                    break;
                case LandXMLProject.Units.centimeter:
                    newValue = this.ConvertCmToBase(length);
                    break;
                case LandXMLProject.Units.meter:
                    newValue = length;
                    break;
                case LandXMLProject.Units.kilometer:
                    newValue = this.ConvertKmToBase(length);
                    break;
                case LandXMLProject.Units.foot:
                    newValue = this.ConvertFtToBase(length);
                    break;
                case LandXMLProject.Units.USSurveyFoot:
                    newValue = this.ConvertUSSurveyFtToBase(length);
                    break;
                case LandXMLProject.Units.inch:
                    newValue = this.ConvertInchToBase(length);
                    break;
                case LandXMLProject.Units.mile:
                    newValue = this.ConvertMileToBase(length);
                    break;
                case LandXMLProject.Units.yard:
                    newValue = this.ConvertYardToBase(length);
                    break;
                case LandXMLProject.Units.decimeter:
                    newValue = this.ConvertDecimeterToBase(length);
                    break;
            }

            return newValue;
        }

        /// <summary>
        /// Converts the length to meters.
        /// </summary>
        /// <param name="length">The length to convert.</param>
        /// <returns>
        /// Length in meters
        /// </returns>
        private double ConvertLengthToBaseUnit(double length)
        {
            return ConvertLengthToBaseUnit(length, this.unitsHelper.LinearUnit);
        }

        #region Multipliers
        /// <summary>
        /// Converts the millimeter values to meter values.
        /// </summary>
        /// <param name="valueInMm">The value in mm</param>
        /// <returns>
        /// Meters representation of the corresponding millimeter value
        /// </returns>
        private double ConvertMmToBase(double valueInMm)
        {
            return valueInMm * this.MmFactor;
        }

        /// <summary>
        /// Converts the centimeter values to meter values.
        /// </summary>
        /// <param name="valueInCm">The value in cm</param>
        /// <returns>
        /// Meters representation of the corresponding centimeter value
        /// </returns>
        private double ConvertCmToBase(double valueInCm)
        {
            return valueInCm * this.CmFactor;
        }

        /// <summary>
        /// Converts the kilometer values to meter values.
        /// </summary>
        /// <param name="valueInKm">The value in km</param>
        /// <returns>
        /// Meters representation of the corresponding kilometer value
        /// </returns>
        private double ConvertKmToBase(double valueInKm)
        {
            return valueInKm * this.KmFactor;
        }

        /// <summary>
        /// Converts the inch values to meter values.
        /// </summary>
        /// <param name="valueInInch">The value in inch</param>
        /// <returns>
        /// Meters representation of the corresponding inch value
        /// </returns>
        private double ConvertInchToBase(double valueInInch)
        {
            return valueInInch * this.InchFactor;
        }

        /// <summary>
        /// Converts the foot values to meter values.
        /// </summary>
        /// <param name="valueInFt">The value in ft</param>
        /// <returns>
        /// Meters representation of the corresponding foot value
        /// </returns>
        private double ConvertFtToBase(double valueInFt)
        {
            return valueInFt * this.FootFactor;
        }

        /// <summary>
        /// Converts the US survey foot values to meter values.
        /// </summary>
        /// <param name="valueInUSSurveyFt">The value in US ft</param>
        /// <returns>
        /// Meters representation of the corresponding US foot value
        /// </returns>
        private double ConvertUSSurveyFtToBase(double valueInUSSurveyFt)
        {
            return valueInUSSurveyFt * this.USSurveyFtFactor;
        }

        private double ConvertMileToBase(double valueInMile)
        {
            return valueInMile * this.MileFactor;
        }
        private double ConvertDecimeterToBase(double valueInDecimeter)
        {
            return valueInDecimeter * this.DecimeterFactor;
        }
        private double ConvertYardToBase(double valueInYard)
        {
            return valueInYard * this.YardFactor;
        }
        #endregion
        #endregion

        #endregion
    }
}
