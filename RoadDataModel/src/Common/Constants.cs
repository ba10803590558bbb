using System;

namespace RoadDataModel.Common
{


   [Serializable]
   public static class Constants
   {
      // Center part of terrain displayed in Terrain Selector
      public const double TerrainSelectorDefaultPercentOffset = 0.1;
      // Cross section definition step to have good accompashment between the points
      public const double CrossSectionDefinitionStep = 0.05;
      // Minimal distance between 2 neigbour crosssections
      public const double MimimalDistanceBetweenCS = 3;

      /// <summary>
      /// Mutable at runtime, so the default applies to new lines only after it is set, and it is
      /// not bounded by Min/MaxCrossectionLineWidth here.
      /// </summary>
      public static double DefaultLineWidth {
         get
         {
            return _DefaultLineWidth;
         }
         set
         {
            _DefaultLineWidth = value;
         }
      }
      // Minimal Distance for CSC definition - to be able to ensure existance of extremer (minimum on Absolute Value - P6/P7)
      // x (cut sectionOne) 
      // y value of secteion point 
      // result extremum
      // CS ber x- fromCSCContinuous? P4- xPrevious :xPrevious+DistanceStep , toCsContinuous? P5=x : P5=x-distanceStep n P7=x, else P6=x-distanceStep
      // CSC before x-fromCSC>=Distance? P3=x-DistanceStep n P5=x , else P3=P6=P5=x      
      public static double DistanceStep = 1;

      public static double DefaultCrossSectionDistance = 10;

      /// <summary>
      /// Tolerance for comparing lengths and stations; the second value is for comparisons needing
      /// finer precision.
      /// </summary>
      public static double DeltaInDoubleComparsion = 0.001;
      public static double DeltaInDoubleComparsionDoublePrecision = 0.000001;

      /// <summary>
      /// Number of decimal places used when rounding doubles.
      /// </summary>
      public static Int32 DoubleRoundValue = 7;
      public const double MaxCrossectionSlope = 6;
      public static double ExistingVsProjectesCSProportion = 0.6;      
      public static int NewCrossectionNameRounding = 3;
      public const double MaxCrossectionLineWidth = 50;
      public const double MinCrossectionLineWidth = 1;
      public const double MaxPglOffset = 50;
      public const double MinPglOffset = -50;
      public const double MaxRadius = 100000;
      /// <summary>
      /// Pi / 180 rounded to ten places, so a round trip through RadiansToDegrees is only
      /// approximate.
      /// </summary>
      public const double DegreesToRadians = 0.0174532925;
      public const double RadiansToDegrees = 57.2957795;
      /// <summary>
      /// Coordinate bounds, symmetric at ten million either side of zero.
      /// </summary>
      public const double MaxPointValue = 10000000;
      public const double MinPointValue = -10000000;
      public static double DeltaClothoidTangent= 0.01;      
      private static double _DefaultLineWidth = 2;
      public static double DefaultLineSlope = 2;
      public const double DefaultVerticalProfileHeight = 500;
      /// <summary>
      /// Road length limits; for example, a 3 long road is below the minimum and 2500 is above the
      /// maximum.
      /// </summary>
      public const double MinimalRoadLength = 5;
      public const double MaximalRoadLength = 2000;
      public const double DeltaForLastPoint = 0.01;

   }

}
