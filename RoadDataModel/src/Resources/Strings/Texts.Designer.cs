namespace RoadDataModel.Resources.Strings
{
    ///Class to provide access to each language from its resource file.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Texts
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts()
        {
        }

        ///Returns the cached ResourceManager instance used by this class.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RoadDataModel.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        ///Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        ///Looks up a localized string similar to arc.
        public static string CU_ARC
        {
            get
            {
                return ResourceManager.GetString("CU_ARC", resourceCulture);
            }
        }

        ///Looks up a localized string similar to spiral.
        public static string CU_CLOTHOID
        {
            get
            {
                return ResourceManager.GetString("CU_CLOTHOID", resourceCulture);
            }
        }

        ///Looks up a localized string similar to line.
        public static string CU_LINE
        {
            get
            {
                return ResourceManager.GetString("CU_LINE", resourceCulture);
            }
        }

        ///Looks up a localized string similar to parabola.
        public static string CU_PARABOLA
        {
            get
            {
                return ResourceManager.GetString("CU_PARABOLA", resourceCulture);
            }
        }

        ///Looks up a localized string similar to unknown.
        public static string CU_UNKNOWN
        {
            get
            {
                return ResourceManager.GetString("CU_UNKNOWN", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Central alignment.
        public static string DEF_AlignmentName
        {
            get
            {
                return ResourceManager.GetString("DEF_AlignmentName", resourceCulture);
            }
        }

        ///Looks up a localized string similar to LandXML project.
        public static string DEF_ProjectName
        {
            get
            {
                return ResourceManager.GetString("DEF_ProjectName", resourceCulture);
            }
        }

        ///Looks up a localized string similar to LandXML road.
        public static string DEF_RoadName
        {
            get
            {
                return ResourceManager.GetString("DEF_RoadName", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Trim: alignment does not exist..
        public static string ER_ALIGN_NOT_EXIST
        {
            get
            {
                return ResourceManager.GetString("ER_ALIGN_NOT_EXIST", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Error in alignment format.
        public static string ER_AlignmnetParse
        {
            get
            {
                return ResourceManager.GetString("ER_AlignmnetParse", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Invalid coordinate geometry elements..
        public static string ER_CoordGeomsError
        {
            get
            {
                return ResourceManager.GetString("ER_CoordGeomsError", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Error loading cross section {0}, object already exists!.
        public static string ER_CROSSECTION_ALREADY_EXISTS
        {
            get
            {
                return ResourceManager.GetString("ER_CROSSECTION_ALREADY_EXISTS", resourceCulture);
            }
        }

        ///Looks up a localized string similar to No vertical profile description.
        public static string ER_NO_VERTICAL_PROF
        {
            get
            {
                return ResourceManager.GetString("ER_NO_VERTICAL_PROF", resourceCulture);
            }
        }

        ///Looks up a localized string similar to No coordinate geometry elements for horizontal alignment..
        public static string ER_NoCoordGeoms
        {
            get
            {
                return ResourceManager.GetString("ER_NoCoordGeoms", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Input LandXML project does not contain roads..
        public static string ER_NoRoads
        {
            get
            {
                return ResourceManager.GetString("ER_NoRoads", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Not supported LandXML file format..
        public static string ER_NotSupportedXMLFile
        {
            get
            {
                return ResourceManager.GetString("ER_NotSupportedXMLFile", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Alignment parts overlap at point {0};{1}.
        public static string ER_Overlap
        {
            get
            {
                return ResourceManager.GetString("ER_Overlap", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Part of aligment is longer (NEW ALIGNMENT THAN ORIGINAL).
        public static string ER_PartToLong
        {
            get
            {
                return ResourceManager.GetString("ER_PartToLong", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Trim: road does not exist..
        public static string ER_ROAD_NOT_EXIST
        {
            get
            {
                return ResourceManager.GetString("ER_ROAD_NOT_EXIST", resourceCulture);
            }
        }

        ///Looks up a localized string similar to StartLength and EndLength have same values (NEW ALIGNMENT length 0).
        public static string ER_StartAndEndEqual
        {
            get
            {
                return ResourceManager.GetString("ER_StartAndEndEqual", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Start length larger than end length (NEW ALIGNMENT)!.
        public static string ER_StartLargerThanEnd
        {
            get
            {
                return ResourceManager.GetString("ER_StartLargerThanEnd", resourceCulture);
            }
        }

        ///Looks up a localized string similar to No surfaces..
        public static string ER_Surfaces
        {
            get
            {
                return ResourceManager.GetString("ER_Surfaces", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Unable to find proper movement vector while forced horizontal road trimming.
        public static string ER_UNABLE_TO_FIND_MOVEMENT_VECTOR
        {
            get
            {
                return ResourceManager.GetString("ER_UNABLE_TO_FIND_MOVEMENT_VECTOR", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Error while parsing input {0} cross section file: {1}.
        public static string ER_UNABLE_TO_OPEN_CSFILE
        {
            get
            {
                return ResourceManager.GetString("ER_UNABLE_TO_OPEN_CSFILE", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Vertical profile not defined in trim scope.
        public static string ER_VERT_PROF_NOT_DEF_IN_SCOPE
        {
            get
            {
                return ResourceManager.GetString("ER_VERT_PROF_NOT_DEF_IN_SCOPE", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Vertical profile in road has error.
        public static string ER_VERTICAL_PROFILE
        {
            get
            {
                return ResourceManager.GetString("ER_VERTICAL_PROFILE", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Alignment geometry center.
        public static string GEOM_CENTER
        {
            get
            {
                return ResourceManager.GetString("GEOM_CENTER", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Surface center (elevation represent mean value).
        public static string SURFACE_CENTER
        {
            get
            {
                return ResourceManager.GetString("SURFACE_CENTER", resourceCulture);
            }
        }

        ///Looks up a localized string similar to roadCL.
        public static string TEMPLATE_ROAD_VERICAL_PROFILE
        {
            get
            {
                return ResourceManager.GetString("TEMPLATE_ROAD_VERICAL_PROFILE", resourceCulture);
            }
        }

        ///Looks up a localized string similar to terrainCL.
        public static string TEMPLATE_TERRAIN_VERICAL_PROFILE
        {
            get
            {
                return ResourceManager.GetString("TEMPLATE_TERRAIN_VERICAL_PROFILE", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Generated by IxneVik.
        public static string WA_ChainSurface
        {
            get
            {
                return ResourceManager.GetString("WA_ChainSurface", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: number of cross sections do not match for alignments (Horizontal and vertical are not trimmned together)!.
        public static string WA_CROSSECTION_NOT_MATCH
        {
            get
            {
                return ResourceManager.GetString("WA_CROSSECTION_NOT_MATCH", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Cross section list is empty.
        public static string WA_CROSSECTIONS
        {
            get
            {
                return ResourceManager.GetString("WA_CROSSECTIONS", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: last sections is older than alignment length (Horizontal and vertical are not trimmned together)!.
        public static string WA_CS_END_ADDED
        {
            get
            {
                return ResourceManager.GetString("WA_CS_END_ADDED", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: first sections is older than alignment length (Horizontal and vertical are not trimmned together)!.
        public static string WA_CS_START_ADDED
        {
            get
            {
                return ResourceManager.GetString("WA_CS_START_ADDED", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: first sections is older than alignment length and last sections is older than alignment length(Horizontal and vertical are not trimmned together)!.
        public static string WA_CS_START_END_ADDED
        {
            get
            {
                return ResourceManager.GetString("WA_CS_START_END_ADDED", resourceCulture);
            }
        }

        ///Looks up a localized string similar to New alignment is shorter then original.
        public static string WA_NEW_ALIGNMENT_SHORTER
        {
            get
            {
                return ResourceManager.GetString("WA_NEW_ALIGNMENT_SHORTER", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: missing attribute {0}; default value {1};.
        public static string WA_NoAttribute
        {
            get
            {
                return ResourceManager.GetString("WA_NoAttribute", resourceCulture);
            }
        }

        ///Looks up a localized string similar to There are no cross sections in road object. No link non created!.
        public static string WA_Nocs
        {
            get
            {
                return ResourceManager.GetString("WA_Nocs", resourceCulture);
            }
        }

        ///Looks up a localized string similar to No profile in road object..
        public static string WA_Noprofiles
        {
            get
            {
                return ResourceManager.GetString("WA_Noprofiles", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: no units specified in nlm file, coordinate sistem or vs file (defult units value m).
        public static string WA_NoUnits
        {
            get
            {
                return ResourceManager.GetString("WA_NoUnits", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: road has no alignments!.
        public static string WA_RoadWithoutAlignments
        {
            get
            {
                return ResourceManager.GetString("WA_RoadWithoutAlignments", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: small portion of road (surface or road length) was sufficient for proper horizontal road trimming. Selected portion trimmed to {0} meters.
        public static string WA_SELECTED_FRAGMENT_TRIMMED
        {
            get
            {
                return ResourceManager.GetString("WA_SELECTED_FRAGMENT_TRIMMED", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Warning: profile has no description. PROFILE generated in IxneVik!.
        public static string WA_TOPO_PROFILE
        {
            get
            {
                return ResourceManager.GetString("WA_TOPO_PROFILE", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Unable to parse attribute for cross sections; Default value = null.
        public static string WA_UNABLE_TO_PARSE_CS
        {
            get
            {
                return ResourceManager.GetString("WA_UNABLE_TO_PARSE_CS", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Missing attribute pgl (Example: LandXML/Project/Alignment/FeatureLine).
        public static string WA_UNABLE_TO_PARSE_CS_PGL
        {
            get
            {
                return ResourceManager.GetString("WA_UNABLE_TO_PARSE_CS_PGL", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Missing attribute s1 in cross section (Example: STN 120+00, S1=-44.5, W1=20, S2=22.3, W2=15).
        public static string WA_UNABLE_TO_PARSE_CS_S1
        {
            get
            {
                return ResourceManager.GetString("WA_UNABLE_TO_PARSE_CS_S1", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Missing attribute s2 in cross section (Example: STN 120+00, S1=-44.5, W1=20, S2=22.3, W2=15).
        public static string WA_UNABLE_TO_PARSE_CS_S2
        {
            get
            {
                return ResourceManager.GetString("WA_UNABLE_TO_PARSE_CS_S2", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Missing attribute sta in cross section (Example: STN 120+00, S1=-44.5, W1=20, S2=22.3, W2=15).
        public static string WA_UNABLE_TO_PARSE_CS_STA
        {
            get
            {
                return ResourceManager.GetString("WA_UNABLE_TO_PARSE_CS_STA", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Missing attribute w1 in cross section (Example: STN 120+00, S1=-44.5, W1=20, S2=22.3, W2=15).
        public static string WA_UNABLE_TO_PARSE_CS_W1
        {
            get
            {
                return ResourceManager.GetString("WA_UNABLE_TO_PARSE_CS_W1", resourceCulture);
            }
        }

        ///Looks up a localized string similar to Missing attribute w2 in cross section (Example: STN 120+00, S1=-44.5, W1=20, S2=22.3, W2=15).
        public static string WA_UNABLE_TO_PARSE_CS_W2
        {
            get
            {
                return ResourceManager.GetString("WA_UNABLE_TO_PARSE_CS_W2", resourceCulture);
            }
        }
    }
}
