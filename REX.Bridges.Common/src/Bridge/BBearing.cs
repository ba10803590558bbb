/*
 * Models one bridge bearing as a child of a bearing set, sized by three length parameters (width,
 * height, depth) and oriented by the azimuth and skew of its grandparent element. The dimension
 * parameters are built lazily and exposed through wrappers that fall back to an empty parameter
 * when the element's parameter collection does not hold them. From these sizes and the element
 * location it derives a plan rectangle for drawing, an outline and analytical line and point for
 * its own cross section, and bounding planes. Nested classes create the matching Revit and Civil3D
 * representations.
 */
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;
using REX.Foundation.Serialization;
using REX.Foundation.Validation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BDefault = REX.Bridges.Common.BDefaultValue.Bridge.BBearing;
using BStrings = REX.Bridges.Common.Resources.Strings.Bridge;
using RStrings = REX.Bridges.Common.Resources.Strings.BParameterSymbol;
using BExtension = REX.Bridges.Common.BDefaultValue.Extension.Civil3D;

namespace REX.Bridges.Common.Bridge
{
   [Serializable]
   public class BBearing: BElementChild<BBearingSet>, IBCreatableElement
   {
      /// <summary>
      /// Stores the index, then assigns the default sizes through the Width, Height and Depth
      /// properties, so each value passes through its parameter wrapper rather than being kept in a
      /// field.
      /// </summary>
      public BBearing(BBearingSet parentElement, int index): base(parentElement)
      {
         m_bearingIndex = index;

         this.Height = DefaultBearingHeight;
         this.Depth = DefaultBearingDepth;
         this.Width = DefautlBearingWidth;
      }

      /// <summary>
      /// Read once from the default-value class when the type is first used and shared by all
      /// bearings.
      /// </summary>
      private static Double DefaultBearingHeight = BDefault.DefaultBearingHeight;
      private static Double DefaultBearingDepth = BDefault.DefaultBearingDepth;
      private static Double DefautlBearingWidth = BDefault.DefautlBearingWidth;

      /// <summary>
      /// Returned by Index, so it is part of Name; the serialization constructor restores it from
      /// the "Index" entry.
      /// </summary>
      private Int32 m_bearingIndex;


      /// <summary>Constructor for Serialization.</summary>
      /// <param name="info">Serialization.</param>
      /// <param name="context">Serialization.</param>
      public BBearing(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context): base(info, context)
      {
         // Only the index is read here; everything else is left to the base serialization
         // constructor.
         m_bearingIndex = info.GetInt32("Index");
      }

      protected override void OnInitialized()
      {
         base.OnInitialized();

         // Runs after the base initialization so the element is updated as the Bearing category.
         this.Update(BElementCategory.BElement.Type.Bearing);
      }


      #region Parameter
      /// <summary>
      /// Created on first access and reused afterwards; the key "Bearings_BearingWidth" is the same
      /// key Civil3D creation reads through GetCreateInterfaceValue, so the two must stay in step.
      /// The parameter is flagged for Revit XML and gets a maximum-length validation bound to
      /// itself.
      /// </summary>
      protected virtual BParameter<IBLength> WidthParameterCore
      {
         get
         {
            if (m_widthParameterCore == null)
            {
               m_widthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingWidth", RStrings.BearingWidth, "Dimensions");
               m_widthParameterCore.RevitXml = true;
               m_widthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_widthParameterCore));
            }

