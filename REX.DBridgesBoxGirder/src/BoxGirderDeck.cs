/*
 * Models a box-girder bridge deck derived from BMassDeck. It holds section parameters (overhangs,
 * slab thicknesses, web width, cell count), reports deck widths from the road cross-section, and
 * draws the section at a station. Each parameter is built lazily by a ...Core property, read
 * through a filtered accessor that falls back to BParameter.Empty, and exposed as a public double.
 * DrawingAnalyticalModel builds the whole section in one pass, calling DrawingWeb,
 * CoordinatesWebPoint and DrawingAnalyticalWeb for each cell. The outline, analytical-curve and
 * analytical-point overrides each rerun it and keep one of its three lists, and a nested class
 * returns named string points.
 */
using System.Collections.Generic;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.Geometry;
using System;

namespace REX.DBridgesBoxGirder.Bridge
{
    /// <summary>
    /// Serializable deck element; the protected serialization constructor hands restoring to the
    /// base class, and the parameter backing fields below are filled on demand.
    /// </summary>
    [Serializable]
    public class BoxGirderDeck : BMassDeck
    {
        #region parameters

        /// <summary>
        /// Backing fields for the eight section parameters; each stays null until its ...Core
        /// property is first read, which creates the parameter, attaches its validators and stores
        /// it here.
        /// </summary>
        private BParameter<IBLength> _LeftOverhangParameterCore;
        private BParameter<IBLength> _RightOverhangParameterCore;
        private BParameter<IBLength> _LeftTopOverhangParameterCore;
        private BParameter<IBLength> _RightTopOverhangParameterCore;
        private BParameter<IBNumber> _NCellsParameterCore;
        private BParameter<IBLength> _Thickness1ParameterCore;
        private BParameter<IBLength> _Thickness2ParameterCore;
        private BParameter<IBLength> _Width1ParameterCore;

        #endregion

        #region constructors
        public BoxGirderDeck(BBridge bridge)
            : base(bridge)
        {
        }

        /// <exclude/>
        protected BoxGirderDeck(System.Runtime.Serialization.SerializationInfo info,  System.Runtime.Serialization.StreamingContext context) : base(info, context)
        { }
        #endregion

        #region protected/private

        /// <summary>
        /// Runs the base creation first, then sets the deck and slope categories and the visible
        /// type before writing default dimensions. Defaults used: height 1, both overhangs 0.4, web
        /// width 0.2, top slab 0.3, bottom slab 0.2, one cell.
        /// </summary>
        protected override void OnCreating()
        {
            base.OnCreating();
            Preset(BElementCategory.Deck.Type.Flat, BElementCategory.Slope.Super.OneSlope, BElementCategory.BElement.Type.Deck);
            PresetVisibleTypes(BElementCategory.Deck.Type.Flat.ElementCategoryType);
            
            // Each write goes through a filtered accessor, so it reaches the real parameter only
            // if Parameters already contains it at this point; otherwise the value goes to
            // BParameter.Empty. The two top overhangs are not set here because their 0.3 default
            // comes from their own initializers.
            HeightParameter.Value = 1;
            LeftOverhangParameter.Value = 0.4;
            RightOverhangParameter.Value = 0.4;
            Width1Parameter.Value = 0.2;
            Thickness1Parameter.Value = 0.3;
            Thickness2Parameter.Value = 0.2;
            NCellsParameter.Value = 1;
        }
        #endregion

