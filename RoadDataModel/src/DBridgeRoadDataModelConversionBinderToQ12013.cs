/*
 * Maps the type names stored in a serialized stream to types in the executing assembly, acting as
 * a SerializationBinder that a formatter calls once per type record. BindToType first asks
 * IsCurrentVersion whether the stored assembly name carries a version above the 1801 limit and no
 * higher than the running assembly; if so, it loads the type name directly. For the two exact
 * assembly names held in static fields, it reshapes the type name, translates it through
 * dbridgeroaddatamodelQ3types and loads the result, keeping a trailing [] suffix. Static tables
 * also pair member names per type, and the property exposes one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;

namespace RoadDataModel
{
    /// <summary>
    /// All state is static, so every instance shares the same tables and each instance behaves the
    /// same way. The dictionaries are built once by field initializers, and no code in this class
    /// writes to them afterwards, so concurrent BindToType calls only read them. The public
    /// property hands out the live Q3 member dictionary itself. A caller that edits it therefore
    /// changes what every later reader of that dictionary sees, in every binder instance.
    /// </summary>
    public class DBridgeRoadDataModelConversionBinderToQ12013 : SerializationBinder
    {
        /// <summary>
        /// BindToType compares this full display name with ==, which is an exact, case-sensitive
        /// comparison. A stored name that differs in any character does not match, for example one
        /// with a different Culture or a non-null PublicKeyToken. Its Version (revision 1769) is
        /// below the limit that IsCurrentVersion derives from the next field, so a stream written
        /// under this name can never take the direct lookup path. Such a stream is resolved only
        /// through dbridgeroaddatamodelQ3types.
        /// </summary>
        static string AssemblyName_2012Q3_DBridgeRoadDataModel = "DBridgeRoadDataModel, Version=2012.0.0.1769, Culture=neutral, PublicKeyToken=null";
        /// <summary>
        /// This string has two jobs. BindToType accepts it as the second exact old assembly name,
        /// and IsCurrentVersion parses it to get the version limit, which is an exclusive lower
        /// bound. A stored assembly at exactly this version therefore counts as old and goes
        /// through the type table, not the direct lookup. Editing this string moves both behaviours
        /// at once: the set of accepted old names and the point where current versions begin.
        /// </summary>
        static string AssemblyName_2012Q3_DBridgeRoadDataModel_ver1801 = "DBridgeRoadDataModel, Version=2012.0.0.1801, Culture=neutral, PublicKeyToken=null";
        /// <summary>
        /// IsCurrentVersion uses this only as a prefix. No comma or end of name is required after
        /// it, so any longer assembly name that merely begins with these characters passes that
        /// first test. Such a name is then judged only by the Version parsed from it.
        /// </summary>
        static string AssemblyName_generic_DBridgeRoadDataModel = "DBridgeRoadDataModel";

        /// <summary>
        /// Outer key is a full type name, with nested types written Outer/Inner, the same spelling
        /// BindToType uses after replacing '+'. Each inner dictionary pairs a member name with the
        /// string listed beside it. The members include fields, methods, property accessors such as
        /// get_MovementVector, and backing fields in the &lt;Name&gt;k__BackingField form. Types
        /// with nothing to pair still get an empty inner dictionary, so indexing by any listed type
        /// returns a dictionary instead of throwing KeyNotFoundException. The default comparer is
        /// ordinal and case-sensitive. The same paired string recurs under many different types, so
        /// a pair is meaningful only within its own type's dictionary.
        /// </summary>
        static Dictionary<string, Dictionary<string, string>> dbridgeroaddatamodelQ3members = new Dictionary<string, Dictionary<string, string>>
        {
	        {
		        "RoadDataModel.Common.Constants",
		        new Dictionary<string, string>
		        {
			        {"_DefaultLineWidth", "1XaSlh9JX"}
		        }
	        },
	        {
		        "RoadDataModel.Common.GeomUtility",
		        new Dictionary<string, string>
		        {
			        {"Round", "GaqS1JBY0"}
		        }
	        },
	        {
		        "RoadDataModel.Common.Hermite",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Common.IMovementDefinition",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject",
		        new Dictionary<string, string>
		        {
			        {"get_MovementVector", "lZhWyrGal"},
			        {"FindMovementVector", "GaqS1JBY0"},
			        {"IsInsidePolygon", "bgxHE4Rms"},
			        {"Rotate", "lUIaCP3rN"},
			        {"FindCenterCoordinates", "WWwEo9aIJ"},
			        {"Validate", "V9Mx7H61n"},
			        {"ValidateRoadPart", "cYOciGkGd"},
			        {"RotationPoint", "a19A8sEe0"},
			        {"m_assignCenterPointCoordinates", "cXt9NyNBY"},
			        {"<LinearUnit>k__BackingField", "Iv3hb8cR3"},
			        {"<AreaUnit>k__BackingField", "AfPQ3vA8X"},
			        {"<VolumeUnit>k__BackingField", "OgpItlspw"},
			        {"<TemperatureUnit>k__BackingField", "Wl4KEs8wS"},
			        {"<PressureUnit>k__BackingField", "G7wFVOscU"},
			        {"<AnglularUnit>k__BackingField", "8OyitOaL4"},
			        {"<DirectionUnit>k__BackingField", "sFBpCQ7JY"},
			        {"<Roads>k__BackingField", "NWsRWWcRh"},
			        {"<Surfaces>k__BackingField", "3GGqeRkNu"},
			        {"<TrimDescriptions>k__BackingField", "8a24KgXBW"},
			        {"<Topography>k__BackingField", "ZyHLwLYVu"},
			        {"<LoadTopography>k__BackingField", "hGZ2XqsBQ"},
			        {"<LoadSelectedRoads>k__BackingField", "56sNgWGMU"},
			        {"<SelectedRoadParts>k__BackingField", "8s3VY8OiD"},
			        {"<SelectedAlignmentParts>k__BackingField", "Et9tqcjFE"},
			        {"<MovementInformation>k__BackingField", "4TRMt9Ycn"},
			        {"<ProjectName>k__BackingField", "ClIZ1yB6A"},
			        {"<ZRotation>k__BackingField", "ndhrpfPXE"},
			        {"<ProjectFilePath>k__BackingField", "kG0UCfkA8"},
			        {"<Source>k__BackingField", "XHNGJRGfN"},
			        {"<ActionType>k__BackingField", "U05BKxSGY"}
		        }
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject/ActionTypes",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject/Sources",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject/Units",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Common.LandXMLProjectComparer",
		        new Dictionary<string, string>
		        {
			        {"GetCivilIds", "GaqS1JBY0"},
			        {"GetLandXMLIds", "bgxHE4Rms"},
			        {"CompareLandXML", "lUIaCP3rN"},
			        {"CompareCivil", "WWwEo9aIJ"}
		        }
	        },
	        {
		        "RoadDataModel.Common.LandXMLProjectComparer/ProjectDescription",
		        new Dictionary<string, string>
		        {
			        {"Validate", "GaqS1JBY0"},
			        {"RoadIndex", "bgxHE4Rms"},
			        {"AlignmentIndex", "lUIaCP3rN"},
			        {"VerticalProfileIndex", "WWwEo9aIJ"},
			        {"VerticalProfileGruupIndex", "V9Mx7H61n"},
			        {"TopologyProfileIndex", "cYOciGkGd"},
			        {"TopologyProfileGroupIndex", "lZhWyrGal"}
		        }
	        },
	        {
		        "RoadDataModel.Common.MessageParam",
		        new Dictionary<string, string>
		        {
			        {"m_value", "GaqS1JBY0"},
			        {"m_paramType", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Common.MessageParam/ParamType",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Common.MovementCrossection",
		        new Dictionary<string, string>
		        {
			        {"_displayName", "GaqS1JBY0"},
			        {"_cs", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Common.MovementGeomCenter",
		        new Dictionary<string, string>
		        {
			        {"FindVector", "GaqS1JBY0"},
			        {"Find3DVector", "bgxHE4Rms"},
			        {"_result", "WWwEo9aIJ"}
		        }
	        },
	        {
		        "RoadDataModel.Common.MovementGeomCenter/MovementGeom",
		        new Dictionary<string, string>
		        {
			        {"Alignment", "GaqS1JBY0"},
			        {"AlignmentPart", "bgxHE4Rms"},
			        {"Roads", "lUIaCP3rN"},
			        {"Display", "WWwEo9aIJ"}
		        }
	        },
	        {
		        "RoadDataModel.Common.MovementOtherProject",
		        new Dictionary<string, string>
		        {
			        {"_otherProjectCenterPoint", "GaqS1JBY0"},
			        {"_displayName", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Common.MovementTopoCenter",
		        new Dictionary<string, string>
		        {
			        {"_result", "GaqS1JBY0"},
			        {"_surfaceName", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Common.SpaceXYZ",
		        new Dictionary<string, string>
		        {
			        {"<Name>k__BackingField", "GaqS1JBY0"},
			        {"<Code>k__BackingField", "bgxHE4Rms"},
			        {"<Id>k__BackingField", "lUIaCP3rN"},
			        {"<Length>k__BackingField", "WWwEo9aIJ"},
			        {"<HorizontalSegment>k__BackingField", "V9Mx7H61n"},
			        {"<VerticalSegment>k__BackingField", "cYOciGkGd"}
		        }
	        },
	        {
		        "RoadDataModel.Common.SpaceXYZ/PointCodeEnum",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Common.TemporaryXYZ",
		        new Dictionary<string, string>
		        {
			        {"<X>k__BackingField", "GaqS1JBY0"},
			        {"<Y>k__BackingField", "bgxHE4Rms"},
			        {"<Z>k__BackingField", "lUIaCP3rN"}
		        }
	        },
	        {
		        "RoadDataModel.Common.UserMessage",
		        new Dictionary<string, string>
		        {
			        {"m_message", "GaqS1JBY0"},
			        {"m_parameters", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Containers.Curves.CurveConverter",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomCurve",
		        new Dictionary<string, string>
		        {
			        {"<DirStart>k__BackingField", "GaqS1JBY0"},
			        {"<DirEnd>k__BackingField", "bgxHE4Rms"},
			        {"<PI>k__BackingField", "lUIaCP3rN"},
			        {"<Center>k__BackingField", "WWwEo9aIJ"},
			        {"<Rot>k__BackingField", "V9Mx7H61n"},
			        {"<Chord>k__BackingField", "cYOciGkGd"},
			        {"<CrvType>k__BackingField", "lZhWyrGal"},
			        {"<Delta>k__BackingField", "0tv3xCUK8"},
			        {"<External>k__BackingField", "a19A8sEe0"},
			        {"<MidOrd>k__BackingField", "cXt9NyNBY"},
			        {"<Radius>k__BackingField", "Iv3hb8cR3"},
			        {"<Tangent>k__BackingField", "AfPQ3vA8X"},
			        {"<Direction>k__BackingField", "OgpItlspw"}
		        }
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomCurve/CurveDirection",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomCurve/CurveTypeEnum",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomLine",
		        new Dictionary<string, string>
		        {
			        {"<Dir>k__BackingField", "GaqS1JBY0"}
		        }
	        },
	        {
		        "RoadDataModel.Curves.Common.IElement",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Common.IModifyable",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.CoordGeom",
		        new Dictionary<string, string>
		        {
			        {"m_startLength", "GaqS1JBY0"},
			        {"m_endLength", "bgxHE4Rms"},
			        {"m_startPoint", "lUIaCP3rN"},
			        {"m_endPoint", "WWwEo9aIJ"},
			        {"m_length", "V9Mx7H61n"}
		        }
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.Clothoid",
		        new Dictionary<string, string>
		        {
			        {"TransfXYtoNE", "GaqS1JBY0"},
			        {"TransformationXYtoNE", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.CommonSpiral",
		        new Dictionary<string, string>
		        {
			        {"<RadiusEnd>k__BackingField", "GaqS1JBY0"},
			        {"<RadiusStart>k__BackingField", "bgxHE4Rms"},
			        {"<Rot>k__BackingField", "lUIaCP3rN"},
			        {"<SpiralType>k__BackingField", "WWwEo9aIJ"},
			        {"<Theta>k__BackingField", "V9Mx7H61n"},
			        {"<TotalY>k__BackingField", "cYOciGkGd"},
			        {"<TotalX>k__BackingField", "lZhWyrGal"},
			        {"<TanLong>k__BackingField", "0tv3xCUK8"},
			        {"<TanShort>k__BackingField", "a19A8sEe0"},
			        {"<PI>k__BackingField", "cXt9NyNBY"}
		        }
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.CommonSpiral/SpiralTypeEnum",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.HorizontalArc",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.HorizontalLine",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.IHorizontalElement",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Vertical.IVerticalElement",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalArc",
		        new Dictionary<string, string>
		        {
			        {"GetVerticalArcTangentinPoint", "GaqS1JBY0"},
			        {"<PVI>k__BackingField", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalLine",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalParabola",
		        new Dictionary<string, string>
		        {
			        {"get_centerPVIPoint", "lUIaCP3rN"},
			        {"set_centerPVIPoint", "WWwEo9aIJ"},
			        {"get_lastPVIPoint", "cYOciGkGd"},
			        {"set_lastPVIPoint", "lZhWyrGal"},
			        {"get_nextPVIPoint", "a19A8sEe0"},
			        {"set_nextPVIPoint", "cXt9NyNBY"},
			        {"CalculateParametersParabolic", "GaqS1JBY0"},
			        {"Recalculate", "bgxHE4Rms"},
			        {"ParabolicDescription", "AfPQ3vA8X"},
			        {"<centerPVIPoint>k__BackingField", "OgpItlspw"},
			        {"<lastPVIPoint>k__BackingField", "Wl4KEs8wS"},
			        {"<nextPVIPoint>k__BackingField", "G7wFVOscU"}
		        }
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalParabola/ParabolicDescriptor",
		        new Dictionary<string, string>
		        {
			        {"a", "GaqS1JBY0"},
			        {"p", "bgxHE4Rms"},
			        {"q", "lUIaCP3rN"},
			        {"S1", "WWwEo9aIJ"},
			        {"S2", "V9Mx7H61n"}
		        }
	        },
	        {
		        "RoadDataModel.Exceptions.DBridgeException",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Exceptions.LandXMLOperationException",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Exceptions.RoadOperationException",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.LandXMLParser",
		        new Dictionary<string, string>
		        {
			        {"get_GetExtension", "RF3mU6mHy"},
			        {"ParseRoads", "GaqS1JBY0"},
			        {"ParseAlignment", "bgxHE4Rms"},
			        {"ParseCoordGeoms", "lUIaCP3rN"},
			        {"ParseLine", "WWwEo9aIJ"},
			        {"ParseSpiral", "V9Mx7H61n"},
			        {"ParseCurve", "cYOciGkGd"},
			        {"ParseXYZPoint", "lZhWyrGal"},
			        {"ParseCrossectionPoint", "0tv3xCUK8"},
			        {"ParseCrossSection", "cXt9NyNBY"},
			        {"FindETWLine", "Iv3hb8cR3"},
			        {"ParseProfSurf", "AfPQ3vA8X"},
			        {"ParseProfAlign", "OgpItlspw"},
			        {"ParseDouble", "Wl4KEs8wS"},
			        {"InternalParseDouble", "8OyitOaL4"},
			        {"ParseTopoPoint", "NWsRWWcRh"},
			        {"SetOffsetX", "3GGqeRkNu"},
			        {"SetOffsetY", "8a24KgXBW"},
			        {"SetOffsetZ", "ZyHLwLYVu"},
			        {"ParseInt", "hGZ2XqsBQ"},
			        {"ParseIntTable", "56sNgWGMU"},
			        {"ParseSurfaces", "8s3VY8OiD"},
			        {"ParseSurface", "Et9tqcjFE"},
			        {"ParsePoints", "4TRMt9Ycn"},
			        {"ParseFaces", "ClIZ1yB6A"},
			        {"FindPoitWithId", "ndhrpfPXE"},
			        {"GetAttributeValueSilent", "kG0UCfkA8"},
			        {"GetAttributeValue", "XHNGJRGfN"},
			        {"ConvertPointToBaseUnit", "U05BKxSGY"},
			        {"ConvertLengthToBaseUnit", "Qc0PaRPD3"},
			        {"ConvertMmToBase", "ohgfoSYJ8"},
			        {"ConvertCmToBase", "10Od6mtkV"},
			        {"ConvertKmToBase", "0jYjfox8f"},
			        {"ConvertInchToBase", "YmNns6vcj"},
			        {"ConvertFtToBase", "DP2Jf9RpS"},
			        {"ConvertUSSurveyFtToBase", "8tYeLR4qP"},
			        {"ConvertMileToBase", "w5C0o3N4o"},
			        {"ConvertDecimeterToBase", "wQgDY7s4c"},
			        {"ConvertYardToBase", "1MLvPbrq5"},
			        {"m_nsManager", "LKR84PJe0"},
			        {"nfi", "5hGwxJoMp"},
			        {"OffsetXVal", "Q4GgDT5Qi"},
			        {"OffsetYVal", "t6ouUfwSg"},
			        {"OffsetZVal", "17bXSICfP"},
			        {"unitsHelper", "tNds1JCuB"},
			        {"_extension", "8Zol2N9X2"},
			        {"CrossSectionCode", "8VO7GjaD6"},
			        {"ID", "HRbbhG70T"}
		        }
	        },
	        {
		        "RoadDataModel.LandXMLParser/LandXMLUnitsHepler",
		        new Dictionary<string, string>
		        {
			        {"get_LinearUnit", "bgxHE4Rms"},
			        {"get_AngularUnit", "WWwEo9aIJ"},
			        {"get_DiameterUnit", "cYOciGkGd"},
			        {"SetLengthUnitType", "GaqS1JBY0"},
			        {"linearUnit", "0tv3xCUK8"},
			        {"angularUnit", "a19A8sEe0"},
			        {"diameterUnit", "cXt9NyNBY"}
		        }
	        },
	        {
		        "RoadDataModel.OffsetHelper",
		        new Dictionary<string, string>
		        {
			        {"Offset", "GaqS1JBY0"}
		        }
	        },
	        {
		        "RoadDataModel.OffsetHelper/OffsetType",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Resources.Strings.Texts",
		        new Dictionary<string, string>
		        {
			        {"resourceMan", "GaqS1JBY0"},
			        {"resourceCulture", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Road.Alignment",
		        new Dictionary<string, string>
		        {
			        {"FindProfile", "GaqS1JBY0"},
			        {"TrimHorizontalLines", "WWwEo9aIJ"},
			        {"AdjustHorizontalProfile", "V9Mx7H61n"},
			        {"m_Name", "cYOciGkGd"},
			        {"m_Description", "lZhWyrGal"},
			        {"parentRoad", "0tv3xCUK8"},
			        {"m_VerticalProfile", "a19A8sEe0"},
			        {"m_VerticalProjectionPure", "cXt9NyNBY"},
			        {"m_DefaultSelectionStart", "Iv3hb8cR3"},
			        {"m_DefaultSelectionEnd", "AfPQ3vA8X"},
			        {"m_globalOffsetVector", "OgpItlspw"}
		        }
	        },
	        {
		        "RoadDataModel.Road.AlignmentPart",
		        new Dictionary<string, string>
		        {
			        {"SetVerticalProfile", "GaqS1JBY0"},
			        {"MeasureProfile", "bgxHE4Rms"},
			        {"ParseCrossectionLine", "lUIaCP3rN"},
			        {"AdjustVerticalProfile", "WWwEo9aIJ"},
			        {"ExtendAlignmentProfile", "V9Mx7H61n"},
			        {"TrimAlignmentProfile", "cYOciGkGd"},
			        {"ExtendVerticalProfile", "lZhWyrGal"},
			        {"TrimVerticalProfile", "0tv3xCUK8"},
			        {"AdjustCrossections", "a19A8sEe0"},
			        {"m_massObjectName", "cXt9NyNBY"},
			        {"m_parentAlignment", "Iv3hb8cR3"},
			        {"m_name", "AfPQ3vA8X"},
			        {"m_verticalProfile", "OgpItlspw"},
			        {"m_topologyProfile", "Wl4KEs8wS"},
			        {"m_crossSections", "G7wFVOscU"},
			        {"m_endLength", "8OyitOaL4"},
			        {"m_verticalGroupIndex", "sFBpCQ7JY"},
			        {"m_verticalProfileIndex", "NWsRWWcRh"},
			        {"m_topologyGroupIndex", "3GGqeRkNu"},
			        {"m_topologyProfileIndex", "8a24KgXBW"},
			        {"m_alignmentOtherThanVerticalProfile", "ZyHLwLYVu"},
			        {"m_alignmentOtherThanTopologyProfile", "hGZ2XqsBQ"},
			        {"m_modified", "56sNgWGMU"},
			        {"m_isHorizontal", "8s3VY8OiD"}
		        }
	        },
	        {
		        "RoadDataModel.Road.BaseAlignment",
		        new Dictionary<string, string>
		        {
			        {"m_guid", "GaqS1JBY0"},
			        {"<LinearUnit>k__BackingField", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Road.CrossSection",
		        new Dictionary<string, string>
		        {
			        {"FindLeftAndRightPoint", "GaqS1JBY0"},
			        {"NotifyPropertyChanged", "bgxHE4Rms"},
			        {"m_csType", "lUIaCP3rN"},
			        {"m_isInCenter", "WWwEo9aIJ"},
			        {"m_rightOffset", "V9Mx7H61n"},
			        {"m_leftOffset", "cYOciGkGd"},
			        {"m_rightSlope", "lZhWyrGal"},
			        {"m_leftSlope", "0tv3xCUK8"},
			        {"m_pglOffset", "a19A8sEe0"},
			        {"m_centerPoint", "cXt9NyNBY"},
			        {"m_leftPoint", "Iv3hb8cR3"},
			        {"m_rightPoint", "AfPQ3vA8X"},
			        {"m_bottomPoint", "OgpItlspw"},
			        {"m_transformationVector", "Wl4KEs8wS"},
			        {"m_rotationAngleRad", "G7wFVOscU"},
			        {"m_parentAlignment", "8OyitOaL4"},
			        {"m_parentAlignmentPart", "sFBpCQ7JY"},
			        {"PropertyChanged", "NWsRWWcRh"},
			        {"<Sta>k__BackingField", "3GGqeRkNu"},
			        {"<StaName>k__BackingField", "8a24KgXBW"}
		        }
	        },
	        {
		        "RoadDataModel.Road.CrossSection/CSType",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Road.CrossSectionCollection",
		        new Dictionary<string, string>
		        {
			        {"SortByStaAndName", "GaqS1JBY0"},
			        {"m_IsSorted", "bgxHE4Rms"}
		        }
	        },
	        {
		        "RoadDataModel.Road.CrossSectionHelper",
		        new Dictionary<string, string>
		        {
			        {"angleDirectionLine", "GaqS1JBY0"},
			        {"rotatePoint3D", "bgxHE4Rms"},
			        {"rotationZYZMatrix", "WWwEo9aIJ"},
			        {"rotationYZMatrix", "V9Mx7H61n"},
			        {"rotationZYXMatrix", "cYOciGkGd"},
			        {"rotationXYZMatrix", "lZhWyrGal"},
			        {"rotationZYZMatrixDouble", "0tv3xCUK8"},
			        {"rotateSpaceXYZ", "a19A8sEe0"},
			        {"Flip", "cXt9NyNBY"}
		        }
	        },
	        {
		        "RoadDataModel.Road.CrossSectionPnt",
		        new Dictionary<string, string>
		        {
			        {"_csType", "GaqS1JBY0"},
			        {"_offset", "bgxHE4Rms"},
			        {"_slope", "lUIaCP3rN"}
		        }
	        },
	        {
		        "RoadDataModel.Road.CrossSectionPnt/Types",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Road.CrossSectionPntCollection",
		        new Dictionary<string, string>
		        {
			        {"Find", "GaqS1JBY0"},
			        {"points", "bgxHE4Rms"},
			        {"leftDefinition", "lUIaCP3rN"},
			        {"rightDefinition", "WWwEo9aIJ"}
		        }
	        },
	        {
		        "RoadDataModel.Road.Point3Df",
		        new Dictionary<string, string>
		        {
			        {"<X>k__BackingField", "GaqS1JBY0"},
			        {"<Y>k__BackingField", "bgxHE4Rms"},
			        {"<Z>k__BackingField", "lUIaCP3rN"}
		        }
	        },
	        {
		        "RoadDataModel.Road.ProfAlign",
		        new Dictionary<string, string>
		        {
			        {"ConvertPVItoCordGeom", "GaqS1JBY0"},
			        {"m_civilGuid", "bgxHE4Rms"},
			        {"mVerticalProjection", "lUIaCP3rN"},
			        {"<Name>k__BackingField", "WWwEo9aIJ"},
			        {"<PVIPoits>k__BackingField", "V9Mx7H61n"}
		        }
	        },
	        {
		        "RoadDataModel.Road.PVI",
		        new Dictionary<string, string>
		        {
			        {"<PviPoint>k__BackingField", "GaqS1JBY0"},
			        {"<Length>k__BackingField", "bgxHE4Rms"},
			        {"<Radius>k__BackingField", "lUIaCP3rN"},
			        {"<Type>k__BackingField", "WWwEo9aIJ"}
		        }
	        },
	        {
		        "RoadDataModel.Road.PVI/PVIType",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Road.RoadDefinition",
		        new Dictionary<string, string>
		        {
			        {"<CgPoints>k__BackingField", "GaqS1JBY0"},
			        {"<Alignments>k__BackingField", "bgxHE4Rms"},
			        {"<Name>k__BackingField", "lUIaCP3rN"},
			        {"<ParentProject>k__BackingField", "WWwEo9aIJ"},
			        {"<ObjectGuid>k__BackingField", "V9Mx7H61n"}
		        }
	        },
	        {
		        "RoadDataModel.Road.RoadPart",
		        new Dictionary<string, string>
		        {
			        {"CorrectCrossectionValues", "GaqS1JBY0"},
			        {"GetCrossSectionsByStep", "lUIaCP3rN"},
			        {"GetLeftPoint", "WWwEo9aIJ"},
			        {"GetRightPoint", "V9Mx7H61n"},
			        {"GetCrossSectionForPoint", "cYOciGkGd"},
			        {"GetCrossSection1", "lZhWyrGal"},
			        {"GetMovedByPGLCenterPoint", "a19A8sEe0"},
			        {"GetCrossSection3", "cXt9NyNBY"},
			        {"get_CrossSections3", "3GGqeRkNu"},
			        {"TryGetCrossSection3", "Wl4KEs8wS"},
			        {"get_SkewedCrossSections3", "ZyHLwLYVu"},
			        {"Clone", "8OyitOaL4"},
			        {"<GetCrossSection1>b__0", "NWsRWWcRh"},
			        {"m_alignmentPart", "56sNgWGMU"},
			        {"m_FullCrossSections", "8s3VY8OiD"},
			        {"m_projectCenterPoint", "Et9tqcjFE"},
			        {"roadElementId", "4TRMt9Ycn"},
			        {"crossectionsDictionary", "ClIZ1yB6A"},
			        {"_CrossSections3", "ndhrpfPXE"},
			        {"_SkewedCrossSections3", "kG0UCfkA8"}
		        }
	        },
	        {
		        "RoadDataModel.Road.RoadPart/Descriptor",
		        new Dictionary<string, string>
		        {
			        {"get_Length", "bgxHE4Rms"},
			        {"get_AngleRad", "WWwEo9aIJ"},
			        {"MyEquals", "GaqS1JBY0"},
			        {"length", "cYOciGkGd"},
			        {"angleRad", "lZhWyrGal"}
		        }
	        },
	        {
		        "RoadDataModel.Road.TrimDescriptor",
		        new Dictionary<string, string>
		        {
			        {"m_roadId", "GaqS1JBY0"},
			        {"m_alignmentId", "bgxHE4Rms"},
			        {"m_startLength", "lUIaCP3rN"},
			        {"m_endLength", "WWwEo9aIJ"},
			        {"m_alignmentPart", "V9Mx7H61n"},
			        {"m_override", "cYOciGkGd"},
			        {"m_isHorizontal", "lZhWyrGal"}
		        }
	        },
	        {
		        "RoadDataModel.Road.VerticalProfile",
		        new Dictionary<string, string>
		        {
			        {"m_guid", "GaqS1JBY0"},
			        {"<Name>k__BackingField", "bgxHE4Rms"},
			        {"<Surfaces>k__BackingField", "lUIaCP3rN"},
			        {"<ProfileAlignments>k__BackingField", "WWwEo9aIJ"}
		        }
	        },
	        {
		        "RoadDataModel.Topography.Face",
		        new Dictionary<string, string>
		        {
			        {"<FaceNumber>k__BackingField", "GaqS1JBY0"},
			        {"<EdgePoints>k__BackingField", "bgxHE4Rms"},
			        {"<Neighbours>k__BackingField", "lUIaCP3rN"},
			        {"<IsInvisible>k__BackingField", "WWwEo9aIJ"},
			        {"<BreakLines>k__BackingField", "V9Mx7H61n"}
		        }
	        },
	        {
		        "RoadDataModel.Topography.FacesCollection",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Topography.PointsCollection",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Topography.ProfSurf",
		        new Dictionary<string, string>
		        {
			        {"<Name>k__BackingField", "GaqS1JBY0"}
		        }
	        },
	        {
		        "RoadDataModel.Topography.Surface",
		        new Dictionary<string, string>
		        {
			        {"<Points>k__BackingField", "GaqS1JBY0"},
			        {"<Faces>k__BackingField", "bgxHE4Rms"},
			        {"<Name>k__BackingField", "lUIaCP3rN"},
			        {"<ElevationMax>k__BackingField", "WWwEo9aIJ"},
			        {"<ElevationMin>k__BackingField", "V9Mx7H61n"},
			        {"<Area2D>k__BackingField", "cYOciGkGd"},
			        {"<Area3D>k__BackingField", "lZhWyrGal"},
			        {"<SurfaceType>k__BackingField", "0tv3xCUK8"},
			        {"<ObjectGuid>k__BackingField", "a19A8sEe0"}
		        }
	        },
	        {
		        "RoadDataModel.Topography.Surface/SurfaceTypeEnum",
		        new Dictionary<string, string>
		        {
		        }
	        },
	        {
		        "RoadDataModel.Topography.TopographyDefinition",
		        new Dictionary<string, string>
		        {
			        {"m_surfaceId", "GaqS1JBY0"},
			        {"m_trimTopography", "bgxHE4Rms"},
			        {"m_topographyMaterialId", "lUIaCP3rN"},
			        {"m_topographyLeftBottomPoint", "WWwEo9aIJ"},
			        {"m_topographyRightTopPoint", "V9Mx7H61n"},
			        {"m_topographyRotationAngle", "cYOciGkGd"},
			        {"m_terrainId", "lZhWyrGal"}
		        }
	        },
	        {
		        "RoadDataModel.Topography.TopographyPoint",
		        new Dictionary<string, string>
		        {
		        }
	        }
        };
        /// <summary>
        /// This is the type translation used only for streams carrying one of the two exact old
        /// assembly names. BindToType looks a key up here after reshaping the stored name, changes
        /// '/' in the value back to '+' and passes it to Assembly.GetType. Most entries map a name
        /// to itself, so for those the table only lists which names an old stream may resolve. A
        /// few nested-type keys carry a different inner name, and their value gives the current
        /// nested name instead, for example the RoadPart nested key that yields
        /// RoadDataModel.Road.RoadPart/Descriptor. A type absent from this table resolves to null
        /// for old streams, even if it exists in the assembly.
        /// </summary>
        static Dictionary<string, string> dbridgeroaddatamodelQ3types = new Dictionary<string, string>
        {
	        {
		        "RoadDataModel.Common.Constants",
		        "RoadDataModel.Common.Constants"
	        },
	        {
		        "RoadDataModel.Common.GeomUtility",
		        "RoadDataModel.Common.GeomUtility"
	        },
	        {
		        "RoadDataModel.Common.Hermite",
		        "RoadDataModel.Common.Hermite"
	        },
	        {
		        "RoadDataModel.Common.IMovementDefinition",
		        "RoadDataModel.Common.IMovementDefinition"
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject",
		        "RoadDataModel.Common.LandXMLProject"
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject/ActionTypes",
		        "RoadDataModel.Common.LandXMLProject/ActionTypes"
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject/Sources",
		        "RoadDataModel.Common.LandXMLProject/Sources"
	        },
	        {
		        "RoadDataModel.Common.LandXMLProject/Units",
		        "RoadDataModel.Common.LandXMLProject/Units"
	        },
	        {
		        "RoadDataModel.Common.LandXMLProjectComparer",
		        "RoadDataModel.Common.LandXMLProjectComparer"
	        },
	        {
		        "RoadDataModel.Common.LandXMLProjectComparer/yqfMHOHgk5GBp87mSo",
		        "RoadDataModel.Common.LandXMLProjectComparer/ProjectDescription"
	        },
	        {
		        "RoadDataModel.Common.MessageParam",
		        "RoadDataModel.Common.MessageParam"
	        },
	        {
		        "RoadDataModel.Common.MessageParam/ParamType",
		        "RoadDataModel.Common.MessageParam/ParamType"
	        },
	        {
		        "RoadDataModel.Common.MovementCrossection",
		        "RoadDataModel.Common.MovementCrossection"
	        },
	        {
		        "RoadDataModel.Common.MovementGeomCenter",
		        "RoadDataModel.Common.MovementGeomCenter"
	        },
	        {
		        "RoadDataModel.Common.MovementGeomCenter/yGL63eGSMa9MeHqWyb",
		        "RoadDataModel.Common.MovementGeomCenter/MovementGeom"
	        },
	        {
		        "RoadDataModel.Common.MovementOtherProject",
		        "RoadDataModel.Common.MovementOtherProject"
	        },
	        {
		        "RoadDataModel.Common.MovementTopoCenter",
		        "RoadDataModel.Common.MovementTopoCenter"
	        },
	        {
		        "RoadDataModel.Common.SpaceXYZ",
		        "RoadDataModel.Common.SpaceXYZ"
	        },
	        {
		        "RoadDataModel.Common.SpaceXYZ/PointCodeEnum",
		        "RoadDataModel.Common.SpaceXYZ/PointCodeEnum"
	        },
	        {
		        "RoadDataModel.Common.TemporaryXYZ",
		        "RoadDataModel.Common.TemporaryXYZ"
	        },
	        {
		        "RoadDataModel.Common.UserMessage",
		        "RoadDataModel.Common.UserMessage"
	        },
	        {
		        "RoadDataModel.Containers.Curves.CurveConverter",
		        "RoadDataModel.Containers.Curves.CurveConverter"
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomCurve",
		        "RoadDataModel.Curves.Common.CoordGeomCurve"
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomCurve/CurveDirection",
		        "RoadDataModel.Curves.Common.CoordGeomCurve/CurveDirection"
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomCurve/CurveTypeEnum",
		        "RoadDataModel.Curves.Common.CoordGeomCurve/CurveTypeEnum"
	        },
	        {
		        "RoadDataModel.Curves.Common.CoordGeomLine",
		        "RoadDataModel.Curves.Common.CoordGeomLine"
	        },
	        {
		        "RoadDataModel.Curves.Common.IElement",
		        "RoadDataModel.Curves.Common.IElement"
	        },
	        {
		        "RoadDataModel.Curves.Common.IModifyable",
		        "RoadDataModel.Curves.Common.IModifyable"
	        },
	        {
		        "RoadDataModel.Curves.CoordGeom",
		        "RoadDataModel.Curves.CoordGeom"
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.Clothoid",
		        "RoadDataModel.Curves.Horizontal.Clothoid"
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.CommonSpiral",
		        "RoadDataModel.Curves.Horizontal.CommonSpiral"
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.CommonSpiral/SpiralTypeEnum",
		        "RoadDataModel.Curves.Horizontal.CommonSpiral/SpiralTypeEnum"
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.HorizontalArc",
		        "RoadDataModel.Curves.Horizontal.HorizontalArc"
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.HorizontalLine",
		        "RoadDataModel.Curves.Horizontal.HorizontalLine"
	        },
	        {
		        "RoadDataModel.Curves.Horizontal.IHorizontalElement",
		        "RoadDataModel.Curves.Horizontal.IHorizontalElement"
	        },
	        {
		        "RoadDataModel.Curves.Vertical.IVerticalElement",
		        "RoadDataModel.Curves.Vertical.IVerticalElement"
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalArc",
		        "RoadDataModel.Curves.Vertical.VerticalArc"
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalLine",
		        "RoadDataModel.Curves.Vertical.VerticalLine"
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalParabola",
		        "RoadDataModel.Curves.Vertical.VerticalParabola"
	        },
	        {
		        "RoadDataModel.Curves.Vertical.VerticalParabola/ru2FPG9LRGIMqeUqOn",
		        "RoadDataModel.Curves.Vertical.VerticalParabola/ParabolicDescriptor"
	        },
	        {
		        "RoadDataModel.Exceptions.DBridgeException",
		        "RoadDataModel.Exceptions.DBridgeException"
	        },
	        {
		        "RoadDataModel.Exceptions.LandXMLOperationException",
		        "RoadDataModel.Exceptions.LandXMLOperationException"
	        },
	        {
		        "RoadDataModel.Exceptions.RoadOperationException",
		        "RoadDataModel.Exceptions.RoadOperationException"
	        },
	        {
		        "RoadDataModel.LandXMLParser",
		        "RoadDataModel.LandXMLParser"
	        },
	        {
		        "RoadDataModel.LandXMLParser/PBg7fy3y0VVeSPya8B",
		        "RoadDataModel.LandXMLParser/LandXMLUnitsHepler"
	        },
	        {
		        "RoadDataModel.OffsetHelper",
		        "RoadDataModel.OffsetHelper"
	        },
	        {
		        "RoadDataModel.OffsetHelper/OffsetType",
		        "RoadDataModel.OffsetHelper/OffsetType"
	        },
	        {
		        "RoadDataModel.Resources.Strings.Texts",
		        "RoadDataModel.Resources.Strings.Texts"
	        },
	        {
		        "RoadDataModel.Road.Alignment",
		        "RoadDataModel.Road.Alignment"
	        },
	        {
		        "RoadDataModel.Road.AlignmentPart",
		        "RoadDataModel.Road.AlignmentPart"
	        },
	        {
		        "RoadDataModel.Road.BaseAlignment",
		        "RoadDataModel.Road.BaseAlignment"
	        },
	        {
		        "RoadDataModel.Road.CrossSection",
		        "RoadDataModel.Road.CrossSection"
	        },
	        {
		        "RoadDataModel.Road.CrossSection/CSType",
		        "RoadDataModel.Road.CrossSection/CSType"
	        },
	        {
		        "RoadDataModel.Road.CrossSectionCollection",
		        "RoadDataModel.Road.CrossSectionCollection"
	        },
	        {
		        "RoadDataModel.Road.CrossSectionHelper",
		        "RoadDataModel.Road.CrossSectionHelper"
	        },
	        {
		        "RoadDataModel.Road.CrossSectionPnt",
		        "RoadDataModel.Road.CrossSectionPnt"
	        },
	        {
		        "RoadDataModel.Road.CrossSectionPnt/Types",
		        "RoadDataModel.Road.CrossSectionPnt/Types"
	        },
	        {
		        "RoadDataModel.Road.CrossSectionPntCollection",
		        "RoadDataModel.Road.CrossSectionPntCollection"
	        },
	        {
		        "RoadDataModel.Road.Point3Df",
		        "RoadDataModel.Road.Point3Df"
	        },
	        {
		        "RoadDataModel.Road.ProfAlign",
		        "RoadDataModel.Road.ProfAlign"
	        },
	        {
		        "RoadDataModel.Road.PVI",
		        "RoadDataModel.Road.PVI"
	        },
	        {
		        "RoadDataModel.Road.PVI/PVIType",
		        "RoadDataModel.Road.PVI/PVIType"
	        },
	        {
		        "RoadDataModel.Road.RoadDefinition",
		        "RoadDataModel.Road.RoadDefinition"
	        },
	        {
		        "RoadDataModel.Road.RoadPart",
		        "RoadDataModel.Road.RoadPart"
	        },
	        {
		        "RoadDataModel.Road.RoadPart/Fo3i4q7FMp3wccV9CR",
		        "RoadDataModel.Road.RoadPart/Descriptor"
	        },
	        {
		        "RoadDataModel.Road.TrimDescriptor",
		        "RoadDataModel.Road.TrimDescriptor"
	        },
	        {
		        "RoadDataModel.Road.VerticalProfile",
		        "RoadDataModel.Road.VerticalProfile"
	        },
	        {
		        "RoadDataModel.Topography.Face",
		        "RoadDataModel.Topography.Face"
	        },
	        {
		        "RoadDataModel.Topography.FacesCollection",
		        "RoadDataModel.Topography.FacesCollection"
	        },
	        {
		        "RoadDataModel.Topography.PointsCollection",
		        "RoadDataModel.Topography.PointsCollection"
	        },
	        {
		        "RoadDataModel.Topography.ProfSurf",
		        "RoadDataModel.Topography.ProfSurf"
	        },
	        {
		        "RoadDataModel.Topography.Surface",
		        "RoadDataModel.Topography.Surface"
	        },
	        {
		        "RoadDataModel.Topography.Surface/SurfaceTypeEnum",
		        "RoadDataModel.Topography.Surface/SurfaceTypeEnum"
	        },
	        {
		        "RoadDataModel.Topography.TopographyDefinition",
		        "RoadDataModel.Topography.TopographyDefinition"
	        },
	        {
		        "RoadDataModel.Topography.TopographyPoint",
		        "RoadDataModel.Topography.TopographyPoint"
	        }
        };
        /// <summary>
        /// Returns the same dictionary instance on every call; no copy is made, so edits by a
        /// caller persist for all later reads. Within this class, this property is the only code
        /// that reads dbridgeroaddatamodelQ3members. BindToType consults only the type table.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> DBridgeRoadDataModelQ3Members { get { return dbridgeroaddatamodelQ3members; } }
        /// <summary>
        /// Follows the layout of dbridgeroaddatamodelQ3members: the same type keys in the same
        /// order, nested types spelled Outer/Inner, and empty inner dictionaries for types with
        /// nothing listed. Every member name here is paired with itself instead of a separate
        /// string. Reading the two tables side by side gives, for a type and member key, the listed
        /// Q3 string and the unchanged name. An entry added to one table is not reflected in the
        /// other, so keeping them aligned is left to whoever edits them.
        /// </summary>
        static Dictionary<string, Dictionary<string, string>> dbridgeroaddatamodel2013Q1members = new Dictionary<string, Dictionary<string, string>>
        {
            {
                "RoadDataModel.Common.Constants",
                new Dictionary<string, string>
                    {
                            {"_DefaultLineWidth", "_DefaultLineWidth"}
                    }
            },
            {
                "RoadDataModel.Common.GeomUtility",
                new Dictionary<string, string>
                    {
                            {"Round", "Round"}
                    }
            },
            {
                "RoadDataModel.Common.Hermite",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Common.IMovementDefinition",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Common.LandXMLProject",
                new Dictionary<string, string>
                    {
                            {"get_MovementVector", "get_MovementVector"},
                            {"FindMovementVector", "FindMovementVector"},
                            {"IsInsidePolygon", "IsInsidePolygon"},
                            {"Rotate", "Rotate"},
                            {"FindCenterCoordinates", "FindCenterCoordinates"},
                            {"Validate", "Validate"},
                            {"ValidateRoadPart", "ValidateRoadPart"},
                            {"RotationPoint", "RotationPoint"},
                            {"m_assignCenterPointCoordinates", "m_assignCenterPointCoordinates"},
                            {"<LinearUnit>k__BackingField", "<LinearUnit>k__BackingField"},
                            {"<AreaUnit>k__BackingField", "<AreaUnit>k__BackingField"},
                            {"<VolumeUnit>k__BackingField", "<VolumeUnit>k__BackingField"},
                            {"<TemperatureUnit>k__BackingField", "<TemperatureUnit>k__BackingField"},
                            {"<PressureUnit>k__BackingField", "<PressureUnit>k__BackingField"},
                            {"<AnglularUnit>k__BackingField", "<AnglularUnit>k__BackingField"},
                            {"<DirectionUnit>k__BackingField", "<DirectionUnit>k__BackingField"},
                            {"<Roads>k__BackingField", "<Roads>k__BackingField"},
                            {"<Surfaces>k__BackingField", "<Surfaces>k__BackingField"},
                            {"<TrimDescriptions>k__BackingField", "<TrimDescriptions>k__BackingField"},
                            {"<Topography>k__BackingField", "<Topography>k__BackingField"},
                            {"<LoadTopography>k__BackingField", "<LoadTopography>k__BackingField"},
                            {"<LoadSelectedRoads>k__BackingField", "<LoadSelectedRoads>k__BackingField"},
                            {"<SelectedRoadParts>k__BackingField", "<SelectedRoadParts>k__BackingField"},
                            {"<SelectedAlignmentParts>k__BackingField", "<SelectedAlignmentParts>k__BackingField"},
                            {"<MovementInformation>k__BackingField", "<MovementInformation>k__BackingField"},
                            {"<ProjectName>k__BackingField", "<ProjectName>k__BackingField"},
                            {"<ZRotation>k__BackingField", "<ZRotation>k__BackingField"},
                            {"<ProjectFilePath>k__BackingField", "<ProjectFilePath>k__BackingField"},
                            {"<Source>k__BackingField", "<Source>k__BackingField"},
                            {"<ActionType>k__BackingField", "<ActionType>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Common.LandXMLProject/ActionTypes",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Common.LandXMLProject/Sources",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Common.LandXMLProject/Units",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Common.LandXMLProjectComparer",
                new Dictionary<string, string>
                    {
                            {"GetCivilIds", "GetCivilIds"},
                            {"GetLandXMLIds", "GetLandXMLIds"},
                            {"CompareLandXML", "CompareLandXML"},
                            {"CompareCivil", "CompareCivil"}
                    }
            },
            {
                "RoadDataModel.Common.LandXMLProjectComparer/ProjectDescription",
                new Dictionary<string, string>
                    {
                            {"Validate", "Validate"},
                            {"RoadIndex", "RoadIndex"},
                            {"AlignmentIndex", "AlignmentIndex"},
                            {"VerticalProfileIndex", "VerticalProfileIndex"},
                            {"VerticalProfileGruupIndex", "VerticalProfileGruupIndex"},
                            {"TopologyProfileIndex", "TopologyProfileIndex"},
                            {"TopologyProfileGroupIndex", "TopologyProfileGroupIndex"}
                    }
            },
            {
                "RoadDataModel.Common.MessageParam",
                new Dictionary<string, string>
                    {
                            {"m_value", "m_value"},
                            {"m_paramType", "m_paramType"}
                    }
            },
            {
                "RoadDataModel.Common.MessageParam/ParamType",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Common.MovementCrossection",
                new Dictionary<string, string>
                    {
                            {"_displayName", "_displayName"},
                            {"_cs", "_cs"}
                    }
            },
            {
                "RoadDataModel.Common.MovementGeomCenter",
                new Dictionary<string, string>
                    {
                            {"FindVector", "FindVector"},
                            {"Find3DVector", "Find3DVector"},
                            {"_result", "_result"}
                    }
            },
            {
                "RoadDataModel.Common.MovementGeomCenter/MovementGeom",
                new Dictionary<string, string>
                    {
                            {"Alignment", "Alignment"},
                            {"AlignmentPart", "AlignmentPart"},
                            {"Roads", "Roads"},
                            {"Display", "Display"}
                    }
            },
            {
                "RoadDataModel.Common.MovementOtherProject",
                new Dictionary<string, string>
                    {
                            {"_otherProjectCenterPoint", "_otherProjectCenterPoint"},
                            {"_displayName", "_displayName"}
                    }
            },
            {
                "RoadDataModel.Common.MovementTopoCenter",
                new Dictionary<string, string>
                    {
                            {"_result", "_result"},
                            {"_surfaceName", "_surfaceName"}
                    }
            },
            {
                "RoadDataModel.Common.SpaceXYZ",
                new Dictionary<string, string>
                    {
                            {"<Name>k__BackingField", "<Name>k__BackingField"},
                            {"<Code>k__BackingField", "<Code>k__BackingField"},
                            {"<Id>k__BackingField", "<Id>k__BackingField"},
                            {"<Length>k__BackingField", "<Length>k__BackingField"},
                            {"<HorizontalSegment>k__BackingField", "<HorizontalSegment>k__BackingField"},
                            {"<VerticalSegment>k__BackingField", "<VerticalSegment>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Common.SpaceXYZ/PointCodeEnum",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Common.TemporaryXYZ",
                new Dictionary<string, string>
                    {
                            {"<X>k__BackingField", "<X>k__BackingField"},
                            {"<Y>k__BackingField", "<Y>k__BackingField"},
                            {"<Z>k__BackingField", "<Z>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Common.UserMessage",
                new Dictionary<string, string>
                    {
                            {"m_message", "m_message"},
                            {"m_parameters", "m_parameters"}
                    }
            },
            {
                "RoadDataModel.Containers.Curves.CurveConverter",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomCurve",
                new Dictionary<string, string>
                    {
                            {"<DirStart>k__BackingField", "<DirStart>k__BackingField"},
                            {"<DirEnd>k__BackingField", "<DirEnd>k__BackingField"},
                            {"<PI>k__BackingField", "<PI>k__BackingField"},
                            {"<Center>k__BackingField", "<Center>k__BackingField"},
                            {"<Rot>k__BackingField", "<Rot>k__BackingField"},
                            {"<Chord>k__BackingField", "<Chord>k__BackingField"},
                            {"<CrvType>k__BackingField", "<CrvType>k__BackingField"},
                            {"<Delta>k__BackingField", "<Delta>k__BackingField"},
                            {"<External>k__BackingField", "<External>k__BackingField"},
                            {"<MidOrd>k__BackingField", "<MidOrd>k__BackingField"},
                            {"<Radius>k__BackingField", "<Radius>k__BackingField"},
                            {"<Tangent>k__BackingField", "<Tangent>k__BackingField"},
                            {"<Direction>k__BackingField", "<Direction>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomCurve/CurveDirection",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomCurve/CurveTypeEnum",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomLine",
                new Dictionary<string, string>
                    {
                            {"<Dir>k__BackingField", "<Dir>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Curves.Common.IElement",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Common.IModifyable",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.CoordGeom",
                new Dictionary<string, string>
                    {
                            {"m_startLength", "m_startLength"},
                            {"m_endLength", "m_endLength"},
                            {"m_startPoint", "m_startPoint"},
                            {"m_endPoint", "m_endPoint"},
                            {"m_length", "m_length"}
                    }
            },
            {
                "RoadDataModel.Curves.Horizontal.Clothoid",
                new Dictionary<string, string>
                    {
                            {"TransfXYtoNE", "TransfXYtoNE"},
                            {"TransformationXYtoNE", "TransformationXYtoNE"}
                    }
            },
            {
                "RoadDataModel.Curves.Horizontal.CommonSpiral",
                new Dictionary<string, string>
                    {
                            {"<RadiusEnd>k__BackingField", "<RadiusEnd>k__BackingField"},
                            {"<RadiusStart>k__BackingField", "<RadiusStart>k__BackingField"},
                            {"<Rot>k__BackingField", "<Rot>k__BackingField"},
                            {"<SpiralType>k__BackingField", "<SpiralType>k__BackingField"},
                            {"<Theta>k__BackingField", "<Theta>k__BackingField"},
                            {"<TotalY>k__BackingField", "<TotalY>k__BackingField"},
                            {"<TotalX>k__BackingField", "<TotalX>k__BackingField"},
                            {"<TanLong>k__BackingField", "<TanLong>k__BackingField"},
                            {"<TanShort>k__BackingField", "<TanShort>k__BackingField"},
                            {"<PI>k__BackingField", "<PI>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Curves.Horizontal.CommonSpiral/SpiralTypeEnum",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Horizontal.HorizontalArc",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Horizontal.HorizontalLine",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Horizontal.IHorizontalElement",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Vertical.IVerticalElement",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalArc",
                new Dictionary<string, string>
                    {
                            {"GetVerticalArcTangentinPoint", "GetVerticalArcTangentinPoint"},
                            {"<PVI>k__BackingField", "<PVI>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalLine",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalParabola",
                new Dictionary<string, string>
                    {
                            {"get_centerPVIPoint", "get_centerPVIPoint"},
                            {"set_centerPVIPoint", "set_centerPVIPoint"},
                            {"get_lastPVIPoint", "get_lastPVIPoint"},
                            {"set_lastPVIPoint", "set_lastPVIPoint"},
                            {"get_nextPVIPoint", "get_nextPVIPoint"},
                            {"set_nextPVIPoint", "set_nextPVIPoint"},
                            {"CalculateParametersParabolic", "CalculateParametersParabolic"},
                            {"Recalculate", "Recalculate"},
                            {"ParabolicDescription", "ParabolicDescription"},
                            {"<centerPVIPoint>k__BackingField", "<centerPVIPoint>k__BackingField"},
                            {"<lastPVIPoint>k__BackingField", "<lastPVIPoint>k__BackingField"},
                            {"<nextPVIPoint>k__BackingField", "<nextPVIPoint>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalParabola/ParabolicDescriptor",
                new Dictionary<string, string>
                    {
                            {"a", "a"},
                            {"p", "p"},
                            {"q", "q"},
                            {"S1", "S1"},
                            {"S2", "S2"}
                    }
            },
            {
                "RoadDataModel.Exceptions.DBridgeException",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Exceptions.LandXMLOperationException",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Exceptions.RoadOperationException",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.LandXMLParser",
                new Dictionary<string, string>
                    {
                            {"get_GetExtension", "get_GetExtension"},
                            {"ParseRoads", "ParseRoads"},
                            {"ParseAlignment", "ParseAlignment"},
                            {"ParseCoordGeoms", "ParseCoordGeoms"},
                            {"ParseLine", "ParseLine"},
                            {"ParseSpiral", "ParseSpiral"},
                            {"ParseCurve", "ParseCurve"},
                            {"ParseXYZPoint", "ParseXYZPoint"},
                            {"ParseCrossectionPoint", "ParseCrossectionPoint"},
                            {"ParseCrossSection", "ParseCrossSection"},
                            {"FindETWLine", "FindETWLine"},
                            {"ParseProfSurf", "ParseProfSurf"},
                            {"ParseProfAlign", "ParseProfAlign"},
                            {"ParseDouble", "ParseDouble"},
                            {"InternalParseDouble", "InternalParseDouble"},
                            {"ParseTopoPoint", "ParseTopoPoint"},
                            {"SetOffsetX", "SetOffsetX"},
                            {"SetOffsetY", "SetOffsetY"},
                            {"SetOffsetZ", "SetOffsetZ"},
                            {"ParseInt", "ParseInt"},
                            {"ParseIntTable", "ParseIntTable"},
                            {"ParseSurfaces", "ParseSurfaces"},
                            {"ParseSurface", "ParseSurface"},
                            {"ParsePoints", "ParsePoints"},
                            {"ParseFaces", "ParseFaces"},
                            {"FindPoitWithId", "FindPoitWithId"},
                            {"GetAttributeValueSilent", "GetAttributeValueSilent"},
                            {"GetAttributeValue", "GetAttributeValue"},
                            {"ConvertPointToBaseUnit", "ConvertPointToBaseUnit"},
                            {"ConvertLengthToBaseUnit", "ConvertLengthToBaseUnit"},
                            {"ConvertMmToBase", "ConvertMmToBase"},
                            {"ConvertCmToBase", "ConvertCmToBase"},
                            {"ConvertKmToBase", "ConvertKmToBase"},
                            {"ConvertInchToBase", "ConvertInchToBase"},
                            {"ConvertFtToBase", "ConvertFtToBase"},
                            {"ConvertUSSurveyFtToBase", "ConvertUSSurveyFtToBase"},
                            {"ConvertMileToBase", "ConvertMileToBase"},
                            {"ConvertDecimeterToBase", "ConvertDecimeterToBase"},
                            {"ConvertYardToBase", "ConvertYardToBase"},
                            {"m_nsManager", "m_nsManager"},
                            {"nfi", "nfi"},
                            {"OffsetXVal", "OffsetXVal"},
                            {"OffsetYVal", "OffsetYVal"},
                            {"OffsetZVal", "OffsetZVal"},
                            {"unitsHelper", "unitsHelper"},
                            {"_extension", "_extension"},
                            {"CrossSectionCode", "CrossSectionCode"},
                            {"ID", "ID"}
                    }
            },
            {
                "RoadDataModel.LandXMLParser/LandXMLUnitsHepler",
                new Dictionary<string, string>
                    {
                            {"get_LinearUnit", "get_LinearUnit"},
                            {"get_AngularUnit", "get_AngularUnit"},
                            {"get_DiameterUnit", "get_DiameterUnit"},
                            {"SetLengthUnitType", "SetLengthUnitType"},
                            {"linearUnit", "linearUnit"},
                            {"angularUnit", "angularUnit"},
                            {"diameterUnit", "diameterUnit"}
                    }
            },
            {
                "RoadDataModel.OffsetHelper",
                new Dictionary<string, string>
                    {
                            {"Offset", "Offset"}
                    }
            },
            {
                "RoadDataModel.OffsetHelper/OffsetType",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Resources.Strings.Texts",
                new Dictionary<string, string>
                    {
                            {"resourceMan", "resourceMan"},
                            {"resourceCulture", "resourceCulture"}
                    }
            },
            {
                "RoadDataModel.Road.Alignment",
                new Dictionary<string, string>
                    {
                            {"FindProfile", "FindProfile"},
                            {"TrimHorizontalLines", "TrimHorizontalLines"},
                            {"AdjustHorizontalProfile", "AdjustHorizontalProfile"},
                            {"m_Name", "m_Name"},
                            {"m_Description", "m_Description"},
                            {"parentRoad", "parentRoad"},
                            {"m_VerticalProfile", "m_VerticalProfile"},
                            {"m_VerticalProjectionPure", "m_VerticalProjectionPure"},
                            {"m_DefaultSelectionStart", "m_DefaultSelectionStart"},
                            {"m_DefaultSelectionEnd", "m_DefaultSelectionEnd"},
                            {"m_globalOffsetVector", "m_globalOffsetVector"}
                    }
            },
            {
                "RoadDataModel.Road.AlignmentPart",
                new Dictionary<string, string>
                    {
                            {"SetVerticalProfile", "SetVerticalProfile"},
                            {"MeasureProfile", "MeasureProfile"},
                            {"ParseCrossectionLine", "ParseCrossectionLine"},
                            {"AdjustVerticalProfile", "AdjustVerticalProfile"},
                            {"ExtendAlignmentProfile", "ExtendAlignmentProfile"},
                            {"TrimAlignmentProfile", "TrimAlignmentProfile"},
                            {"ExtendVerticalProfile", "ExtendVerticalProfile"},
                            {"TrimVerticalProfile", "TrimVerticalProfile"},
                            {"AdjustCrossections", "AdjustCrossections"},
                            {"m_massObjectName", "m_massObjectName"},
                            {"m_parentAlignment", "m_parentAlignment"},
                            {"m_name", "m_name"},
                            {"m_verticalProfile", "m_verticalProfile"},
                            {"m_topologyProfile", "m_topologyProfile"},
                            {"m_crossSections", "m_crossSections"},
                            {"m_endLength", "m_endLength"},
                            {"m_verticalGroupIndex", "m_verticalGroupIndex"},
                            {"m_verticalProfileIndex", "m_verticalProfileIndex"},
                            {"m_topologyGroupIndex", "m_topologyGroupIndex"},
                            {"m_topologyProfileIndex", "m_topologyProfileIndex"},
                            {"m_alignmentOtherThanVerticalProfile", "m_alignmentOtherThanVerticalProfile"},
                            {"m_alignmentOtherThanTopologyProfile", "m_alignmentOtherThanTopologyProfile"},
                            {"m_modified", "m_modified"},
                            {"m_isHorizontal", "m_isHorizontal"}
                    }
            },
            {
                "RoadDataModel.Road.BaseAlignment",
                new Dictionary<string, string>
                    {
                            {"m_guid", "m_guid"},
                            {"<LinearUnit>k__BackingField", "<LinearUnit>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Road.CrossSection",
                new Dictionary<string, string>
                    {
                            {"FindLeftAndRightPoint", "FindLeftAndRightPoint"},
                            {"NotifyPropertyChanged", "NotifyPropertyChanged"},
                            {"m_csType", "m_csType"},
                            {"m_isInCenter", "m_isInCenter"},
                            {"m_rightOffset", "m_rightOffset"},
                            {"m_leftOffset", "m_leftOffset"},
                            {"m_rightSlope", "m_rightSlope"},
                            {"m_leftSlope", "m_leftSlope"},
                            {"m_pglOffset", "m_pglOffset"},
                            {"m_centerPoint", "m_centerPoint"},
                            {"m_leftPoint", "m_leftPoint"},
                            {"m_rightPoint", "m_rightPoint"},
                            {"m_bottomPoint", "m_bottomPoint"},
                            {"m_transformationVector", "m_transformationVector"},
                            {"m_rotationAngleRad", "m_rotationAngleRad"},
                            {"m_parentAlignment", "m_parentAlignment"},
                            {"m_parentAlignmentPart", "m_parentAlignmentPart"},
                            {"PropertyChanged", "PropertyChanged"},
                            {"<Sta>k__BackingField", "<Sta>k__BackingField"},
                            {"<StaName>k__BackingField", "<StaName>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Road.CrossSection/CSType",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Road.CrossSectionCollection",
                new Dictionary<string, string>
                    {
                            {"SortByStaAndName", "SortByStaAndName"},
                            {"m_IsSorted", "m_IsSorted"}
                    }
            },
            {
                "RoadDataModel.Road.CrossSectionHelper",
                new Dictionary<string, string>
                    {
                            {"angleDirectionLine", "angleDirectionLine"},
                            {"rotatePoint3D", "rotatePoint3D"},
                            {"rotationZYZMatrix", "rotationZYZMatrix"},
                            {"rotationYZMatrix", "rotationYZMatrix"},
                            {"rotationZYXMatrix", "rotationZYXMatrix"},
                            {"rotationXYZMatrix", "rotationXYZMatrix"},
                            {"rotationZYZMatrixDouble", "rotationZYZMatrixDouble"},
                            {"rotateSpaceXYZ", "rotateSpaceXYZ"},
                            {"Flip", "Flip"}
                    }
            },
            {
                "RoadDataModel.Road.CrossSectionPnt",
                new Dictionary<string, string>
                    {
                            {"_csType", "_csType"},
                            {"_offset", "_offset"},
                            {"_slope", "_slope"}
                    }
            },
            {
                "RoadDataModel.Road.CrossSectionPnt/Types",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Road.CrossSectionPntCollection",
                new Dictionary<string, string>
                    {
                            {"Find", "Find"},
                            {"points", "points"},
                            {"leftDefinition", "leftDefinition"},
                            {"rightDefinition", "rightDefinition"}
                    }
            },
            {
                "RoadDataModel.Road.Point3Df",
                new Dictionary<string, string>
                    {
                            {"<X>k__BackingField", "<X>k__BackingField"},
                            {"<Y>k__BackingField", "<Y>k__BackingField"},
                            {"<Z>k__BackingField", "<Z>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Road.ProfAlign",
                new Dictionary<string, string>
                    {
                            {"ConvertPVItoCordGeom", "ConvertPVItoCordGeom"},
                            {"m_civilGuid", "m_civilGuid"},
                            {"mVerticalProjection", "mVerticalProjection"},
                            {"<Name>k__BackingField", "<Name>k__BackingField"},
                            {"<PVIPoits>k__BackingField", "<PVIPoits>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Road.PVI",
                new Dictionary<string, string>
                    {
                            {"<PviPoint>k__BackingField", "<PviPoint>k__BackingField"},
                            {"<Length>k__BackingField", "<Length>k__BackingField"},
                            {"<Radius>k__BackingField", "<Radius>k__BackingField"},
                            {"<Type>k__BackingField", "<Type>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Road.PVI/PVIType",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Road.RoadDefinition",
                new Dictionary<string, string>
                    {
                            {"<CgPoints>k__BackingField", "<CgPoints>k__BackingField"},
                            {"<Alignments>k__BackingField", "<Alignments>k__BackingField"},
                            {"<Name>k__BackingField", "<Name>k__BackingField"},
                            {"<ParentProject>k__BackingField", "<ParentProject>k__BackingField"},
                            {"<ObjectGuid>k__BackingField", "<ObjectGuid>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Road.RoadPart",
                new Dictionary<string, string>
                    {
                            {"CorrectCrossectionValues", "CorrectCrossectionValues"},
                            {"GetCrossSectionsByStep", "GetCrossSectionsByStep"},
                            {"GetLeftPoint", "GetLeftPoint"},
                            {"GetRightPoint", "GetRightPoint"},
                            {"GetCrossSectionForPoint", "GetCrossSectionForPoint"},
                            {"GetCrossSection1", "GetCrossSection1"},
                            {"GetMovedByPGLCenterPoint", "GetMovedByPGLCenterPoint"},
                            {"GetCrossSection3", "GetCrossSection3"},
                            {"get_CrossSections3", "get_CrossSections3"},
                            {"TryGetCrossSection3", "TryGetCrossSection3"},
                            {"get_SkewedCrossSections3", "get_SkewedCrossSections3"},
                            {"Clone", "Clone"},
                            {"<GetCrossSection1>b__0", "<GetCrossSection1>b__0"},
                            {"m_alignmentPart", "m_alignmentPart"},
                            {"m_FullCrossSections", "m_FullCrossSections"},
                            {"m_projectCenterPoint", "m_projectCenterPoint"},
                            {"roadElementId", "roadElementId"},
                            {"crossectionsDictionary", "crossectionsDictionary"},
                            {"_CrossSections3", "_CrossSections3"},
                            {"_SkewedCrossSections3", "_SkewedCrossSections3"}
                    }
            },
            {
                "RoadDataModel.Road.RoadPart/Descriptor",
                new Dictionary<string, string>
                    {
                            {"get_Length", "get_Length"},
                            {"get_AngleRad", "get_AngleRad"},
                            {"MyEquals", "MyEquals"},
                            {"length", "length"},
                            {"angleRad", "angleRad"}
                    }
            },
            {
                "RoadDataModel.Road.TrimDescriptor",
                new Dictionary<string, string>
                    {
                            {"m_roadId", "m_roadId"},
                            {"m_alignmentId", "m_alignmentId"},
                            {"m_startLength", "m_startLength"},
                            {"m_endLength", "m_endLength"},
                            {"m_alignmentPart", "m_alignmentPart"},
                            {"m_override", "m_override"},
                            {"m_isHorizontal", "m_isHorizontal"}
                    }
            },
            {
                "RoadDataModel.Road.VerticalProfile",
                new Dictionary<string, string>
                    {
                            {"m_guid", "m_guid"},
                            {"<Name>k__BackingField", "<Name>k__BackingField"},
                            {"<Surfaces>k__BackingField", "<Surfaces>k__BackingField"},
                            {"<ProfileAlignments>k__BackingField", "<ProfileAlignments>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Topography.Face",
                new Dictionary<string, string>
                    {
                            {"<FaceNumber>k__BackingField", "<FaceNumber>k__BackingField"},
                            {"<EdgePoints>k__BackingField", "<EdgePoints>k__BackingField"},
                            {"<Neighbours>k__BackingField", "<Neighbours>k__BackingField"},
                            {"<IsInvisible>k__BackingField", "<IsInvisible>k__BackingField"},
                            {"<BreakLines>k__BackingField", "<BreakLines>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Topography.FacesCollection",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Topography.PointsCollection",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Topography.ProfSurf",
                new Dictionary<string, string>
                    {
                            {"<Name>k__BackingField", "<Name>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Topography.Surface",
                new Dictionary<string, string>
                    {
                            {"<Points>k__BackingField", "<Points>k__BackingField"},
                            {"<Faces>k__BackingField", "<Faces>k__BackingField"},
                            {"<Name>k__BackingField", "<Name>k__BackingField"},
                            {"<ElevationMax>k__BackingField", "<ElevationMax>k__BackingField"},
                            {"<ElevationMin>k__BackingField", "<ElevationMin>k__BackingField"},
                            {"<Area2D>k__BackingField", "<Area2D>k__BackingField"},
                            {"<Area3D>k__BackingField", "<Area3D>k__BackingField"},
                            {"<SurfaceType>k__BackingField", "<SurfaceType>k__BackingField"},
                            {"<ObjectGuid>k__BackingField", "<ObjectGuid>k__BackingField"}
                    }
            },
            {
                "RoadDataModel.Topography.Surface/SurfaceTypeEnum",
                new Dictionary<string, string>
                    {
                    }
            },
            {
                "RoadDataModel.Topography.TopographyDefinition",
                new Dictionary<string, string>
                    {
                            {"m_surfaceId", "m_surfaceId"},
                            {"m_trimTopography", "m_trimTopography"},
                            {"m_topographyMaterialId", "m_topographyMaterialId"},
                            {"m_topographyLeftBottomPoint", "m_topographyLeftBottomPoint"},
                            {"m_topographyRightTopPoint", "m_topographyRightTopPoint"},
                            {"m_topographyRotationAngle", "m_topographyRotationAngle"},
                            {"m_terrainId", "m_terrainId"}
                    }
            },
            {
                "RoadDataModel.Topography.TopographyPoint",
                new Dictionary<string, string>
                    {
                    }
            }
        };
        /// <summary>
        /// Every key maps to itself, including the nested types, which here use their current inner
        /// names (ProjectDescription, MovementGeom, ParabolicDescriptor, LandXMLUnitsHepler,
        /// Descriptor). This differs from the handful of keys with a different inner name in
        /// dbridgeroaddatamodelQ3types. The field is private and no property exposes it.
        /// </summary>
        static Dictionary<string, string> dbridgeroaddatamodel2013Q1types = new Dictionary<string, string>
        {
            {
                "RoadDataModel.Common.Constants",
                "RoadDataModel.Common.Constants"
            },
            {
                "RoadDataModel.Common.GeomUtility",
                "RoadDataModel.Common.GeomUtility"
            },
            {
                "RoadDataModel.Common.Hermite",
                "RoadDataModel.Common.Hermite"
            },
            {
                "RoadDataModel.Common.IMovementDefinition",
                "RoadDataModel.Common.IMovementDefinition"
            },
            {
                "RoadDataModel.Common.LandXMLProject",
                "RoadDataModel.Common.LandXMLProject"
            },
            {
                "RoadDataModel.Common.LandXMLProject/ActionTypes",
                "RoadDataModel.Common.LandXMLProject/ActionTypes"
            },
            {
                "RoadDataModel.Common.LandXMLProject/Sources",
                "RoadDataModel.Common.LandXMLProject/Sources"
            },
            {
                "RoadDataModel.Common.LandXMLProject/Units",
                "RoadDataModel.Common.LandXMLProject/Units"
            },
            {
                "RoadDataModel.Common.LandXMLProjectComparer",
                "RoadDataModel.Common.LandXMLProjectComparer"
            },
            {
                "RoadDataModel.Common.LandXMLProjectComparer/ProjectDescription",
                "RoadDataModel.Common.LandXMLProjectComparer/ProjectDescription"
            },
            {
                "RoadDataModel.Common.MessageParam",
                "RoadDataModel.Common.MessageParam"
            },
            {
                "RoadDataModel.Common.MessageParam/ParamType",
                "RoadDataModel.Common.MessageParam/ParamType"
            },
            {
                "RoadDataModel.Common.MovementCrossection",
                "RoadDataModel.Common.MovementCrossection"
            },
            {
                "RoadDataModel.Common.MovementGeomCenter",
                "RoadDataModel.Common.MovementGeomCenter"
            },
            {
                "RoadDataModel.Common.MovementGeomCenter/MovementGeom",
                "RoadDataModel.Common.MovementGeomCenter/MovementGeom"
            },
            {
                "RoadDataModel.Common.MovementOtherProject",
                "RoadDataModel.Common.MovementOtherProject"
            },
            {
                "RoadDataModel.Common.MovementTopoCenter",
                "RoadDataModel.Common.MovementTopoCenter"
            },
            {
                "RoadDataModel.Common.SpaceXYZ",
                "RoadDataModel.Common.SpaceXYZ"
            },
            {
                "RoadDataModel.Common.SpaceXYZ/PointCodeEnum",
                "RoadDataModel.Common.SpaceXYZ/PointCodeEnum"
            },
            {
                "RoadDataModel.Common.TemporaryXYZ",
                "RoadDataModel.Common.TemporaryXYZ"
            },
            {
                "RoadDataModel.Common.UserMessage",
                "RoadDataModel.Common.UserMessage"
            },
            {
                "RoadDataModel.Containers.Curves.CurveConverter",
                "RoadDataModel.Containers.Curves.CurveConverter"
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomCurve",
                "RoadDataModel.Curves.Common.CoordGeomCurve"
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomCurve/CurveDirection",
                "RoadDataModel.Curves.Common.CoordGeomCurve/CurveDirection"
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomCurve/CurveTypeEnum",
                "RoadDataModel.Curves.Common.CoordGeomCurve/CurveTypeEnum"
            },
            {
                "RoadDataModel.Curves.Common.CoordGeomLine",
                "RoadDataModel.Curves.Common.CoordGeomLine"
            },
            {
                "RoadDataModel.Curves.Common.IElement",
                "RoadDataModel.Curves.Common.IElement"
            },
            {
                "RoadDataModel.Curves.Common.IModifyable",
                "RoadDataModel.Curves.Common.IModifyable"
            },
            {
                "RoadDataModel.Curves.CoordGeom",
                "RoadDataModel.Curves.CoordGeom"
            },
            {
                "RoadDataModel.Curves.Horizontal.Clothoid",
                "RoadDataModel.Curves.Horizontal.Clothoid"
            },
            {
                "RoadDataModel.Curves.Horizontal.CommonSpiral",
                "RoadDataModel.Curves.Horizontal.CommonSpiral"
            },
            {
                "RoadDataModel.Curves.Horizontal.CommonSpiral/SpiralTypeEnum",
                "RoadDataModel.Curves.Horizontal.CommonSpiral/SpiralTypeEnum"
            },
            {
                "RoadDataModel.Curves.Horizontal.HorizontalArc",
                "RoadDataModel.Curves.Horizontal.HorizontalArc"
            },
            {
                "RoadDataModel.Curves.Horizontal.HorizontalLine",
                "RoadDataModel.Curves.Horizontal.HorizontalLine"
            },
            {
                "RoadDataModel.Curves.Horizontal.IHorizontalElement",
                "RoadDataModel.Curves.Horizontal.IHorizontalElement"
            },
            {
                "RoadDataModel.Curves.Vertical.IVerticalElement",
                "RoadDataModel.Curves.Vertical.IVerticalElement"
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalArc",
                "RoadDataModel.Curves.Vertical.VerticalArc"
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalLine",
                "RoadDataModel.Curves.Vertical.VerticalLine"
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalParabola",
                "RoadDataModel.Curves.Vertical.VerticalParabola"
            },
            {
                "RoadDataModel.Curves.Vertical.VerticalParabola/ParabolicDescriptor",
                "RoadDataModel.Curves.Vertical.VerticalParabola/ParabolicDescriptor"
            },
            {
                "RoadDataModel.Exceptions.DBridgeException",
                "RoadDataModel.Exceptions.DBridgeException"
            },
            {
                "RoadDataModel.Exceptions.LandXMLOperationException",
                "RoadDataModel.Exceptions.LandXMLOperationException"
            },
            {
                "RoadDataModel.Exceptions.RoadOperationException",
                "RoadDataModel.Exceptions.RoadOperationException"
            },
            {
                "RoadDataModel.LandXMLParser",
                "RoadDataModel.LandXMLParser"
            },
            {
                "RoadDataModel.LandXMLParser/LandXMLUnitsHepler",
                "RoadDataModel.LandXMLParser/LandXMLUnitsHepler"
            },
            {
                "RoadDataModel.OffsetHelper",
                "RoadDataModel.OffsetHelper"
            },
            {
                "RoadDataModel.OffsetHelper/OffsetType",
                "RoadDataModel.OffsetHelper/OffsetType"
            },
            {
                "RoadDataModel.Resources.Strings.Texts",
                "RoadDataModel.Resources.Strings.Texts"
            },
            {
                "RoadDataModel.Road.Alignment",
                "RoadDataModel.Road.Alignment"
            },
            {
                "RoadDataModel.Road.AlignmentPart",
                "RoadDataModel.Road.AlignmentPart"
            },
            {
                "RoadDataModel.Road.BaseAlignment",
                "RoadDataModel.Road.BaseAlignment"
            },
            {
                "RoadDataModel.Road.CrossSection",
                "RoadDataModel.Road.CrossSection"
            },
            {
                "RoadDataModel.Road.CrossSection/CSType",
                "RoadDataModel.Road.CrossSection/CSType"
            },
            {
                "RoadDataModel.Road.CrossSectionCollection",
                "RoadDataModel.Road.CrossSectionCollection"
            },
            {
                "RoadDataModel.Road.CrossSectionHelper",
                "RoadDataModel.Road.CrossSectionHelper"
            },
            {
                "RoadDataModel.Road.CrossSectionPnt",
                "RoadDataModel.Road.CrossSectionPnt"
            },
            {
                "RoadDataModel.Road.CrossSectionPnt/Types",
                "RoadDataModel.Road.CrossSectionPnt/Types"
            },
            {
                "RoadDataModel.Road.CrossSectionPntCollection",
                "RoadDataModel.Road.CrossSectionPntCollection"
            },
            {
                "RoadDataModel.Road.Point3Df",
                "RoadDataModel.Road.Point3Df"
            },
            {
                "RoadDataModel.Road.ProfAlign",
                "RoadDataModel.Road.ProfAlign"
            },
            {
                "RoadDataModel.Road.PVI",
                "RoadDataModel.Road.PVI"
            },
            {
                "RoadDataModel.Road.PVI/PVIType",
                "RoadDataModel.Road.PVI/PVIType"
            },
            {
                "RoadDataModel.Road.RoadDefinition",
                "RoadDataModel.Road.RoadDefinition"
            },
            {
                "RoadDataModel.Road.RoadPart",
                "RoadDataModel.Road.RoadPart"
            },
            {
                "RoadDataModel.Road.RoadPart/Descriptor",
                "RoadDataModel.Road.RoadPart/Descriptor"
            },
            {
                "RoadDataModel.Road.TrimDescriptor",
                "RoadDataModel.Road.TrimDescriptor"
            },
            {
                "RoadDataModel.Road.VerticalProfile",
                "RoadDataModel.Road.VerticalProfile"
            },
            {
                "RoadDataModel.Topography.Face",
                "RoadDataModel.Topography.Face"
            },
            {
                "RoadDataModel.Topography.FacesCollection",
                "RoadDataModel.Topography.FacesCollection"
            },
            {
                "RoadDataModel.Topography.PointsCollection",
                "RoadDataModel.Topography.PointsCollection"
            },
            {
                "RoadDataModel.Topography.ProfSurf",
                "RoadDataModel.Topography.ProfSurf"
            },
            {
                "RoadDataModel.Topography.Surface",
                "RoadDataModel.Topography.Surface"
            },
            {
                "RoadDataModel.Topography.Surface/SurfaceTypeEnum",
                "RoadDataModel.Topography.Surface/SurfaceTypeEnum"
            },
            {
                "RoadDataModel.Topography.TopographyDefinition",
                "RoadDataModel.Topography.TopographyDefinition"
            },
            {
                "RoadDataModel.Topography.TopographyPoint",
                "RoadDataModel.Topography.TopographyPoint"
            }
        };
        /// <summary>
        /// Receives the assembly and type names exactly as stored in the stream and returns a Type
        /// from the executing assembly, or null. The two if blocks are independent but cannot both
        /// assign. The current-version test needs a version strictly above 1801, while the old
        /// names carry 1769 and 1801. A null typeName throws at the Replace call below, and a null
        /// assemblyName throws inside IsCurrentVersion, before either lookup runs.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Reflection writes nested types with '+', while the table keys use '/'. For example,
            // RoadDataModel.Road.PVI+PVIType becomes RoadDataModel.Road.PVI/PVIType. The original
            // typeName is left untouched because the current-version path below needs the '+'
            // form.
            string wantedTypeName = typeName.Replace("+", "/");
            // This is computed once, before any reshaping, and only a trailing "[]" counts.
            // RoadDataModel.Road.PVI[] is an array here, while a "[,]" rank does not match and
            // goes to the non-array lookup. A jagged "X[][]" matches, but after one "[]" is
            // removed, "X[]" is not a table key and yields null. Generic names end in "]]" and are
            // not treated as arrays.
            bool isArray = wantedTypeName.EndsWith("[]");

            // Stays null unless one of the two paths finds a type. Null is also the result when
            // GetType cannot find the name it is given.
            Type type = null;

            // Streams written by a build in the accepted version range already use the running
            // type names, so no translation table is consulted on this path.
            if (IsCurrentVersion(assemblyName))
            {
                // Uses the original typeName, with '+', because Assembly.GetType expects
                // reflection's nested-type form. The single-argument overload returns null instead
                // of throwing when the name is absent, so a type renamed or removed since the
                // stream was written gives null here. Array names such as RoadDataModel.Road.PVI[]
                // are resolved directly by this overload as well. The lookup searches only the
                // assembly containing this binder, so model types must live in that same assembly
                // to resolve.
                type = Assembly.GetExecutingAssembly().GetType(typeName);
            }

            // Ordinal whole-string equality against the two stored names. Only these exact display
            // names reach the translation table, so any other spelling of the same old assembly
            // falls through and yields null.
            if (assemblyName == AssemblyName_2012Q3_DBridgeRoadDataModel
                || assemblyName == AssemblyName_2012Q3_DBridgeRoadDataModel_ver1801
                )
            {
                // Only nested type names, which now contain '/', take this branch. Top-level names
                // go straight to the array check and the table lookup unchanged.
                if (wantedTypeName.Contains("/"))
                {
                    // An empty value means no rewrite. It changes only when the nested segment
                    // contains a dot, and the check that follows relies on that emptiness.
                    string withoutObfuscation = "";
                    // Index 0 is the declaring type's full name and index 1 is the first nested
                    // segment. Because the name contains '/', the split always yields at least two
                    // elements, so index 1 exists. Segments after a second '/', from deeper
                    // nesting, are not examined here. For example, RoadDataModel.Road.PVI/PVIType
                    // splits into RoadDataModel.Road.PVI and PVIType.
                    string[] splittedName = wantedTypeName.Split(char.Parse("/"));
                    // Only a nested segment that itself contains a dot is reshaped. PVIType has no
                    // dot, so RoadDataModel.Road.PVI/PVIType is left as it is and looked up
                    // directly.
                    if (splittedName[1].Contains("."))
                    {
                        // Since the segment contains a dot, this split has at least two pieces.
                        // Piece 1 is the text between the first and second dots. "A.B" gives A and
                        // B, and "A.B.C" gives A, B and C. Only B is used below, so A is always
                        // dropped, and anything after a second dot is dropped too.
                        string[] splittedNameObfuscation = splittedName[1].Split(char.Parse("."));
                        // Rebuilds the name as declaring type, '/', and the second dot piece. For
                        // example, RoadDataModel.Road.RoadPart/X.Descriptor becomes
                        // RoadDataModel.Road.RoadPart/Descriptor. A suffix sitting on that piece
                        // survives: Outer/A.B[] becomes Outer/B[]. A segment ending in a dot, like
                        // "A.", gives an empty piece, so the result is "Outer/", which matches no
                        // key and resolves to null.
                        withoutObfuscation = splittedName[0] + "/" + splittedNameObfuscation[1];
                    }

                    // When no dot was found, the holder is still empty and wantedTypeName keeps
                    // its '/' form, including any array suffix.
                    if (withoutObfuscation != "")
                    {
                        // From here on, the table lookup uses the reshaped name. The stored
                        // typeName is not changed.
                        wantedTypeName = withoutObfuscation;
                    }
                }
                // isArray reflects the name as it was before any reshaping, so the suffix removal
                // below assumes the reshaped name still ends in "[]".
                if (isArray)
                {
                    // Drops the last two characters to get the element type name that the table is
                    // keyed by. For example, RoadDataModel.Road.PVI[] becomes
                    // RoadDataModel.Road.PVI.
                    wantedTypeName = wantedTypeName.Remove(wantedTypeName.Length - 2);
                    // Checking ContainsKey first avoids the KeyNotFoundException the indexer would
                    // throw. An element type missing from the table leaves type null.
                    if (dbridgeroaddatamodelQ3types.ContainsKey(wantedTypeName))
                    {
                        // The mapped element name gets '+' back for reflection, and "[]" is
                        // appended. For example, the value RoadDataModel.Road.RoadPart/Descriptor
                        // is requested as RoadDataModel.Road.RoadPart+Descriptor[]. GetType still
                        // returns null if that name does not exist in the executing assembly.
                        type = Assembly.GetExecutingAssembly().GetType(dbridgeroaddatamodelQ3types[wantedTypeName].Replace("/", "+") + "[]");
                    }
                }
                else
                {
                    // Same lookup for non-array names. Because most entries map to themselves, a
                    // top-level name such as RoadDataModel.Road.PVI resolves to itself.
                    if (dbridgeroaddatamodelQ3types.ContainsKey(wantedTypeName))
                    {
                        // Converts '/' back to '+'. For example,
                        // RoadDataModel.Common.MessageParam/ParamType is requested as
                        // RoadDataModel.Common.MessageParam+ParamType.
                        type = Assembly.GetExecutingAssembly().GetType(dbridgeroaddatamodelQ3types[wantedTypeName].Replace("/", "+"));
                    }
                }
            }
            // Null is returned for names neither path handles, such as types from system
            // assemblies, versions outside the accepted range, or names missing from the table. A
            // formatter such as BinaryFormatter then falls back to its own type lookup.
            return type;
        }

        /// <summary>
        /// Returns true only for a name starting with the assembly prefix whose Version is strictly
        /// above the 1801 limit and no higher than the running assembly's version. For example,
        /// with a running version of 2012.0.0.2000, a stored 2012.0.0.1900 gives true. A stored
        /// 2012.0.0.1801 gives false because it equals the limit, and 2012.0.0.2100 gives false
        /// because it is newer than the running build.
        /// </summary>
        private bool IsCurrentVersion(string assemblyName)
        {
            // A cheap prefix test done before any parsing. Names of other assemblies return false
            // without building AssemblyName objects.
            if (assemblyName.StartsWith(AssemblyName_generic_DBridgeRoadDataModel))
            {
                // Parses the stored display name. If it has no Version part, Version is null, and
                // the comparison below treats null as not greater than the limit, so the method
                // returns false. A malformed display name makes the AssemblyName constructor throw
                // here.
                Version version = new System.Reflection.AssemblyName(assemblyName).Version;
                // The limit is reparsed from the stored string on every call, so it always follows
                // that field. It is exclusive: equality with it counts as old.
                Version versionLimit = new System.Reflection.AssemblyName(AssemblyName_2012Q3_DBridgeRoadDataModel_ver1801).Version;
                // The upper bound is the version of the assembly containing this binder, and it is
                // inclusive. A stream written by the same build therefore passes.
                Version currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // Version compares major, minor, build and revision in turn. Between 2012.0.0.1801
                // and 2012.0.0.1802, only the revision differs, so the second is greater. A
                // version parsed with fewer parts, such as 2012.0, has its missing components set
                // to -1 and so compares lower than 2012.0.0.1801.
                if (version > versionLimit && version <= currentVersion)
                {
                    // Sends BindToType to the direct Assembly.GetType lookup with the unmodified
                    // type name.
                    return true;
                }
            }
            // Reached for other assembly prefixes and for versions outside the range, including
            // the two old names' versions, 1769 and 1801. Those two names are then handled by the
            // table branch in BindToType.
            return false;
        }
    }
}