            return m_widthParameterCore;
         }
      }
      private BParameter<IBLength> m_widthParameterCore;
      /// <summary>
      /// Returns the shared empty parameter while the core parameter is not in Parameters, so Width
      /// reads and writes go to that placeholder instead of the real width until the core is
      /// registered.
      /// </summary>
      private BParameter<IBLength> WidthParameter
      {
         get
         {
            if (!Parameters.Contains(WidthParameterCore))
            {
               return BParameter<IBLength>.Empty;
            }

            return WidthParameterCore;
         }
      }

      /// <summary>
      /// Built like the width parameter, under the key "Bearings_BearingHeight", which Civil3D
      /// creation also reads.
      /// </summary>
      protected virtual BParameter<IBLength> HeightParameterCore
      {
         get
         {
            if (m_heightParameterCore == null)
            {
               m_heightParameterCore = new BParameter<IBLength>(this, "Bearings_BearingHeight", RStrings.BearingHeight, "Dimensions");
               m_heightParameterCore.RevitXml = true;
               m_heightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_heightParameterCore));
            }

            return m_heightParameterCore;
         }
      }
      private BParameter<IBLength> m_heightParameterCore;
      private BParameter<IBLength> HeightParameter
      {
         get
         {
            if (!Parameters.Contains(HeightParameterCore))
            {
               return BParameter<IBLength>.Empty;
            }

            return HeightParameterCore;
         }
      }
      /// <summary>
      /// Built like the width parameter under the key "Bearings_BearingDepth", and additionally
      /// subscribes to its ValueChanged event when it is first created.
      /// </summary>
      protected virtual BParameter<IBLength> DepthParameterCore
      {
         get
         {
            if (m_depthParameterCore == null)
            {
               m_depthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDepth", RStrings.BearingDepth, "Dimensions");
               m_depthParameterCore.RevitXml = true;
               m_depthParameterCore.ValueChanged += m_depthParameterCore_ValueChanged;
               m_depthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_depthParameterCore));
            }

            return m_depthParameterCore;
         }
      }

      private void m_depthParameterCore_ValueChanged(object sender, EventArgs e)
      {
      }

      private BParameter<IBLength> m_depthParameterCore;
      private BParameter<IBLength> DepthParameter
      {
         get
         {
            if (!Parameters.Contains(DepthParameterCore))
            {
               return BParameter<IBLength>.Empty;
            }

            return DepthParameterCore;
         }
      }
      #endregion

      /// <summary>
      /// Composed from resource strings, for example bearing index 2 in a set gives the bearing
      /// label, then 2, then the localized word for "in", then the parent's name.
      /// </summary>
      public override string Name
      {
         get
         {
            var parentName = Parent.Name;
            var inName = BStrings.BelementTypeName_In;

            return $"{BStrings.ElementName_BBearing} {Index} {inName} {parentName}";
         }
      }

      /// <summary>
      /// Taken from the grandparent, not the bearing set; the setter discards the value, so a
      /// bearing always follows that element's azimuth.
      /// </summary>
      public override Double Azimuth
      {
         get { return Parent.Parent.Azimuth; }
         set { return; }
      }
      /// <summary>
      /// Like Azimuth, read from the grandparent with a setter that ignores its value.
      /// </summary>
      public override Double SkewAngle
      {
         get { return Parent.Parent.SkewAngle; }
         set { return; }
      }

      public override Double AzimuthCreateValue
      {
         get
         {
            return Azimuth;
         }
      }
      public override Boolean EnableBElementWithFirstMechanism
      {
         get
         {
            return false;
         }
      }

      public override Int32 Index
      {
         get { return m_bearingIndex; }
      }
      public Double Width
      {
         get { return WidthParameter.Value; }
         set { WidthParameter.Value = (Double)value; }
      }

      public Double Height
      {
         get { return HeightParameter.Value; }
         set { HeightParameter.Value = (Double)value; }
      }

      public Double Depth
      {
         get { return DepthParameter.Value; }
         set { DepthParameter.Value = (Double)value; }
      }

      /// <summary>
      /// Yields the core parameters directly, whether or not they are in Parameters, in the order
      /// height, width, depth; enumerating it also triggers their lazy creation.
      /// </summary>
      public override IEnumerable<IBParameter> GetParameters()
      {
         yield return this.HeightParameterCore;
         yield return this.WidthParameterCore;
         yield return this.DepthParameterCore;
      }


      #region IBCollectionElement
      public override Boolean IsCollection
      {
         get { return false; }
      }
      #endregion IBCollectionElement

      #region RevitExtension
      protected override IBElementRevit NewRevit()
      {
         return new BBearingRevit(this);
      }

      /// <summary>
      /// The getter always reports true; the setter still passes the value to the base, which the
      /// getter then ignores.
      /// </summary>
      public override Boolean Drawable
      {
         get
         {
            return true;
         }
         set
         {
            base.Drawable = value;
         }
      }

      /// <summary>
      /// Builds a flat rectangle in local coordinates, x along depth and y along width at z = 0,
      /// rotates it with the cross section at the grandparent's station and skew, then moves it to
      /// Location. With Depth 0.6 and Width 0.4 the local corners are (±0.3, ±0.2, 0). The four
      /// lines form a closed loop nw, ne, se, sw, back to nw.
      /// </summary>
      protected virtual IList<BCurve> BearingCurvesHorizontal()
      {
         var crossSection = this.Bridge.RoadWrapper.GetCrossSection(Parent.Parent.Station, Parent.Parent.SkewAngle);

         var nw = crossSection.Rotate(new BXyz(this.Depth / 2, -this.Width / 2, 0));
         nw = nw + this.Location;
         var ne = crossSection.Rotate(new BXyz(this.Depth / 2, this.Width / 2, 0));
         ne = ne + this.Location;
         var sw = crossSection.Rotate(new BXyz(-this.Depth / 2, -this.Width / 2, 0));
         sw = sw + this.Location;
         var se = crossSection.Rotate(new BXyz(-this.Depth / 2, this.Width / 2, 0));
         se = se + this.Location;

         var curves = new List<BCurve>()
         {
            new BLine(nw, ne),
            new BLine(ne, se),
            new BLine(se, sw),
            new BLine(sw, nw)
         };

         return curves.AsReadOnly();
      }

      /// <summary>
      /// Wraps the single rectangle as one loop; the result is empty if no curves came back.
      /// </summary>
      public override IList<IList<BCurve>> GetCurvesHorizontal()
      {
         var result = new List<IList<BCurve>>();

         var curves = BearingCurvesHorizontal();

         if (curves != null && curves.Count > 0)
         {
            result.Add(curves);
         }

         return result.AsReadOnly();
      }

      protected override void DrawCore(System.Drawing.Graphics graphics, System.Drawing.Size size,
          BXyz topLeft, BXyz bottomRight, System.Drawing.Brush brush, System.Drawing.Pen pen)
      {
         // The base drawing runs first, so the bearing rectangle is painted over it.
         base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);
         this.DrawSupportCore(graphics, size, topLeft, bottomRight, brush, pen);
      }

      protected virtual void DrawSupportCore(System.Drawing.Graphics graphics, System.Drawing.Size size,
         BXyz topLeft, BXyz bottomRight, System.Drawing.Brush brush, System.Drawing.Pen pen)
      {
         var curves = this.BearingCurvesHorizontal();
         // At least three curves are needed for a closed fillable path; the rectangle supplies
         // four.
         if (curves != null && curves.Count > 2)
         {
            var path = curves.AsDrawable(size, topLeft, bottomRight);
            graphics.FillPath(brush, path);
            graphics.DrawPath(pen, path);
         }
      }

      /// <summary>
      /// Builds a section outline: the two +Depth/2 corners sit at z = -Height and the two -Depth/2
      /// corners at z = 0, all rotated into the cross section and moved to Location. Their X values
      /// are then replaced by where the cross-section line crosses the rectangle edges in plan.
      /// </summary>
      private IList<BCurve> BearingCurvesOutline()
      {
         var crossSection = this.Bridge.RoadWrapper.GetCrossSection(Parent.Parent.Station, Parent.Parent.SkewAngle);

         var nw = crossSection.Rotate(new BXyz(Depth / 2, -Width / 2, -Height));
         nw = nw + this.Location;
         var ne = crossSection.Rotate(new BXyz(Depth / 2, Width / 2, -Height));
         ne = ne + this.Location;
         var sw = crossSection.Rotate(new BXyz(-Depth / 2, -Width / 2, 0));
         sw = sw + this.Location;
         var se = crossSection.Rotate(new BXyz(-Depth / 2, Width / 2, 0));
         se = se + this.Location;

         // Two crossing points are collected. A result equal to (0, 0, 0) is treated as no
         // crossing, and check holds the number of the last edge that gave one, so the next slot
         // skips that edge.
         BXyz[] crossline = new BXyz[2];
         BXyz checkXyz = new BXyz(0, 0, 0);
         Int32 check = 0;

         // For each slot the edges are tried in the fixed order nw-ne, nw-sw, se-ne, se-sw;
         // continue moves on to the next slot as soon as one edge gives a crossing.
         for (Int32 i = 0; i < 2; i++)
         {
            if (check != 1)
            {
               crossline[i] = BLine.GetIntersectionXY(new BLine(nw, ne),
                  new BLine(crossSection.PointLeft, crossSection.PointRight));
               if (crossline[i] != checkXyz)
               {
                  check = 1;
                  continue;
               }
            }

            if (check != 2)
            {
               crossline[i] = BLine.GetIntersectionXY(new BLine(nw, sw),
                  new BLine(crossSection.PointLeft, crossSection.PointRight));
               if (crossline[i] != checkXyz)
               {
                  check = 2;
                  continue;
               }
            }

            if (check != 3)
            {
               crossline[i] = BLine.GetIntersectionXY(new BLine(se, ne),
                  new BLine(crossSection.PointLeft, crossSection.PointRight));
               if (crossline[i] != checkXyz)
               {
                  check = 3;
                  continue;
               }
            }

            if (check != 4)
            {
               crossline[i] = BLine.GetIntersectionXY(new BLine(se, sw),
                  new BLine(crossSection.PointLeft, crossSection.PointRight));
               if (crossline[i] != checkXyz)
               {
                  check = 4;
               }
            }
         }

         // The two crossings give the outline's X extent, with the smaller X on the west corners
         // and the larger on the east; Y and Z stay as computed. For crossings at X = 5.2 and 4.8,
         // nw and sw get 4.8 and ne and se get 5.2.
         var x1 = Math.Min(crossline[0].X, crossline[1].X);
         var x2 = Math.Max(crossline[0].X, crossline[1].X);
         nw = new BXyz(x1, nw.Y, nw.Z);
         ne = new BXyz(x2, ne.Y, ne.Z);
         sw = new BXyz(x1, sw.Y, sw.Z);
         se = new BXyz(x2, se.Y, se.Z);

         var curves = new List<BCurve>()
         {
            new BLine(nw, ne),
            new BLine(ne, se),
            new BLine(se, sw),
            new BLine(sw, nw)
         };

         return curves;
      }

      protected override IList<BAnalyticalCurve> GetAnalyticalCurves(BCrossSection crossSection)
      {
         // Station and skew are compared with the length and angle tolerances of BComparer; any
         // other cross section yields null rather than an empty list.
         if (BComparer.EqualsLength(crossSection.Station, this.CrossSection.Station) &&
            BComparer.EqualsAngle(crossSection.SkewAngle, this.CrossSection.SkewAngle))
         {
            var bearingPoint = this.Location;
            // A vertical line from Height below Location up to Location; with Location at z = 10
            // and Height 0.5 it runs from z = 9.5 to 10.
            var bearingCurve = new BLine(this.Location.Subtract(new BXyz(0, 0, this.Height)), bearingPoint);

            var analyticalCurve = new BAnalyticalCurve(this, bearingCurve, null);
            return new BAnalyticalCurve[]
            {
               analyticalCurve
            };
         }

         return null;
      }

      protected override IList<BAnalyticalCurve> GetOutline(BCrossSection crossSection)
      {
         // Uses the same own-cross-section test as the analytical curves and wraps each of the
         // four outline lines without further data.
         if (BComparer.EqualsLength(crossSection.Station, this.CrossSection.Station) &&
            BComparer.EqualsAngle(crossSection.SkewAngle, this.CrossSection.SkewAngle))
         {
            var result = new List<BAnalyticalCurve>();
            foreach (var curve in BearingCurvesOutline())
            {
               result.Add(new BAnalyticalCurve(this, curve, null));
            }

            return result;
         }

         return null;
      }

      protected override IList<BAnalyticalPoint> GetAnalyticalPoints(BCrossSection crossSection)
      {
         if (BComparer.EqualsLength(crossSection.Station, this.CrossSection.Station) &&
            BComparer.EqualsAngle(crossSection.SkewAngle, this.CrossSection.SkewAngle))
         {
            var bearingPoint = this.Location;
            // A single point at Location, marked as the element's top side.
            var analyticalPoint = new BAnalyticalPoint(this, bearingPoint, BElementSide.Top, null);

            return new BAnalyticalPoint[]
            {
               analyticalPoint
            };
         }

         return null;
      }

      /// <summary>
      /// Yields the base planes first, then five offsets: side planes at +Width/2 and -Width/2 from
      /// the vertical plane, planes at +Depth/2 and -Depth/2 from the cross vertical plane, and a
      /// bottom plane Height below the tangent horizontal plane.
      /// </summary>
      public override IEnumerable<BPlane> GetPlanes()
      {
         foreach (var item in base.GetPlanes())
         {
            yield return item;
         }

         var plane = PlaneVerticalPlane.Move(Width / 2, BElementSide.LeftVertical);
         yield return plane;

         plane = PlaneVerticalPlane.Move(-Width / 2, BElementSide.RightVertical);
         yield return plane;

         plane = CrossVerticalPlane.Move(Depth / 2, BElementSide.Vertical);
         yield return plane;

         plane = CrossVerticalPlane.Move(-Depth / 2, BElementSide.FrontVertical);
         yield return plane;

         plane = TangentHorizontalPlane.Move(-Height, BElementSide.BottomHorizontal);
         yield return plane;
      }
      #endregion

      #region Civil3D
      protected override IBElementCivil3D NewCivil3D()
      {
         return new BBearingCivil3D(this);
      }
      #endregion

      /// <summary>
      /// Supplies the Revit representation, whose default family path is the bearing path from the
      /// default Revit paths.
      /// </summary>
      protected class BBearingRevit: BElementRevit<BBearing>
      {
         public BBearingRevit(BBearing bearing): base(bearing)
         {
         }
         private BDefaultPathRevit _familyFilesDirectory = BDefaultPathsRevit.Bearing;
         protected override void UpdateDefaultFamilyPaths()
         {
            // The same bearing path is used as the default for both family slots.
            DefaultBothCore = _familyFilesDirectory;
         }
      }

      protected class BBearingCivil3D: BElementCivil3D<BBearing>
      {
         public BBearingCivil3D(BBearing bearing): base(bearing)
         {
         }

         /// <summary>
         /// Reads the three dimensions through the same keys as the parameters, converts Location
         /// to a Civil3D vector and passes the bearing azimuth to the factory's basic bearing
         /// builder.
         /// </summary>
         public override Boolean Create()
         {
            var factoryCivil3D = this.Extension.ExtensionCivil.Factory;

            var bearing = factoryCivil3D.CreateBearingBasic(this.Element.GetCreateInterfaceValue("Bearings_BearingWidth"),
                                                this.Element.GetCreateInterfaceValue("Bearings_BearingHeight"),
                                                this.Element.GetCreateInterfaceValue("Bearings_BearingDepth"),
                                                ExtensionCivil.AsVector3d(this.Element.Location),
                                                this.Element.Azimuth);

            // A created bearing gets the configured bearing colour before it is added to the
            // bridge entity; when the factory returns null nothing is added, and the method still
            // returns true.
            if (bearing != null)
            {
               bearing.Color = BExtension.Colors.Bearing.AsCivil();
               factoryCivil3D.CivilBridgeEntity.Add(bearing);
            }

            return true;
         }

         public override Boolean Update()
         {
            // Adds nothing of its own; the result comes from the base update.
            var result = base.Update();

            return result;
         }
      }
   }
}
