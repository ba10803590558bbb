using System;

namespace REX.Bridges.Common.Resources.Strings
{
  /// <summary>
  /// Available string resources used by the bridge elements
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  public partial class Bridge
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal Bridge()
    {
    }

    /// <summary>
    /// Returns the cached resource manager used by this class
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.Bridge", typeof(Bridge).Assembly);
        }
        return resourceMan;
      }
    }

    /// <summary>
    /// Gets or sets the culture used for all resource lookups
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    /// <summary>
    /// Returns localized string value for back side
    /// </summary>
    public static System.String BElementSide_Back { get { return ResourceManager.GetString("BElementSide_Back", Culture); } }
    /// <summary>
    /// Returns localized string value for center side
    /// </summary>
    public static System.String BElementSide_Center { get { return ResourceManager.GetString("BElementSide_Center", Culture); } }
    /// <summary>
    /// Returns localized string value for front side
    /// </summary>
    public static System.String BElementSide_Front { get { return ResourceManager.GetString("BElementSide_Front", Culture); } }
    /// <summary>
    /// Returns localized string value for left side
    /// </summary>
    public static System.String BElementSide_Left { get { return ResourceManager.GetString("BElementSide_Left", Culture); } }
    /// <summary>
    /// Returns localized string value for right side
    /// </summary>
    public static System.String BElementSide_Right { get { return ResourceManager.GetString("BElementSide_Right", Culture); } }
    public static System.String BelementTypeName_In { get { return ResourceManager.GetString("BelementTypeName_In", Culture); } }
    /// <summary>
    /// Returns localized string value for BParameterValidationError_InvalidStationAngle
    /// </summary>
    public static System.String BParameter_ValidationError_InvalidStationAngle { get { return ResourceManager.GetString("BParameter_ValidationError_InvalidStationAngle", Culture); } }
    public static System.String BParameter_ValidationError_InvalidStationAzimuth { get { return ResourceManager.GetString("BParameter_ValidationError_InvalidStationAzimuth", Culture); } }
    /// <summary>
    /// Returns localized string value for Max lenght exceeded
    /// </summary>
    public static System.String BParameter_ValidationError_MaxLenghtExceeded { get { return ResourceManager.GetString("BParameter_ValidationError_MaxLenghtExceeded", Culture); } }
    /// <summary>
    /// Returns localized string value for Non negative value
    /// </summary>
    public static System.String BParameter_ValidationError_NonNegativeValue { get { return ResourceManager.GetString("BParameter_ValidationError_NonNegativeValue", Culture); } }
    /// <summary>
    /// Returns localized string value for Positive value
    /// </summary>
    public static System.String BParameter_ValidationError_PositiveValue { get { return ResourceManager.GetString("BParameter_ValidationError_PositiveValue", Culture); } }
    /// <summary>
    /// Returns localized string value for Skew angle out of min max range
    /// </summary>
    public static System.String BParameter_ValidationError_SkewAngleMinMax { get { return ResourceManager.GetString("BParameter_ValidationError_SkewAngleMinMax", Culture); } }
    /// <summary>
    /// Returns localized string value for Station out of road bounds
    /// </summary>
    public static System.String BParameter_ValidationError_StationOutsideRoadBounds { get { return ResourceManager.GetString("BParameter_ValidationError_StationOutsideRoadBounds", Culture); } }
    /// <summary>
    /// Returns localized string value for Too little elements
    /// </summary>
    public static System.String BParameter_ValidationError_TooLittleElements { get { return ResourceManager.GetString("BParameter_ValidationError_TooLittleElements", Culture); } }
    /// <summary>
    /// Returns localized string value for should be greater than
    /// </summary>
    public static System.String BParameter_ValidationTXT_SHOULDBEGREATERTHAN { get { return ResourceManager.GetString("BParameter_ValidationTXT_SHOULDBEGREATERTHAN", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing dimensions
    /// </summary>
    public static System.String BParameterGroupName_BearingDimensions { get { return ResourceManager.GetString("BParameterGroupName_BearingDimensions", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing pedestal dimensions
    /// </summary>
    public static System.String BParameterGroupName_BearingPedestalDimensions { get { return ResourceManager.GetString("BParameterGroupName_BearingPedestalDimensions", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing set
    /// </summary>
    public static System.String BParameterGroupName_BearingSet { get { return ResourceManager.GetString("BParameterGroupName_BearingSet", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing set - left
    /// </summary>
    public static System.String BParameterGroupName_BearingSetLeft { get { return ResourceManager.GetString("BParameterGroupName_BearingSetLeft", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing set - right
    /// </summary>
    public static System.String BParameterGroupName_BearingSetRight { get { return ResourceManager.GetString("BParameterGroupName_BearingSetRight", Culture); } }
    /// <summary>
    /// Returns localized string value for Civil-3D
    /// </summary>
    public static System.String BParameterGroupName_Civil3D { get { return ResourceManager.GetString("BParameterGroupName_Civil3D", Culture); } }
    /// <summary>
    /// Returns localized string value for Dimensions
    /// </summary>
    public static System.String BParameterGroupName_Dimensions { get { return ResourceManager.GetString("BParameterGroupName_Dimensions", Culture); } }
    /// <summary>
    /// Returns localized string value for General
    /// </summary>
    public static System.String BParameterGroupName_General { get { return ResourceManager.GetString("BParameterGroupName_General", Culture); } }
    /// <summary>
    /// Returns localized string value for Dimensions
    /// </summary>
    public static System.String BParameterGroupName_GirderDimensions { get { return ResourceManager.GetString("BParameterGroupName_GirderDimensions", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder set
    /// </summary>
    public static System.String BParameterGroupName_GirderSet { get { return ResourceManager.GetString("BParameterGroupName_GirderSet", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder set - back
    /// </summary>
    public static System.String BParameterGroupName_GirderSetBack { get { return ResourceManager.GetString("BParameterGroupName_GirderSetBack", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder set - front
    /// </summary>
    public static System.String BParameterGroupName_GirderSetFront { get { return ResourceManager.GetString("BParameterGroupName_GirderSetFront", Culture); } }
    /// <summary>
    /// Returns localized string value for Haunch
    /// </summary>
    public static System.String BParameterGroupName_Haunch { get { return ResourceManager.GetString("BParameterGroupName_Haunch", Culture); } }
    /// <summary>
    /// Returns localized string value for Other
    /// </summary>
    public static System.String BParameterGroupName_Other { get { return ResourceManager.GetString("BParameterGroupName_Other", Culture); } }
    /// <summary>
    /// Returns localized string value for Element set
    /// </summary>
    public static System.String BParameterGroupName_SpannedElementSet { get { return ResourceManager.GetString("BParameterGroupName_SpannedElementSet", Culture); } }
    /// <summary>
    /// Returns localized string value for Wing walls
    /// </summary>
    public static System.String BParameterGroupName_WingWalls { get { return ResourceManager.GetString("BParameterGroupName_WingWalls", Culture); } }
    /// <summary>
    /// Returns localized string value for Back wall depth
    /// </summary>
    public static System.String BParameterName_Abutment_BackWallDepth { get { return ResourceManager.GetString("BParameterName_Abutment_BackWallDepth", Culture); } }
    /// <summary>
    /// Returns localized string value for Back wall height
    /// </summary>
    public static System.String BParameterName_Abutment_BackWallHeight { get { return ResourceManager.GetString("BParameterName_Abutment_BackWallHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Back wall left slope
    /// </summary>
    public static System.String BParameterName_Abutment_BackWallLeftSlope { get { return ResourceManager.GetString("BParameterName_Abutment_BackWallLeftSlope", Culture); } }
    /// <summary>
    /// Returns localized string value for Back wall left slope angle
    /// </summary>
    public static System.String BParameterName_Abutment_BackWallLeftSlopeAngle { get { return ResourceManager.GetString("BParameterName_Abutment_BackWallLeftSlopeAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for Back wall right slope
    /// </summary>
    public static System.String BParameterName_Abutment_BackWallRightSlope { get { return ResourceManager.GetString("BParameterName_Abutment_BackWallRightSlope", Culture); } }
    /// <summary>
    /// Returns localized string value for Back wall right slope angle
    /// </summary>
    public static System.String BParameterName_Abutment_BackWallRightSlopeAngle { get { return ResourceManager.GetString("BParameterName_Abutment_BackWallRightSlopeAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing wall height
    /// </summary>
    public static System.String BParameterName_Abutment_BearingWallHeight { get { return ResourceManager.GetString("BParameterName_Abutment_BearingWallHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Bent depth
    /// </summary>
    public static System.String BParameterName_Abutment_BentDepth1 { get { return ResourceManager.GetString("BParameterName_Abutment_BentDepth1", Culture); } }
    /// <summary>
    /// Returns localized string value for Bent distance
    /// </summary>
    public static System.String BParameterName_Abutment_BentDistance { get { return ResourceManager.GetString("BParameterName_Abutment_BentDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for DeckOffset
    /// </summary>
    public static System.String BParameterName_Abutment_DeckOffset { get { return ResourceManager.GetString("BParameterName_Abutment_DeckOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for LeftSlope
    /// </summary>
    public static System.String BParameterName_Abutment_LeftSlope { get { return ResourceManager.GetString("BParameterName_Abutment_LeftSlope", Culture); } }
    /// <summary>
    /// Returns localized string value for RightSlope
    /// </summary>
    public static System.String BParameterName_Abutment_RightSlope { get { return ResourceManager.GetString("BParameterName_Abutment_RightSlope", Culture); } }
    /// <summary>
    /// Returns localized string value for Wing wall left
    /// </summary>
    public static System.String BParameterName_Abutment_WingWallLeft_Angle { get { return ResourceManager.GetString("BParameterName_Abutment_WingWallLeft_Angle", Culture); } }
    /// <summary>
    /// Returns localized string value for Wing wall right
    /// </summary>
    public static System.String BParameterName_Abutment_WingWallRight_Angle { get { return ResourceManager.GetString("BParameterName_Abutment_WingWallRight_Angle", Culture); } }
    /// <summary>
    /// Returns localized string value for Back Bearing Offset from CL
    /// </summary>
    public static System.String BParameterName_BackBearingOffsetFromCL { get { return ResourceManager.GetString("BParameterName_BackBearingOffsetFromCL", Culture); } }
    /// <summary>
    /// Returns localized string value for Back girder distance
    /// </summary>
    public static System.String BParameterName_BackGirderDistance { get { return ResourceManager.GetString("BParameterName_BackGirderDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for Back girder end offset
    /// </summary>
    public static System.String BParameterName_BackGirderEndOffset { get { return ResourceManager.GetString("BParameterName_BackGirderEndOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Back haunch distance
    /// </summary>
    public static System.String BParameterName_BackHaunchDistance { get { return ResourceManager.GetString("BParameterName_BackHaunchDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for Back left girder offset
    /// </summary>
    public static System.String BParameterName_BackLeftGirderOffset { get { return ResourceManager.GetString("BParameterName_BackLeftGirderOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Back left haunch offset
    /// </summary>
    public static System.String BParameterName_BackLeftHaunchOffset { get { return ResourceManager.GetString("BParameterName_BackLeftHaunchOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Back right girder offset
    /// </summary>
    public static System.String BParameterName_BackRightGirderOffset { get { return ResourceManager.GetString("BParameterName_BackRightGirderOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Back right haunch offset
    /// </summary>
    public static System.String BParameterName_BackRightHaunchOffset { get { return ResourceManager.GetString("BParameterName_BackRightHaunchOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Back Support Cap Thickness
    /// </summary>
    public static System.String BParameterName_BackSupportCapThickness { get { return ResourceManager.GetString("BParameterName_BackSupportCapThickness", Culture); } }
    /// <summary>
    /// Returns localized string value for BarrierEndOffset
    /// </summary>
    public static System.String BParameterName_BarrierEndOffset { get { return ResourceManager.GetString("BParameterName_BarrierEndOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing distance
    /// </summary>
    public static System.String BParameterName_BearingDistance { get { return ResourceManager.GetString("BParameterName_BearingDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for BearingOffsetFromSupportCL
    /// </summary>
    public static System.String BParameterName_BearingOffsetFromSupportCL { get { return ResourceManager.GetString("BParameterName_BearingOffsetFromSupportCL", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing pedestal distance
    /// </summary>
    public static System.String BParameterName_BearingPedestalDistance { get { return ResourceManager.GetString("BParameterName_BearingPedestalDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing depth
    /// </summary>
    public static System.String BParameterName_Bearings_BearingDepth { get { return ResourceManager.GetString("BParameterName_Bearings_BearingDepth", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing distance
    /// </summary>
    public static System.String BParameterName_Bearings_BearingDistance { get { return ResourceManager.GetString("BParameterName_Bearings_BearingDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing distance
    /// </summary>
    public static System.String BParameterName_Bearings_BearingDistance1 { get { return ResourceManager.GetString("BParameterName_Bearings_BearingDistance1", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing distance
    /// </summary>
    public static System.String BParameterName_Bearings_BearingDistance2 { get { return ResourceManager.GetString("BParameterName_Bearings_BearingDistance2", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing height
    /// </summary>
    public static System.String BParameterName_Bearings_BearingHeight { get { return ResourceManager.GetString("BParameterName_Bearings_BearingHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing pedestal depth
    /// </summary>
    public static System.String BParameterName_Bearings_BearingPedestalDepth1 { get { return ResourceManager.GetString("BParameterName_Bearings_BearingPedestalDepth1", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing pedestal depth
    /// </summary>
    public static System.String BParameterName_Bearings_BearingPedestalDepth2 { get { return ResourceManager.GetString("BParameterName_Bearings_BearingPedestalDepth2", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing pedestal width
    /// </summary>
    public static System.String BParameterName_Bearings_BearingPedestalWidth { get { return ResourceManager.GetString("BParameterName_Bearings_BearingPedestalWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing pedestal width
    /// </summary>
    public static System.String BParameterName_Bearings_BearingPedestalWidth1 { get { return ResourceManager.GetString("BParameterName_Bearings_BearingPedestalWidth1", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing pedestal width
    /// </summary>
    public static System.String BParameterName_Bearings_BearingPedestalWidth2 { get { return ResourceManager.GetString("BParameterName_Bearings_BearingPedestalWidth2", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing width
    /// </summary>
    public static System.String BParameterName_Bearings_BearingWidth { get { return ResourceManager.GetString("BParameterName_Bearings_BearingWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for Leftmost bearing offset
    /// </summary>
    public static System.String BParameterName_Bearings_LeftmostBearingOffset { get { return ResourceManager.GetString("BParameterName_Bearings_LeftmostBearingOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Leftmost bearing offset
    /// </summary>
    public static System.String BParameterName_Bearings_LeftmostBearingOffset1 { get { return ResourceManager.GetString("BParameterName_Bearings_LeftmostBearingOffset1", Culture); } }
    /// <summary>
    /// Returns localized string value for Leftmost bearing offset
    /// </summary>
    public static System.String BParameterName_Bearings_LeftmostBearingOffset2 { get { return ResourceManager.GetString("BParameterName_Bearings_LeftmostBearingOffset2", Culture); } }
    /// <summary>
    /// Returns localized string value for Min bearing pedestal height
    /// </summary>
    public static System.String BParameterName_Bearings_MinBearingPedestalHeight { get { return ResourceManager.GetString("BParameterName_Bearings_MinBearingPedestalHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for NBearings
    /// </summary>
    public static System.String BParameterName_Bearings_NBearings { get { return ResourceManager.GetString("BParameterName_Bearings_NBearings", Culture); } }
    /// <summary>
    /// Returns localized string value for NBearings
    /// </summary>
    public static System.String BParameterName_Bearings_NBearings1 { get { return ResourceManager.GetString("BParameterName_Bearings_NBearings1", Culture); } }
    /// <summary>
    /// Returns localized string value for NBearings
    /// </summary>
    public static System.String BParameterName_Bearings_NBearings2 { get { return ResourceManager.GetString("BParameterName_Bearings_NBearings2", Culture); } }
    /// <summary>
    /// Returns localized string value for Rightmost bearing offset
    /// </summary>
    public static System.String BParameterName_Bearings_RightmostBearingOffset { get { return ResourceManager.GetString("BParameterName_Bearings_RightmostBearingOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Rightmost bearing offset
    /// </summary>
    public static System.String BParameterName_Bearings_RightmostBearingOffset1 { get { return ResourceManager.GetString("BParameterName_Bearings_RightmostBearingOffset1", Culture); } }
    /// <summary>
    /// Returns localized string value for Rightmost bearing offset
    /// </summary>
    public static System.String BParameterName_Bearings_RightmostBearingOffset2 { get { return ResourceManager.GetString("BParameterName_Bearings_RightmostBearingOffset2", Culture); } }
    /// <summary>
    /// Returns localized string value for Bottom angle
    /// </summary>
    public static System.String BParameterName_BottomAngle { get { return ResourceManager.GetString("BParameterName_BottomAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for Bottom height
    /// </summary>
    public static System.String BParameterName_BottomHeight { get { return ResourceManager.GetString("BParameterName_BottomHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Bottom slope height
    /// </summary>
    public static System.String BParameterName_BottomSlopeHeight { get { return ResourceManager.GetString("BParameterName_BottomSlopeHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Bottom width
    /// </summary>
    public static System.String BParameterName_BottomWidth { get { return ResourceManager.GetString("BParameterName_BottomWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for Center width
    /// </summary>
    public static System.String BParameterName_CenterWidth { get { return ResourceManager.GetString("BParameterName_CenterWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for Depth
    /// </summary>
    public static System.String BParameterName_Depth { get { return ResourceManager.GetString("BParameterName_Depth", Culture); } }
    /// <summary>
    /// Returns localized string value for Front Bearing Offset from CL
    /// </summary>
    public static System.String BParameterName_FrontBearingOffsetFromCL { get { return ResourceManager.GetString("BParameterName_FrontBearingOffsetFromCL", Culture); } }
    /// <summary>
    /// Returns localized string value for Front girder distance
    /// </summary>
    public static System.String BParameterName_FrontGirderDistance { get { return ResourceManager.GetString("BParameterName_FrontGirderDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for Front girder end offset
    /// </summary>
    public static System.String BParameterName_FrontGirderEndOffset { get { return ResourceManager.GetString("BParameterName_FrontGirderEndOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Front haunch distance
    /// </summary>
    public static System.String BParameterName_FrontHaunchDistance { get { return ResourceManager.GetString("BParameterName_FrontHaunchDistance", Culture); } }
    /// <summary>
    /// Returns localized string value for Front left girder offset
    /// </summary>
    public static System.String BParameterName_FrontLeftGirderOffset { get { return ResourceManager.GetString("BParameterName_FrontLeftGirderOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Front left haunch offset
    /// </summary>
    public static System.String BParameterName_FrontLeftHaunchOffset { get { return ResourceManager.GetString("BParameterName_FrontLeftHaunchOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Front right girder offset
    /// </summary>
    public static System.String BParameterName_FrontRightGirderOffset { get { return ResourceManager.GetString("BParameterName_FrontRightGirderOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Front right haunch offset
    /// </summary>
    public static System.String BParameterName_FrontRightHaunchOffset { get { return ResourceManager.GetString("BParameterName_FrontRightHaunchOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Front Support Cap Thickness
    /// </summary>
    public static System.String BParameterName_FrontSupportCapThickness { get { return ResourceManager.GetString("BParameterName_FrontSupportCapThickness", Culture); } }
    /// <summary>
    /// Returns localized string value for Top flange height
    /// </summary>
    public static System.String BParameterName_Girder_TopFlangeHeight1_Symmetric { get { return ResourceManager.GetString("BParameterName_Girder_TopFlangeHeight1_Symmetric", Culture); } }
    /// <summary>
    /// Returns localized string value for TopFlangeWidth1_Symmetric
    /// </summary>
    public static System.String BParameterName_Girder_TopFlangeWidth1_Symmetric { get { return ResourceManager.GetString("BParameterName_Girder_TopFlangeWidth1_Symmetric", Culture); } }
    /// <summary>
    /// Returns localized string value for Back girder end offset
    /// </summary>
    public static System.String BParameterName_GirderBackEndOffset { get { return ResourceManager.GetString("BParameterName_GirderBackEndOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Back girder height
    /// </summary>
    public static System.String BParameterName_GirderBackHeight { get { return ResourceManager.GetString("BParameterName_GirderBackHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Back girder length
    /// </summary>
    public static System.String BParameterName_GirderBackLength { get { return ResourceManager.GetString("BParameterName_GirderBackLength", Culture); } }
    /// <summary>
    /// Returns localized string value for Back girder length segment
    /// </summary>
    public static System.String BParameterName_GirderBackLengthSegment1 { get { return ResourceManager.GetString("BParameterName_GirderBackLengthSegment1", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder distance on span
    /// </summary>
    public static System.String BParameterName_GirderDistanceOnSpan { get { return ResourceManager.GetString("BParameterName_GirderDistanceOnSpan", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder distance on support
    /// </summary>
    public static System.String BParameterName_GirderDistanceOnSupport { get { return ResourceManager.GetString("BParameterName_GirderDistanceOnSupport", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder end offset
    /// </summary>
    public static System.String BParameterName_GirderEndOffset { get { return ResourceManager.GetString("BParameterName_GirderEndOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Front girder end offset
    /// </summary>
    public static System.String BParameterName_GirderFrontEndOffset { get { return ResourceManager.GetString("BParameterName_GirderFrontEndOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Front girder height
    /// </summary>
    public static System.String BParameterName_GirderFrontHeight { get { return ResourceManager.GetString("BParameterName_GirderFrontHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Front girder length
    /// </summary>
    public static System.String BParameterName_GirderFrontLength { get { return ResourceManager.GetString("BParameterName_GirderFrontLength", Culture); } }
    /// <summary>
    /// Returns localized string value for Front girder length segment
    /// </summary>
    public static System.String BParameterName_GirderFrontLengthSegment1 { get { return ResourceManager.GetString("BParameterName_GirderFrontLengthSegment1", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder height
    /// </summary>
    public static System.String BParameterName_GirderHeight { get { return ResourceManager.GetString("BParameterName_GirderHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder height
    /// </summary>
    public static System.String BParameterName_GirderHeight1 { get { return ResourceManager.GetString("BParameterName_GirderHeight1", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder length segment
    /// </summary>
    public static System.String BParameterName_GirderLengthSegment1 { get { return ResourceManager.GetString("BParameterName_GirderLengthSegment1", Culture); } }
    /// <summary>
    /// Returns localized string value for Girder length segment
    /// </summary>
    public static System.String BParameterName_GirderLengthSegment2 { get { return ResourceManager.GetString("BParameterName_GirderLengthSegment2", Culture); } }
    /// <summary>
    /// Returns localized string value for Ground level
    /// </summary>
    public static System.String BParameterName_GroundLevel { get { return ResourceManager.GetString("BParameterName_GroundLevel", Culture); } }
    /// <summary>
    /// Returns localized string value for Ground level offset
    /// </summary>
    public static System.String BParameterName_GroundLevelOffset { get { return ResourceManager.GetString("BParameterName_GroundLevelOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Haunch angle
    /// </summary>
    public static System.String BParameterName_HaunchAngle { get { return ResourceManager.GetString("BParameterName_HaunchAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for Haunch height with angle
    /// </summary>
    public static System.String BParameterName_HaunchHeightWithAngle { get { return ResourceManager.GetString("BParameterName_HaunchHeightWithAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for Haunch min height
    /// </summary>
    public static System.String BParameterName_HaunchMinHeight { get { return ResourceManager.GetString("BParameterName_HaunchMinHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Haunch width
    /// </summary>
    public static System.String BParameterName_HaunchWidth { get { return ResourceManager.GetString("BParameterName_HaunchWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for Height
    /// </summary>
    public static System.String BParameterName_Height { get { return ResourceManager.GetString("BParameterName_Height", Culture); } }
    /// <summary>
    /// Returns localized string value for horizontal offset
    /// </summary>
    public static System.String BParameterName_HorizontalOffset { get { return ResourceManager.GetString("BParameterName_HorizontalOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Left alignment offset
    /// </summary>
    public static System.String BParameterName_LeftAlignmentOffset { get { return ResourceManager.GetString("BParameterName_LeftAlignmentOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Left angle
    /// </summary>
    public static System.String BParameterName_LeftAngle { get { return ResourceManager.GetString("BParameterName_LeftAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for LeftBearingOffset
    /// </summary>
    public static System.String BParameterName_LeftBearingOffset { get { return ResourceManager.GetString("BParameterName_LeftBearingOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Left bearing pedestal offset
    /// </summary>
    public static System.String BParameterName_LeftBearingPedestalOffset { get { return ResourceManager.GetString("BParameterName_LeftBearingPedestalOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Leftmost girder offset
    /// </summary>
    public static System.String BParameterName_LeftmostGirderOffset { get { return ResourceManager.GetString("BParameterName_LeftmostGirderOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for LeftSlope
    /// </summary>
    public static System.String BParameterName_LeftSlope { get { return ResourceManager.GetString("BParameterName_LeftSlope", Culture); } }
    /// <summary>
    /// Returns localized string value for Left slope angle
    /// </summary>
    public static System.String BParameterName_LeftSlopeAngle { get { return ResourceManager.GetString("BParameterName_LeftSlopeAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for Left width
    /// </summary>
    public static System.String BParameterName_LeftWidth { get { return ResourceManager.GetString("BParameterName_LeftWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for Middle height
    /// </summary>
    public static System.String BParameterName_MiddleHeight { get { return ResourceManager.GetString("BParameterName_MiddleHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for NGirders
    /// </summary>
    public static System.String BParameterName_NGirders { get { return ResourceManager.GetString("BParameterName_NGirders", Culture); } }
    /// <summary>
    /// Returns localized string value for Offset from support station
    /// </summary>
    public static System.String BParameterName_OnSupportElement_OffsetFromSupportStation { get { return ResourceManager.GetString("BParameterName_OnSupportElement_OffsetFromSupportStation", Culture); } }
    /// <summary>
    /// Returns localized string value for Cap height
    /// </summary>
    public static System.String BParameterName_Pier_Cap_Height { get { return ResourceManager.GetString("BParameterName_Pier_Cap_Height", Culture); } }
    /// <summary>
    /// Returns localized string value for CapHeight
    /// </summary>
    public static System.String BParameterName_Pier_CapHeight { get { return ResourceManager.GetString("BParameterName_Pier_CapHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Depth
    /// </summary>
    public static System.String BParameterName_Pier_Depth { get { return ResourceManager.GetString("BParameterName_Pier_Depth", Culture); } }
    /// <summary>
    /// Returns localized string value for Wall height
    /// </summary>
    public static System.String BParameterName_Pier_WallHeight { get { return ResourceManager.GetString("BParameterName_Pier_WallHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for PierCapThickness
    /// </summary>
    public static System.String BParameterName_PierCapThickness { get { return ResourceManager.GetString("BParameterName_PierCapThickness", Culture); } }
    /// <summary>
    /// Returns localized string value for RightAlignmentOffset
    /// </summary>
    public static System.String BParameterName_RightAlignmentOffset { get { return ResourceManager.GetString("BParameterName_RightAlignmentOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for RightAngle
    /// </summary>
    public static System.String BParameterName_RightAngle { get { return ResourceManager.GetString("BParameterName_RightAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for RightBearingOffset
    /// </summary>
    public static System.String BParameterName_RightBearingOffset { get { return ResourceManager.GetString("BParameterName_RightBearingOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Right bearing pedestal offset
    /// </summary>
    public static System.String BParameterName_RightBearingPedestalOffset { get { return ResourceManager.GetString("BParameterName_RightBearingPedestalOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for RighmostGirderOffset
    /// </summary>
    public static System.String BParameterName_RightmostGirderOffset { get { return ResourceManager.GetString("BParameterName_RightmostGirderOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for RightSlope
    /// </summary>
    public static System.String BParameterName_RightSlope { get { return ResourceManager.GetString("BParameterName_RightSlope", Culture); } }
    /// <summary>
    /// Returns localized string value for RightSlopeAngle
    /// </summary>
    public static System.String BParameterName_RightSlopeAngle { get { return ResourceManager.GetString("BParameterName_RightSlopeAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for RightWidth
    /// </summary>
    public static System.String BParameterName_RightWidth { get { return ResourceManager.GetString("BParameterName_RightWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for RoadwayEndOffset
    /// </summary>
    public static System.String BParameterName_RoadwayEndOffset { get { return ResourceManager.GetString("BParameterName_RoadwayEndOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for SkewAngle
    /// </summary>
    public static System.String BParameterName_SkewAngle { get { return ResourceManager.GetString("BParameterName_SkewAngle", Culture); } }
    /// <summary>
    /// Returns localized string value for Station
    /// </summary>
    public static System.String BParameterName_Station { get { return ResourceManager.GetString("BParameterName_Station", Culture); } }
    /// <summary>
    /// Returns localized string value for Top flange height
    /// </summary>
    public static System.String BParameterName_TopFlangeHeight { get { return ResourceManager.GetString("BParameterName_TopFlangeHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Top height
    /// </summary>
    public static System.String BParameterName_TopHeight { get { return ResourceManager.GetString("BParameterName_TopHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Top slope height
    /// </summary>
    public static System.String BParameterName_TopSlopeHeight { get { return ResourceManager.GetString("BParameterName_TopSlopeHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Top width
    /// </summary>
    public static System.String BParameterName_TopWidth { get { return ResourceManager.GetString("BParameterName_TopWidth", Culture); } }
    /// <summary>
    /// Returns localized string value for vertical offset
    /// </summary>
    public static System.String BParameterName_VerticalOffset { get { return ResourceManager.GetString("BParameterName_VerticalOffset", Culture); } }
    /// <summary>
    /// Returns localized string value for Wall height
    /// </summary>
    public static System.String BParameterName_WallHeight { get { return ResourceManager.GetString("BParameterName_WallHeight", Culture); } }
    /// <summary>
    /// Returns localized string value for Width
    /// </summary>
    public static System.String BParameterName_Width { get { return ResourceManager.GetString("BParameterName_Width", Culture); } }
    /// <summary>
    /// Returns localized string value for Abutment
    /// </summary>
    public static System.String ElementName_Abutment { get { return ResourceManager.GetString("ElementName_Abutment", Culture); } }
    /// <summary>
    /// Returns localized string value for Barrier
    /// </summary>
    public static System.String ElementName_Barrier { get { return ResourceManager.GetString("ElementName_Barrier", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearing
    /// </summary>
    public static System.String ElementName_BBearing { get { return ResourceManager.GetString("ElementName_BBearing", Culture); } }
    /// <summary>
    /// Returns localized string value for BearingPedestal
    /// </summary>
    public static System.String ElementName_BBearingPedestal { get { return ResourceManager.GetString("ElementName_BBearingPedestal", Culture); } }
    /// <summary>
    /// Returns localized string value for BearingPedestalSet
    /// </summary>
    public static System.String ElementName_BBearingPedestalSet { get { return ResourceManager.GetString("ElementName_BBearingPedestalSet", Culture); } }
    /// <summary>
    /// Returns localized string value for Bearings
    /// </summary>
    public static System.String ElementName_BBearingPedestalSet_Display { get { return ResourceManager.GetString("ElementName_BBearingPedestalSet_Display", Culture); } }
    /// <summary>
    /// Returns localized string value for B-Bearings
    /// </summary>
    public static System.String ElementName_BBearings { get { return ResourceManager.GetString("ElementName_BBearings", Culture); } }
    /// <summary>
    /// Returns localized string value for B-BearingSet
    /// </summary>
    public static System.String ElementName_BBearingSet { get { return ResourceManager.GetString("ElementName_BBearingSet", Culture); } }
    /// <summary>
    /// Returns localized string value for B-Girder
    /// </summary>
    public static System.String ElementName_BGirder { get { return ResourceManager.GetString("ElementName_BGirder", Culture); } }
    /// <summary>
    /// Returns localized string value for B-GirderSet
    /// </summary>
    public static System.String ElementName_BGirderSet { get { return ResourceManager.GetString("ElementName_BGirderSet", Culture); } }
    /// <summary>
    /// Returns localized string value for B-Haunch
    /// </summary>
    public static System.String ElementName_BHaunch { get { return ResourceManager.GetString("ElementName_BHaunch", Culture); } }
    /// <summary>
    /// Returns localized string value for B-HaunchSet
    /// </summary>
    public static System.String ElementName_BHaunchSet { get { return ResourceManager.GetString("ElementName_BHaunchSet", Culture); } }
    /// <summary>
    /// Returns localized string value for Deck
    /// </summary>
    public static System.String ElementName_Deck { get { return ResourceManager.GetString("ElementName_Deck", Culture); } }
    /// <summary>
    /// Returns localized string value for On
    /// </summary>
    public static System.String ElementName_On { get { return ResourceManager.GetString("ElementName_On", Culture); } }
    /// <summary>
    /// Returns localized string value for Pier
    /// </summary>
    public static System.String ElementName_Pier { get { return ResourceManager.GetString("ElementName_Pier", Culture); } }
    /// <summary>
    /// Returns localized string value for Roadway
    /// </summary>
    public static System.String ElementName_Roadway { get { return ResourceManager.GetString("ElementName_Roadway", Culture); } }
    /// <summary>
    /// Returns localized string value for RoadWrapper
    /// </summary>
    public static System.String ElementName_RoadWrapper { get { return ResourceManager.GetString("ElementName_RoadWrapper", Culture); } }
    /// <summary>
    /// Returns localized string value for Span
    /// </summary>
    public static System.String ElementName_Span { get { return ResourceManager.GetString("ElementName_Span", Culture); } }
    /// <summary>
    /// Returns localized string value for ElementStationLiesAheadTheEndStation
    /// </summary>
    public static System.String ElementStationLiesAheadTheEndStation { get { return ResourceManager.GetString("ElementStationLiesAheadTheEndStation", Culture); } }
    /// <summary>
    /// Returns localized string value for ElementStationLiesAheadTheStartStation
    /// </summary>
    public static System.String ElementStationLiesAheadTheStartStation { get { return ResourceManager.GetString("ElementStationLiesAheadTheStartStation", Culture); } }
    /// <summary>
    /// Returns localized string value for ElementStationLiesBehindTheEndStation
    /// </summary>
    public static System.String ElementStationLiesBehindTheEndStation { get { return ResourceManager.GetString("ElementStationLiesBehindTheEndStation", Culture); } }
    /// <summary>
    /// Returns localized string value for ElementStationLiesBehindTheStartStation
    /// </summary>
    public static System.String ElementStationLiesBehindTheStartStation { get { return ResourceManager.GetString("ElementStationLiesBehindTheStartStation", Culture); } }
    /// <summary>
    /// Returns localized string value for NoPiersDefined
    /// </summary>
    public static System.String NoPiersDefined { get { return ResourceManager.GetString("NoPiersDefined", Culture); } }
    /// <summary>
    /// Returns localized string value for Missing parameter: {0}!
    /// </summary>
    public static System.String ParameterNotFound { get { return ResourceManager.GetString("ParameterNotFound", Culture); } }
    /// <summary>
    /// Returns localized string value for RoadEndStationMovedBackward
    /// </summary>
    public static System.String RoadEndStationMovedBackward { get { return ResourceManager.GetString("RoadEndStationMovedBackward", Culture); } }
    /// <summary>
    /// Returns localized string value for RoadEndStationMovedForward
    /// </summary>
    public static System.String RoadEndStationMovedForward { get { return ResourceManager.GetString("RoadEndStationMovedForward", Culture); } }
    /// <summary>
    /// Returns localized string value for RoadStartStationMovedBackward
    /// </summary>
    public static System.String RoadStartStationMovedBackward { get { return ResourceManager.GetString("RoadStartStationMovedBackward", Culture); } }
    /// <summary>
    /// Returns localized string value for RoadStartStationMovedForward
    /// </summary>
    public static System.String RoadStartStationMovedForward { get { return ResourceManager.GetString("RoadStartStationMovedForward", Culture); } }
  }
}