        #region properties
        /// <summary>
        /// Lazily creates the parameter on first read and returns the same instance afterwards. It
        /// is flagged RevitXml, placed in the "Dimensions" group, and gets a maximum-length
        /// validator and a positivity validator from BParameter.Validations. Every other length
        /// ...Core property follows this pattern.
        /// </summary>
        protected BParameter<IBLength> LeftOverhangParameterCore
        {
            get
            {
                if (_LeftOverhangParameterCore == null)
                {
                    _LeftOverhangParameterCore = new BParameter<IBLength>(this, "LeftOverhang", Resources.Strings.BParameterSymbol.LeftOverhang, "Dimensions") { RevitXml = true };
                    _LeftOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_LeftOverhangParameterCore));
                    _LeftOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_LeftOverhangParameterCore));
                }

                return _LeftOverhangParameterCore;
            }
        }

        /// <summary>
        /// Returns the real parameter only while it is a member of this element's Parameters
        /// collection, and BParameter&lt;IBLength&gt;.Empty otherwise. Reads and writes made
        /// through the public properties go through this check, so they never touch a parameter
        /// that has been dropped from the collection.
        /// </summary>
        protected BParameter<IBLength> LeftOverhangParameter
        {
            get { return Parameters.Contains(LeftOverhangParameterCore) ? LeftOverhangParameterCore : BParameter<IBLength>.Empty; }
        }

        protected BParameter<IBLength> RightOverhangParameterCore
        {
            get
            {
                if (_RightOverhangParameterCore == null)
                {
                    _RightOverhangParameterCore = new BParameter<IBLength>(this, "RightOverhang", Resources.Strings.BParameterSymbol.RightOverhang, "Dimensions") { RevitXml = true };
                    _RightOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_RightOverhangParameterCore));
                    _RightOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_RightOverhangParameterCore));
                }

                return _RightOverhangParameterCore;
            }
        }

        protected BParameter<IBLength> RightOverhangParameter
        {
            get { return Parameters.Contains(RightOverhangParameterCore) ? RightOverhangParameterCore : BParameter<IBLength>.Empty; }
        }

        protected BParameter<IBLength> LeftTopOverhangParameterCore
        {
            get
            {
                if (_LeftTopOverhangParameterCore == null)
                {
                    // Unlike the left and right overhangs, this parameter sets its 0.3 default in
                    // the object initializer, so the value exists from the moment the parameter is
                    // first created rather than being assigned in OnCreating.
                    _LeftTopOverhangParameterCore = new BParameter<IBLength>(this, "LeftTopOverhang", Resources.Strings.BParameterSymbol.LeftTopOverhang, "Dimensions") { RevitXml = true, Value = 0.3 };
                    _LeftTopOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_LeftTopOverhangParameterCore));
                    _LeftTopOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_LeftTopOverhangParameterCore));
                }

                return _LeftTopOverhangParameterCore;
            }
        }

        protected BParameter<IBLength> LeftTopOverhangParameter
        {
            get { return Parameters.Contains(LeftTopOverhangParameterCore) ? LeftTopOverhangParameterCore : BParameter<IBLength>.Empty; }
        }

        protected BParameter<IBLength> RightTopOverhangParameterCore
        {
            get
            {
                if (_RightTopOverhangParameterCore == null)
                {
                    _RightTopOverhangParameterCore = new BParameter<IBLength>(this, "RightTopOverhang", Resources.Strings.BParameterSymbol.RightTopOverhang, "Dimensions") { RevitXml = true, Value = 0.3 };
                    _RightTopOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_RightTopOverhangParameterCore));
                    _RightTopOverhangParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_RightTopOverhangParameterCore));
                }

                return _RightTopOverhangParameterCore;
            }
        }

        protected BParameter<IBLength> RightTopOverhangParameter
        {
            get { return Parameters.Contains(RightTopOverhangParameterCore) ? RightTopOverhangParameterCore : BParameter<IBLength>.Empty; }
        }


        /// <summary>
        /// The cell count is stored as an IBNumber, and the public NCells property converts it to
        /// an int when it is read.
        /// </summary>
        protected BParameter<IBNumber> NCellsParameterCore
        {
            get
            {
                if (_NCellsParameterCore == null)
                {
                    // Hidden, placed in the "Civil3D" group, and given neither validators nor the
                    // RevitXml flag. Its only value set in this class comes from OnCreating, and
                    // it is read-only through the public NCells property.
                    _NCellsParameterCore = new BParameter<IBNumber>(this, "NCells", Resources.Strings.BParameterSymbol.NCells, "Civil3D") { Visible = false };
                }

                return _NCellsParameterCore;
            }
        }

        protected BParameter<IBNumber> NCellsParameter
        {
            get { return Parameters.Contains(NCellsParameterCore) ? NCellsParameterCore : BParameter<IBNumber>.Empty; }
        }


        protected BParameter<IBLength> Thickness1ParameterCore
        {
            get
            {
                if (_Thickness1ParameterCore == null)
                {
                    _Thickness1ParameterCore = new BParameter<IBLength>(this, "Thickness1", Resources.Strings.BParameterSymbol.Thickness1, "Dimensions") { RevitXml = true };
                    _Thickness1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_Thickness1ParameterCore));
                    _Thickness1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_Thickness1ParameterCore));
                }

                return _Thickness1ParameterCore;
            }
        }

        protected BParameter<IBLength> Thickness1Parameter
        {
            get { return Parameters.Contains(Thickness1ParameterCore) ? Thickness1ParameterCore : BParameter<IBLength>.Empty; }
        }

        protected BParameter<IBLength> Thickness2ParameterCore
        {
            get
            {
                if (_Thickness2ParameterCore == null)
                {
                    _Thickness2ParameterCore = new BParameter<IBLength>(this, "Thickness2", Resources.Strings.BParameterSymbol.Thickness2, "Dimensions") { RevitXml = true };
                    _Thickness2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_Thickness2ParameterCore));
                    _Thickness2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_Thickness2ParameterCore));
                }

                return _Thickness2ParameterCore;
            }
        }

        protected BParameter<IBLength> Thickness2Parameter
        {
            get { return Parameters.Contains(Thickness2ParameterCore) ? Thickness2ParameterCore : BParameter<IBLength>.Empty; }
        }

        protected BParameter<IBLength> Width1ParameterCore
        {
            get
            {
                if (_Width1ParameterCore == null)
                {
                    // Web width, handled like NCells: hidden, in the "Civil3D" group and
                    // unvalidated. Half of it places the web centrelines in the analytical model,
                    // and all of it places the inner web faces that bound the cells.
                    _Width1ParameterCore = new BParameter<IBLength>(this, "Width1", Resources.Strings.BParameterSymbol.Width1, "Civil3D") { Visible = false };
                }

                return _Width1ParameterCore;
            }
        }

        protected BParameter<IBLength> Width1Parameter
        {
            get { return Parameters.Contains(Width1ParameterCore) ? Width1ParameterCore : BParameter<IBLength>.Empty; }
        }

        /// <summary>
        /// Public pass-throughs to the filtered accessors. If the parameter is absent from
        /// Parameters, reads come from and writes go to BParameter&lt;IBLength&gt;.Empty.
        /// </summary>
        public double LeftOverhang
        {
            get { return LeftOverhangParameter.Value; }
            set { LeftOverhangParameter.Value = value; }
        }

        public double RightOverhang
        {
            get { return RightOverhangParameter.Value; }
            set { RightOverhangParameter.Value = value; }
        }

        public double LeftTopOverhang
        {
            get { return LeftTopOverhangParameter.Value; }
            set { LeftTopOverhangParameter.Value = value; }
        }

        public double RightTopOverhang
        {
            get { return RightTopOverhangParameter.Value; }
            set { RightTopOverhangParameter.Value = value; }
        }

        public double Thickness1
        {
            get { return Thickness1Parameter.Value; }
            set { Thickness1Parameter.Value = value; }
        }

        public double Thickness2
        {
            get { return Thickness2Parameter.Value; }
            set { Thickness2Parameter.Value = value; }
        }

        /// <summary>
        /// Read-only; the value can only change through the parameter object itself.
        /// </summary>
        public double Width1
        {
            get { return Width1Parameter.Value; }
        }

        /// <summary>
        /// Casting to int truncates toward zero, so a stored 2.7 yields 2 cells. A value of 0 makes
        /// the cell loop in DrawingAnalyticalModel run zero times, so no cell outlines and no
        /// interior webs are drawn.
        /// </summary>
        public int NCells
        {
            get { return (int) NCellsParameter.Value; }
        }
        /// <summary>
        /// Factory for the Revit-side counterpart of this deck; it passes itself so the counterpart
        /// can read these parameters.
        /// </summary>
        protected override IBElementRevit NewRevit()
        {
            return new Revit.BoxGirderDeckRevit(this);
        }

        /// <summary>
        /// Yields every base parameter first and then the eight ...Core objects, not the filtered
        /// accessors. Enumerating this sequence therefore creates any parameter not yet built,
        /// along with its validators.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            foreach (IBParameter parameter in base.GetParameters())
            {
                yield return parameter;
            }
            yield return LeftOverhangParameterCore;
            yield return RightOverhangParameterCore;
            yield return Thickness1ParameterCore;
            yield return Thickness2ParameterCore;
            yield return Width1ParameterCore;
            yield return NCellsParameterCore;
            yield return LeftTopOverhangParameterCore;
            yield return RightTopOverhangParameterCore;
        }

        /// <summary>
        /// Factory for the Civil 3D-side counterpart, built around this deck like the Revit one.
        /// </summary>
        protected override IBElementCivil3D NewCivil3D()
        {
            return new Civil.BoxGirderDeckCivil3D(this);
        }

        /// <summary>
        /// Lateral distance from the alignment to the bottom-left box corner. Only the
        /// offset-minus-overhang term is scaled by the cosine of the absolute skew, which Math.Cos
        /// takes in radians. Example: DistanceLeft 5, LeftAlignmentOffset 0, LeftOverhang 0.4 gives
        /// 5 - 0.4 = 4.6 at zero skew and 5 - 0.2 = 4.8 when the cosine is 0.5.
        /// </summary>
        public override double GetLeftWidth(double station, double skewAngle)
        {
        
            var cs = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);
            return cs.DistanceLeft + (LeftAlignmentOffset - LeftOverhang) * Math.Cos(Math.Abs(skewAngle));
        }

        /// <summary>
        /// Mirror of GetLeftWidth for the right side, using DistanceRight, RightAlignmentOffset and
        /// RightOverhang.
        /// </summary>
        public override double GetRightWidth(double station, double skewAngle)
        {
       
            var cs = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);
            return cs.DistanceRight + (RightAlignmentOffset - RightOverhang) * Math.Cos(Math.Abs(skewAngle));
        }

        /// <summary>
        /// Sum of GetLeftWidth and GetRightWidth computed from a single cross-section lookup.
        /// Example: both distances 5, both offsets 0, both overhangs 0.4 and zero skew give 10 -
        /// 0.8 = 9.2.
        /// </summary>
        public override double GetWidth(double station, double skewAngle)
        {
          
            var cs = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);
            return cs.DistanceRight + cs.DistanceLeft + (LeftAlignmentOffset + RightAlignmentOffset - LeftOverhang - RightOverhang) * Math.Cos(Math.Abs(skewAngle));
        }
        /// <summary>
        /// Reruns the full section build and wraps only its analytical lines: the top slab, the two
        /// outer webs, the bottom slab and one line per interior web.
        /// </summary>
        protected override IList<BAnalyticalCurve> GetAnalyticalCurves(BCrossSection crossSection)
        {
            List<BCurve> curves, analyticalCurves;
            List<BXyz> analyticalPoints;
            DrawingAnalyticalModel(crossSection, out analyticalCurves, out curves, out analyticalPoints);
            List<BAnalyticalCurve> newAnalyticalCurves = new List<BAnalyticalCurve>();
            foreach (BCurve analyticalCurve in analyticalCurves)
            {
                newAnalyticalCurves.Add(new BAnalyticalCurve(this, analyticalCurve));
            }
            return newAnalyticalCurves;
        }

        /// <summary>
        /// Reruns the full section build and wraps only the outline lines: the nine outer lines
        /// plus four per cell.
        /// </summary>
        protected override IList<BAnalyticalCurve> GetOutline(BCrossSection crossSection)
        {
            List<BCurve> curves, analyticalCurves;
            List<BXyz> analyticalPoints;
            DrawingAnalyticalModel(crossSection, out analyticalCurves, out curves, out analyticalPoints);
            List<BAnalyticalCurve> newAnalyticalCurves = new List<BAnalyticalCurve>();
            foreach (BCurve curve in curves)
            {
                newAnalyticalCurves.Add(new BAnalyticalCurve(this, curve));
            }
            return newAnalyticalCurves;
        }

        /// <summary>
        /// Reruns the full section build and wraps each analytical point with BElementSide.Center.
        /// Because each of these three overrides repeats the whole computation, callers that need
        /// all three pay for it three times.
        /// </summary>
        protected override IList<BAnalyticalPoint> GetAnalyticalPoints(BCrossSection crossSection)
        {
            List<BCurve> curves, analyticalCurves;
            List<BXyz> analyticalPoints;
            DrawingAnalyticalModel(crossSection, out analyticalCurves, out curves, out analyticalPoints);
            List<BAnalyticalPoint> newAnalyticalPoints = new List<BAnalyticalPoint>();
            foreach (BXyz point in analyticalPoints)
            {
                newAnalyticalPoints.Add(new BAnalyticalPoint(this, point, BElementSide.Center));
            }
            return newAnalyticalPoints;
        }

        /// <summary>
        /// Builds the section in a local frame with X = 0, Y measured from the alignment (positive
        /// to the left, negative to the right) and Z = 0 at the deck top, pointing up. Every point
        /// is rotated by -AngleBottom when it is output, and topOffset is added to every Z at the
        /// very end, after the per-cell webs have been appended.
        /// </summary>
        private void DrawingAnalyticalModel(BCrossSection crossSection, out List<BCurve> analyticalCurves, out List<BCurve> curves, out List<BXyz> analyticalPoints)
        {
            //define the output variables
            analyticalCurves = new List<BCurve>();
            // The three output lists start empty and are filled in a fixed order; callers depend
            // only on their contents, but the per-cell loop appends after the fixed entries.
            curves = new List<BCurve>();
            analyticalPoints = new List<BXyz>();
            //get value of topOffset
            double topOffset = Bridge.GetTopOffset(this, crossSection, 0);

            //calculate distance from Alignment
            double distanceLeft = crossSection.DistanceLeft + LeftAlignmentOffset;
            // Distances to the deck edges. The right side's Y values are negated when points are
            // built, so the two sides stay symmetric in the formulas.
            double distanceRight = crossSection.DistanceRight + RightAlignmentOffset;

            //calculate the overhang coordinate
            double leftTopOverhangCoordinate = distanceLeft - LeftTopOverhang;
            // Where the overhangs meet the box. Top coordinates are at the overhang soffit and
            // plain ones at the box bottom corners. Example: distanceLeft 5 with LeftTopOverhang
            // 0.3 and LeftOverhang 0.4 gives 4.7 and 4.6.
            double rightTopOverhangCoordinate = distanceRight - RightTopOverhang;
            double leftOverhangCoordinate = distanceLeft - LeftOverhang;
            double rightOverhangCoordinate = distanceRight - RightOverhang;

            //create crossSection points
            BXyz zeroPoint = new BXyz(0, 0,0);
            // topPoint* are the top edges, topCenterPoint* the overhang underside at the edges
            // (depth Thickness1), centerTop* the soffit/web junctions, and lowTopPoint* the bottom
            // box corners at full height.
            BXyz topPointOne = new BXyz(0, distanceLeft, 0);
            BXyz topPointTwo = new BXyz(0, -distanceRight, 0);
            BXyz topCenterPointOne = new BXyz(0, distanceLeft, -Thickness1);
            BXyz topCenterPointTwo = new BXyz(0, -distanceRight, -Thickness1);
            BXyz centerTopLeftPoint = new BXyz(0, leftTopOverhangCoordinate, -Thickness1);
            BXyz centerTopRightPoint = new BXyz(0, -rightTopOverhangCoordinate, -Thickness1);
            // Unrotated copies of the junction points. Together with lowTopPoint* they define the
            // outer web lines, which are never rotated by the side angles.
            BXyz centerBottomLeftPoint = new BXyz(0, leftTopOverhangCoordinate, -Thickness1);
            BXyz centerBottomRightPoint = new BXyz(0, -rightTopOverhangCoordinate, -Thickness1);
            BXyz lowTopPointOne = new BXyz(0, leftOverhangCoordinate,- GetHeight(crossSection.Station));
            BXyz lowTopPointTwo = new BXyz(0, -rightOverhangCoordinate, -GetHeight(crossSection.Station));
            //apply the crossSection arcs
            centerTopRightPoint = centerTopRightPoint.RotateX(crossSection.AngleRight + crossSection.AngleBottom);
            // Right-side top points turn by AngleRight + AngleBottom and left-side ones by
            // -AngleLeft + AngleBottom. After the final -AngleBottom rotation, the top surface
            // therefore keeps only the side angle, while the box points end up rotated by
            // -AngleBottom alone.
            topPointTwo = topPointTwo.RotateX(crossSection.AngleRight + crossSection.AngleBottom);
            topCenterPointTwo = topCenterPointTwo.RotateX(crossSection.AngleRight + crossSection.AngleBottom);
            centerTopLeftPoint = centerTopLeftPoint.RotateX(-crossSection.AngleLeft + crossSection.AngleBottom);
            topPointOne = topPointOne.RotateX(-crossSection.AngleLeft + crossSection.AngleBottom);
            topCenterPointOne = topCenterPointOne.RotateX(-crossSection.AngleLeft + crossSection.AngleBottom);
            // Moves each junction to where the tilted overhang soffit line crosses the untilted
            // outer web line, so the soffit and the web share a corner.
            centerTopLeftPoint =BLine.GetIntersectionYZ(new BLine(centerBottomLeftPoint, lowTopPointOne), new BLine(topCenterPointOne, centerTopLeftPoint)); 
            centerTopRightPoint =BLine.GetIntersectionYZ(new BLine(centerBottomRightPoint, lowTopPointTwo), new BLine(topCenterPointTwo, centerTopRightPoint)); 

            //calculate the coordinate of the offset
            double height = (GetHeight(crossSection.Station) - Thickness2 / 2);
            // Half of Width1 shifts the outer faces inward to the web centrelines, and Thickness2
            // / 2 puts the bottom slab's analytical line at mid-depth.
            double rightWebOffset = rightOverhangCoordinate - Width1 / 2;
            double leftWebOffset = leftOverhangCoordinate - Width1 / 2;
            double topRightWebOffset = rightTopOverhangCoordinate - Width1 / 2;
            double topLeftWebOffset = leftTopOverhangCoordinate - Width1 / 2;

            //create points for the analytical
            BXyz analyticalTopRightPoint = new BXyz(0, -topRightWebOffset, -Thickness1);
            BXyz analyticalLowRightPoint = new BXyz(0, -rightWebOffset, -GetHeight(crossSection.Station));
            BXyz analyticalTopLeftPoint = new BXyz(0, topLeftWebOffset, -Thickness1);
            BXyz analyticalLowLeftPoint = new BXyz(0, leftWebOffset, -GetHeight(crossSection.Station));
            // A horizontal helper line at mid-depth of the top slab; its two points are one unit
            // apart in Y so that the line has a direction.
            BXyz helpTop = new BXyz(0, 0, -Thickness1/2);
            BXyz helpTop1 = new BXyz(0, 1, -Thickness1/2);
            //generate middle point generator for the web
            BXyz analyticalTopLeftPoint2 = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(helpTop, helpTop1));
            // The ...LeftPoint2 result lies on the right web's centreline and ...RightPoint2 on
            // the left web's, since they are built from the right and left points respectively.
            // The later 3 pair keeps the same sides.
            BXyz analyticalTopRightPoint2 = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(helpTop, helpTop1));
            helpTop = new BXyz(0, 0, -height);
            helpTop1 = new BXyz(0, 1, -height);
            // Same web centrelines crossed with a horizontal line at mid-depth of the bottom slab,
            // giving the lower ends of the two outer analytical webs.
            BXyz analyticalTopLeftPoint3 = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(helpTop, helpTop1));
            BXyz analyticalTopRightPoint3 = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(helpTop, helpTop1));
        
            //rotate the excentricity for web component
            analyticalTopRightPoint = new BXyz(0, -distanceRight, topPointTwo.Z+1);
            // The analytical* variables are reused here, their web role being finished. Each pair
            // defines a line through the deck edge tilted by AngleBottom, which trims the end of
            // the overhang soffit.
            analyticalLowRightPoint = new BXyz(0, -distanceRight,  topPointTwo.Z);
            analyticalTopRightPoint = analyticalTopRightPoint.RotateX(crossSection.AngleBottom);
            analyticalLowRightPoint = analyticalLowRightPoint.RotateX(crossSection.AngleBottom);
            topCenterPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(topCenterPointTwo, centerTopRightPoint));

            analyticalTopLeftPoint = new BXyz(0, distanceLeft,  topPointOne.Z+1);
            analyticalLowLeftPoint = new BXyz(0, distanceLeft, topPointOne.Z);
            analyticalTopLeftPoint = analyticalTopLeftPoint.RotateX(crossSection.AngleBottom);
            analyticalLowLeftPoint = analyticalLowLeftPoint.RotateX(crossSection.AngleBottom);
            topCenterPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(topCenterPointOne, centerTopLeftPoint));


            analyticalTopRightPoint = new BXyz(0, -distanceRight, topPointTwo.Z+1);
            analyticalLowRightPoint = new BXyz(0, -distanceRight, topPointTwo.Z );
            analyticalTopRightPoint = analyticalTopRightPoint.RotateX(crossSection.AngleBottom);
            analyticalLowRightPoint = analyticalLowRightPoint.RotateX(crossSection.AngleBottom);
            // Trims the top edge point to the same tilted edge line along the top surface, so the
            // top and soffit edges line up.
            topPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint,analyticalLowRightPoint), new BLine(zeroPoint, topPointTwo));

            analyticalTopLeftPoint = new BXyz(0, distanceLeft,  topPointOne.Z + 1);
            analyticalLowLeftPoint = new BXyz(0, distanceLeft, topPointOne.Z);
            analyticalTopLeftPoint = analyticalTopLeftPoint.RotateX(crossSection.AngleBottom);
            analyticalLowLeftPoint = analyticalLowLeftPoint.RotateX(crossSection.AngleBottom);
            topPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(zeroPoint, topPointOne));

            // Points one unit above the trimmed top corners, giving the vertical lines used below
            // to square off the overhang ends.
            BXyz higTopPoint1 = new BXyz(0, topPointOne.Y, topPointOne.Z + 1);
            BXyz higTopPoint2 = new BXyz(0, topPointTwo.Y, topPointTwo.Z+1);

            //rotate the excentricity for analytical web component
            double analyticalTopCenterPointOneZ = ((topPointOne.Z - topCenterPointOne.Z) / 2);
            // Mid-depth of the overhang at each edge, halfway between the trimmed top and soffit
            // points; it is the target for the top slab's analytical line.
            analyticalTopCenterPointOneZ += topCenterPointOne.Z;
            BXyz analyticalTopCenterPointOne = new BXyz(0, topCenterPointOne.Y, analyticalTopCenterPointOneZ);
            double analyticalTopCenterPointTwoZ = ((topPointTwo.Z - topCenterPointTwo.Z) / 2);
            analyticalTopCenterPointTwoZ += topCenterPointTwo.Z;
            BXyz analyticalTopCenterPointTwo = new BXyz(0, topPointTwo.Y, analyticalTopCenterPointTwoZ);

            BXyz newZeroPoint = new BXyz(0, 0, -Thickness1/2);
            // Extends the line from the centre of the top slab's mid-depth toward each edge
            // mid-depth point until it meets the opposite web centreline.
            analyticalTopCenterPointOne = BLine.GetIntersectionYZ(new BLine(newZeroPoint, analyticalTopCenterPointOne), new BLine(analyticalTopRightPoint3, analyticalTopRightPoint2));
            analyticalTopCenterPointTwo = BLine.GetIntersectionYZ(new BLine(newZeroPoint, analyticalTopCenterPointTwo), new BLine(analyticalTopLeftPoint3, analyticalTopLeftPoint2));
            // Extends the line joining those two web crossings out to each overhang edge. The
            // second call uses the point moved by the first, which still lies on the same line.
            analyticalTopCenterPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopCenterPointOne, analyticalTopCenterPointTwo), new BLine(topCenterPointOne, topPointOne));
            analyticalTopCenterPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopCenterPointOne, analyticalTopCenterPointTwo), new BLine(topCenterPointTwo, topPointTwo));

            //fix the top points of the hole girder with crossSetcion and new top Points
            topCenterPointOne = BLine.GetIntersectionYZ(new BLine(topPointOne, higTopPoint1), new BLine(topCenterPointOne, centerTopLeftPoint));
            // Replaces each soffit edge point with the one directly below its top corner, making
            // the overhang end a vertical line.
            topCenterPointTwo = BLine.GetIntersectionYZ(new BLine(topPointTwo, higTopPoint2), new BLine(topCenterPointTwo, centerTopRightPoint));
            // Extends the upper ends of the outer analytical webs to the final top slab analytical
            // line, and 460 places a centre point at Y = 0 on that line.
            analyticalTopLeftPoint2 = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint3, analyticalTopLeftPoint2), new BLine(analyticalTopCenterPointOne, analyticalTopCenterPointTwo));
            analyticalTopRightPoint2 = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint3, analyticalTopRightPoint2), new BLine(analyticalTopCenterPointOne, analyticalTopCenterPointTwo));
            newZeroPoint = BLine.GetIntersectionYZ(new BLine(newZeroPoint, zeroPoint), new BLine(analyticalTopLeftPoint2, analyticalTopRightPoint2));
            //apply the analytical Points
            analyticalPoints.Add(BComparer.Round(analyticalTopCenterPointOne.RotateX(-crossSection.AngleBottom)));
            // Seven fixed analytical points are emitted in order: both top slab ends, the top and
            // bottom ends of the left-side web, then of the right-side web, and the centre point.
            // Each is rotated by -AngleBottom and rounded with BComparer.Round.
            analyticalPoints.Add(BComparer.Round(analyticalTopRightPoint2.RotateX(-crossSection.AngleBottom)));
            analyticalPoints.Add(BComparer.Round(analyticalTopRightPoint3.RotateX(-crossSection.AngleBottom)));
            analyticalPoints.Add(BComparer.Round(analyticalTopCenterPointTwo.RotateX(-crossSection.AngleBottom)));
            analyticalPoints.Add(BComparer.Round(analyticalTopLeftPoint2.RotateX(-crossSection.AngleBottom)));
            analyticalPoints.Add(BComparer.Round(analyticalTopLeftPoint3.RotateX(-crossSection.AngleBottom)));
            analyticalPoints.Add(BComparer.Round(newZeroPoint.RotateX(-crossSection.AngleBottom)));

            //create the outer web lines
            curves.Add(new BLine(BComparer.Round(centerTopLeftPoint.RotateX(-crossSection.AngleBottom)), BComparer.Round(lowTopPointOne.RotateX(-crossSection.AngleBottom))));
            // The nine outline lines are: the two outer webs, the two overhang soffits, the two
            // top surface halves meeting at the alignment, the two overhang ends, and the box
            // bottom.
            curves.Add(new BLine(BComparer.Round(centerTopRightPoint.RotateX(-crossSection.AngleBottom)), BComparer.Round(lowTopPointTwo.RotateX(-crossSection.AngleBottom))));
            //create the overhang bottom lines
            curves.Add(new BLine(BComparer.Round(topCenterPointOne.RotateX(-crossSection.AngleBottom)), BComparer.Round(centerTopLeftPoint.RotateX(-crossSection.AngleBottom))));
            curves.Add(new BLine(BComparer.Round(topCenterPointTwo.RotateX(-crossSection.AngleBottom)), BComparer.Round(centerTopRightPoint.RotateX(-crossSection.AngleBottom))));
            //create the top surface lines
            curves.Add(new BLine(BComparer.Round(topPointOne.RotateX(-crossSection.AngleBottom)), BComparer.Round(zeroPoint.RotateX(-crossSection.AngleBottom))));
            curves.Add(new BLine(BComparer.Round(topPointTwo.RotateX(-crossSection.AngleBottom)), BComparer.Round(zeroPoint.RotateX(-crossSection.AngleBottom))));
            //create the overhang side lines
            curves.Add(new BLine(BComparer.Round(topPointOne.RotateX(-crossSection.AngleBottom)), BComparer.Round(topCenterPointOne.RotateX(-crossSection.AngleBottom))));
            curves.Add(new BLine(BComparer.Round(topPointTwo.RotateX(-crossSection.AngleBottom)), BComparer.Round(topCenterPointTwo.RotateX(-crossSection.AngleBottom))));
            //create box girder bottom line
            curves.Add(new BLine(BComparer.Round(lowTopPointOne.RotateX(-crossSection.AngleBottom)), BComparer.Round(lowTopPointTwo.RotateX(-crossSection.AngleBottom))));

            //create the analytical lines
            analyticalCurves.Add(new BLine(BComparer.Round(analyticalTopCenterPointOne.RotateX(-crossSection.AngleBottom)), BComparer.Round(analyticalTopCenterPointTwo.RotateX(-crossSection.AngleBottom))));
            // Four fixed analytical lines: the top slab, the right-side web (…LeftPoint3 to
            // …LeftPoint2), the left-side web, and the bottom slab joining the two web bottoms.
            analyticalCurves.Add(new BLine(BComparer.Round(analyticalTopLeftPoint3.RotateX(-crossSection.AngleBottom)), BComparer.Round(analyticalTopLeftPoint2.RotateX(-crossSection.AngleBottom))));
            analyticalCurves.Add(new BLine(BComparer.Round(analyticalTopRightPoint3.RotateX(-crossSection.AngleBottom)), BComparer.Round(analyticalTopRightPoint2.RotateX(-crossSection.AngleBottom))));
            analyticalCurves.Add(new BLine(BComparer.Round(analyticalTopRightPoint3.RotateX(-crossSection.AngleBottom)), BComparer.Round(analyticalTopLeftPoint3.RotateX(-crossSection.AngleBottom))));

            // Every cell adds four outline lines. Each cell after the first adds one interior
            // analytical web and both of its ends as points, so N cells give N - 1 interior webs.
            for (int i = 0; i < NCells; i++)
            {
               //create the analytical
                foreach (BLine curve in DrawingWeb(i, crossSection, ref analyticalTopCenterPointOne, ref analyticalTopCenterPointTwo, centerTopLeftPoint, centerTopRightPoint))
                {
                    curves.Add(curve);
                }
                if (i!=0)
                {
                    analyticalCurves.Add(DrawingAnalyticalWeb(i, crossSection, analyticalTopCenterPointOne, analyticalTopCenterPointTwo));
                    // The end points are copied before any offset is applied. They then receive
                    // topOffset once in the point loop below, matching the offset their curve
                    // receives in the analyticalCurves loop.
                    analyticalPoints.Add(analyticalCurves[analyticalCurves.Count-1].Start);
                    analyticalPoints.Add(analyticalCurves[analyticalCurves.Count - 1].End);
                }
            }
            //correct the height with the surfaceOffset
            for (int i = 0; i < curves.Count; i++)
            {
                // Shifts every line vertically by the top offset from Bridge.GetTopOffset. The
                // lines are rebuilt rather than modified, and X and Y are left unchanged.
                BXyz startPoint = new BXyz(curves[i].Start.X, curves[i].Start.Y, curves[i].Start.Z+topOffset);
                BXyz endPoint = new BXyz(curves[i].End.X, curves[i].End.Y, curves[i].End.Z+ topOffset);
                 curves[i] = new BLine(startPoint, endPoint);
            }
            for (int i = 0; i < analyticalCurves.Count; i++)
            {
                BXyz startPoint = new BXyz(analyticalCurves[i].Start.X, analyticalCurves[i].Start.Y, analyticalCurves[i].Start.Z + topOffset);
                BXyz endPoint = new BXyz(analyticalCurves[i].End.X, analyticalCurves[i].End.Y, analyticalCurves[i].End.Z + topOffset);
                analyticalCurves[i] = new BLine(startPoint, endPoint);
            }
            for (int i = 0; i < analyticalPoints.Count; i++)
            {
                    analyticalPoints[i] = new BXyz( analyticalPoints[i].X, analyticalPoints[i].Y, analyticalPoints[i].Z + topOffset);
            }
        }
        //calculate the common variables for the web
        private void CoordinatesWebPoint(int cellNumber, BCrossSection crossSection, out double cellLeftSide, out double cellRightSide)
        {
            // Returns the two Y bounds of one cell's interior space. The inner web faces (full
            // Width1 inward) are crossed with the top of the bottom slab, the space between them
            // is split into NCells equal cells separated by webs of width Width1, and the chosen
            // cell is selected.
            double distanceLeft = crossSection.DistanceLeft + LeftAlignmentOffset;
            double distanceRight = crossSection.DistanceRight + RightAlignmentOffset;
            double leftTopOverhangCoordinate = distanceLeft - LeftTopOverhang;
            double rightTopOverhangCoordinate = distanceRight - RightTopOverhang;
            double leftOverhangCoordinate = distanceLeft - LeftOverhang;
            double rightOverhangCoordinate = distanceRight - RightOverhang;
            //calculate the coordinate of the offset
            double height = (GetHeight(crossSection.Station) - Thickness2);
            // The full Width1 is used here, not half, so these lines are the inner faces of the
            // outer webs; height is the top face of the bottom slab.
            double rightWebOffset = rightOverhangCoordinate - Width1;
            double leftWebOffset = leftOverhangCoordinate - Width1;
            double topRightWebOffset = rightTopOverhangCoordinate - Width1;
            double topLeftWebOffset = leftTopOverhangCoordinate - Width1;

            BXyz analyticalTopRightPoint = new BXyz(0, -topRightWebOffset, -Thickness1);
            BXyz analyticalLowRightPoint = new BXyz(0, -rightWebOffset, -GetHeight(crossSection.Station));
            BXyz analyticalTopLeftPoint = new BXyz(0, topLeftWebOffset, -Thickness1);
            BXyz analyticalLowLeftPoint = new BXyz(0, leftWebOffset, -GetHeight(crossSection.Station));
            BXyz topPointTwo = new BXyz(0, 0, -height);
            BXyz topPointOne = new BXyz(0, 1, -height);

            BXyz analyticalTopCenterPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(topPointTwo, topPointOne));
            BXyz analyticalTopCenterPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(topPointTwo, topPointOne));

            // cellLeftSide takes the left inner face (higher Y) and cellRightSide the right inner
            // face (lower Y).
            cellLeftSide = analyticalTopCenterPointTwo.Y;
            cellRightSide = analyticalTopCenterPointOne.Y;

            // Clear width of each cell. Example: inner faces at 3 and -3, Width1 0.2 and 3 cells
            // give (6 - 0.4) / 3 = 1.8667.
            double distance = cellLeftSide - cellRightSide;
            distance -= Width1 * (NCells - 1);
            distance /= NCells;
            cellLeftSide = cellRightSide + distance;
            // Cell k spans from right + k*(d + W) to right + d + k*(d + W). In the example, cell 0
            // spans -3 to -1.1333, cell 1 spans -0.9333 to 0.9333 and cell 2 spans 1.1333 to 3.
            // With a single cell it spans the whole -3 to 3.
            cellRightSide = cellRightSide + (distance+ Width1)* (  cellNumber);
            cellLeftSide = cellLeftSide + (distance + Width1) * (cellNumber);
        }
        //create the web curves
        private List<BLine> DrawingWeb(int cellNumber, BCrossSection crossSection, ref BXyz topAnalyticalLeftTopPoint, ref BXyz topAnalyticalRightTopPoint, BXyz leftWebTopPoint, BXyz rightWebTopPoint)
        {
            // Returns the four outline lines of one cell's interior void: both sides, the bottom
            // and the top.
            List<BLine> webCurves = new List<BLine>();
            double cellLeftSide, cellRightSide;
            //calculate distance from Alignment
            double distanceLeft = crossSection.DistanceLeft + LeftAlignmentOffset;
            double distanceRight = crossSection.DistanceRight + RightAlignmentOffset;
            double leftTopOverhangCoordinate = distanceLeft - LeftTopOverhang;
            double rightTopOverhangCoordinate = distanceRight - RightTopOverhang;
            double leftOverhangCoordinate = distanceLeft - LeftOverhang;
            double rightOverhangCoordinate = distanceRight - RightOverhang;

            // The out arguments are received in the opposite order from CoordinatesWebPoint's
            // parameters, so here cellRightSide holds the cell's higher-Y bound and cellLeftSide
            // its lower one.
            CoordinatesWebPoint(cellNumber,crossSection, out cellRightSide, out cellLeftSide);

            //calculate the coordinate of the offset
            double height = (GetHeight(crossSection.Station) - Thickness2);
            double rightWebOffset = rightOverhangCoordinate - Width1;
            double leftWebOffset = leftOverhangCoordinate - Width1;
            double topRightWebOffset = rightTopOverhangCoordinate - Width1;
            double topLeftWebOffset = leftTopOverhangCoordinate - Width1;

             //create the new crossSection values
            BXyz analyticalTopRightPoint = new BXyz(0, -topRightWebOffset, -Thickness1);
            BXyz analyticalLowRightPoint = new BXyz(0, -rightWebOffset, -GetHeight(crossSection.Station));
            BXyz analyticalTopLeftPoint = new BXyz(0, topLeftWebOffset, -Thickness1);
            BXyz analyticalLowLeftPoint = new BXyz(0, leftWebOffset, -GetHeight(crossSection.Station));
            // Horizontal helper lines at the underside of the top slab and at the top of the
            // bottom slab, each given a one-unit span in Y.
            BXyz helpTop = new BXyz(0, 0, -Thickness1);
            BXyz helpTop1 = new BXyz(0, 1, -Thickness1);
            BXyz zeroHeight = new BXyz(0, 0, -height);
            BXyz thickness1Height = new BXyz(0, 1, -height);

            BXyz highTopPointTwo;
            BXyz lowTopPointTwo;
            BXyz highTopPointOne;
            BXyz lowTopPointOne;

            // With one cell, all four corners lie on the inner faces of the two outer webs, so the
            // void follows the web slope.
            if (NCells == 1)
            {
                highTopPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(helpTop, helpTop1));
                lowTopPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(zeroHeight, thickness1Height));
                lowTopPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(zeroHeight, thickness1Height));
                highTopPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(helpTop, helpTop1));
            }
            else if (cellNumber == 0)
            {
                // The first cell sits at the most negative Y. Its Two side follows the right web's
                // inner face, and its One side is a vertical line at the higher-Y bound.
                lowTopPointOne = new BXyz(0, cellRightSide, -height);
                highTopPointOne = new BXyz(0, cellRightSide, -Thickness1);
                highTopPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(helpTop, helpTop1));
                lowTopPointTwo = BLine.GetIntersectionYZ(new BLine(analyticalTopRightPoint, analyticalLowRightPoint), new BLine(zeroHeight, thickness1Height));
            }
            else if (cellNumber == NCells-1)
            {
                // The last cell follows the left web's inner face on its One side and uses a
                // vertical line at the lower-Y bound on its Two side.
                lowTopPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(zeroHeight, thickness1Height));
                highTopPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopLeftPoint, analyticalLowLeftPoint), new BLine(helpTop, helpTop1));
                highTopPointTwo = new BXyz(0, cellLeftSide, -Thickness1);
                lowTopPointTwo = new BXyz(0, cellLeftSide, -height);
            }
            else
            {
                // Middle cells are bounded by two vertical lines at their computed Y bounds.
                highTopPointTwo = new BXyz(0, cellLeftSide, -Thickness1);
                lowTopPointTwo = new BXyz(0, cellLeftSide, -height);
                lowTopPointOne = new BXyz(0, cellRightSide, -height);
                highTopPointOne = new BXyz(0, cellRightSide, -Thickness1);
            }
            //rotate the central points
            highTopPointTwo = BLine.GetIntersectionYZ(new BLine(highTopPointTwo, lowTopPointTwo), new BLine(leftWebTopPoint, rightWebTopPoint));
            // Slides each top corner along its side line onto the line joining the two soffit/web
            // junctions, so the void's top follows that line instead of the flat -Thickness1
            // level.
            highTopPointOne = BLine.GetIntersectionYZ(new BLine(highTopPointOne, lowTopPointOne), new BLine(leftWebTopPoint, rightWebTopPoint));
            //apply the crossSection
            webCurves.Add(new BLine(BComparer.Round(highTopPointTwo.RotateX(-crossSection.AngleBottom)), BComparer.Round(lowTopPointTwo.RotateX(-crossSection.AngleBottom))));
            // All four lines are rotated by -AngleBottom and rounded, like the fixed outline, and
            // are not yet offset; the caller adds topOffset later.
            webCurves.Add(new BLine(BComparer.Round(highTopPointOne.RotateX(-crossSection.AngleBottom)), BComparer.Round(lowTopPointOne.RotateX(-crossSection.AngleBottom))));
            webCurves.Add(new BLine(BComparer.Round(lowTopPointTwo.RotateX(-crossSection.AngleBottom)), BComparer.Round(lowTopPointOne.RotateX(-crossSection.AngleBottom))));
            webCurves.Add(new BLine(BComparer.Round(highTopPointOne.RotateX(-crossSection.AngleBottom)), BComparer.Round(highTopPointTwo.RotateX(-crossSection.AngleBottom))));
            return webCurves;
        }
        //create the analytical curves for the web
        private BLine DrawingAnalyticalWeb(int cellNumber, BCrossSection crossSection, BXyz topAnalyticalLeftTopPoint, BXyz topAnalyticalRightTopPoint)
        {
            // Returns the analytical line of the interior web to the right of cell cellNumber,
            // running from mid-depth of the bottom slab up to the top slab's analytical line. It
            // is called only for cellNumber of 1 or more.
            double cellLeftSide, cellRightSide;
            // The outputs are swapped as in DrawingWeb, so cellLeftSide here holds the cell's
            // lower-Y bound.
            CoordinatesWebPoint(cellNumber, crossSection, out cellRightSide, out cellLeftSide);

            //calculate the coordinate of the offset
            double height = (GetHeight(crossSection.Station) - Thickness2/2);
            // Half a web width below that bound is the centreline of the web between this cell and
            // the previous one. Example: cell 1 from -0.9333 with Width1 0.2 gives -1.0333,
            // halfway between -1.1333 and -0.9333.
            double leftWebOffset = cellLeftSide - Width1 / 2;

            BXyz analyticalTopCenterPointOne = new BXyz(0, leftWebOffset, -Thickness1/2);
            BXyz analyticalTopCenterPoint2 = new BXyz(0, leftWebOffset, -height);
            // Moves the top end from mid-depth of the top slab onto the line between the two top
            // slab analytical ends, so the interior web meets the top slab line exactly.
            analyticalTopCenterPointOne = BLine.GetIntersectionYZ(new BLine(analyticalTopCenterPointOne, analyticalTopCenterPoint2), new BLine(topAnalyticalLeftTopPoint, topAnalyticalRightTopPoint));
            return new BLine(BComparer.Round(analyticalTopCenterPoint2.RotateX(-crossSection.AngleBottom)), BComparer.Round(analyticalTopCenterPointOne.RotateX(-crossSection.AngleBottom)));
        }
        #endregion

        #region SupportsStrings
        /// <summary>
        /// Builds a new string-extraction wrapper on every access; it holds a reference to this
        /// deck and stores no state of its own.
        /// </summary>
        public override ISupportsStringsBElement AsISupportsStringsBElement
        {
            get { return new BoxGirderDeckSupportsStrings(this); }
        }

        /// <summary>
        /// Names and locates the deck's string points at a cross-section. StringNames and
        /// GetPointsAtCrossSection must list the same names, including the conditional top centre.
        /// </summary>
        protected class BoxGirderDeckSupportsStrings : SupportsStringsBElement<BoxGirderDeck>
        {
            /// <summary>
            /// Display names read from resources once per wrapper; they serve as both the listed
            /// names and the dictionary keys.
            /// </summary>
            private string _topCenterName = Resources.Strings.StringsExtraction.TopCenterName;

            private string _topLeftOverhangName = Resources.Strings.StringsExtraction.TopLeftOverhangName;
       
            private string _bottomLeftOverhangName = Resources.Strings.StringsExtraction.BottomLeftOverhangName;

            private string _topLeftBoxName = Resources.Strings.StringsExtraction.TopLeftBoxName;

            private string _bottomLeftBoxName = Resources.Strings.StringsExtraction.BottomLeftBoxName;


            private string _topRightOverhangName = Resources.Strings.StringsExtraction.TopRightOverhangName;
          
            private string _bottomRightOverhangName = Resources.Strings.StringsExtraction.BottomRightOverhangName;

            private string _topRightBoxName = Resources.Strings.StringsExtraction.TopRightBoxName;

            private string _bottomRightBoxName = Resources.Strings.StringsExtraction.BottomRightBoxName;

            public BoxGirderDeckSupportsStrings(BoxGirderDeck element)
                : base(element)
            {
            }

            /// <summary>
            /// Lists the top centre name first, and only when the deck is in the VariableHeight
            /// category, followed by four left-side and four right-side names.
            /// </summary>
            public override IList<string> StringNames()
            {
                List<string> result = new List<string>();
                if (Element.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
                {
                    result.Add(_topCenterName);
                }
                result.Add(_topLeftOverhangName);
                result.Add(_bottomLeftOverhangName);
                result.Add(_topLeftBoxName);
                result.Add(_bottomLeftBoxName);
                result.Add(_topRightOverhangName);
                result.Add(_bottomRightOverhangName);
                result.Add(_topRightBoxName);
                result.Add(_bottomRightBoxName);
                return result;
            }

            /// <summary>
            /// Places each named point with cs.GetPoint using a lateral offset (positive left,
            /// negative right) and a height relative to the top offset. Unlike
            /// DrawingAnalyticalModel, it applies no side-angle rotation or intersections of its
            /// own.
            /// </summary>
            public override IDictionary<string, BXyz> GetPointsAtCrossSection(BCrossSection cs)
            {
                Dictionary<string, BXyz> result = new Dictionary<string, BXyz>();
                // The same top offset that DrawingAnalyticalModel adds at the end; here it is
                // built into each height directly.
                double topOffset = Element.Bridge.GetTopOffset(Element, cs, 0);

                double distanceLeft = cs.DistanceLeft + Element.LeftAlignmentOffset;
                double distanceRight = cs.DistanceRight + Element.RightAlignmentOffset;
                
                if (Element.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
                {
                    // Locals share the field names, so the fields are reached with this.; the top
                    // centre sits at offset 0 on the deck top.
                    BXyz _topCenterName = cs.GetPoint(0, topOffset);
                    result.Add(this._topCenterName, _topCenterName);
                }
                BXyz _topLeftOverhangName = cs.GetPoint(distanceLeft, topOffset);
                BXyz _bottomLeftOverhangName = cs.GetPoint(distanceLeft, topOffset - Element.Thickness1);
                // Box points use the overhang widths measured in from each edge: at the soffit
                // level (Thickness1) for the top overhangs and at the full station height for the
                // bottom corners. The right side adds these widths because its edge is negative.
                BXyz _topLeftBoxName = cs.GetPoint(distanceLeft- Element.LeftTopOverhang, topOffset - Element.Thickness1);
                BXyz _bottomLeftBoxName = cs.GetPoint(distanceLeft- Element.LeftOverhang, topOffset - Element.GetHeight(cs.Station));

                BXyz _topRightOverhangName = cs.GetPoint(-distanceRight, topOffset);
                BXyz _bottomRightOverhangName = cs.GetPoint(-distanceRight, topOffset - Element.Thickness1);
                BXyz _topRightBoxName = cs.GetPoint(-distanceRight+ Element.RightTopOverhang, topOffset - Element.Thickness1);
                BXyz _bottomRightBoxName = cs.GetPoint(-distanceRight + Element.RightOverhang, topOffset - Element.GetHeight(cs.Station));

                // Dictionary.Add throws an ArgumentException if two resource names are equal, so
                // every name must be distinct.
                result.Add(this._topLeftOverhangName, _topLeftOverhangName);
                result.Add(this._bottomLeftOverhangName, _bottomLeftOverhangName);
                result.Add(this._topLeftBoxName, _topLeftBoxName);
                result.Add(this._bottomLeftBoxName, _bottomLeftBoxName);

                result.Add(this._topRightOverhangName, _topRightOverhangName);
                result.Add(this._bottomRightOverhangName, _bottomRightOverhangName);
                result.Add(this._topRightBoxName, _topRightBoxName);
                result.Add(this._bottomRightBoxName, _bottomRightBoxName);


                return result;
            }

          
        }
        #endregion
    }
}
