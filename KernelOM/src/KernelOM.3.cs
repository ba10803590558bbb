/*
 * Declares managed views of COM interfaces and integer enumerations so that .NET code can drive an
 * external COM server. The ComImport interfaces have no implementation of their own: each call on
 * them is forwarded by the runtime's interop layer to the native object behind the reference, with
 * ints passed as-is, strings marshalled as BSTRs and object arguments or results as COM interface
 * pointers. The enumerations fix the integer codes used for seismic analysis options and result
 * settings. Most enums stand alone; the two site-envelope interfaces take their matching site
 * enums as arguments.
 */
namespace KernelOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Index-keyed get/set pair for frames. A frame read with GetFrame(i) can be changed and passed
    /// back through SetFrame with the same index. The Guid must equal the interface ID the server
    /// exposes, because casting a COM reference to this type makes the runtime query the object for
    /// that ID, and the cast fails if the object does not supply it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("38F942D5-12D0-452E-BA1B-0EB1FBA07C00")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotSWStruct3D {
        
        /// <summary>
        /// DispIdAttribute gives the dispatch identifier used when the member is reached by late
        /// binding. It has to match the server's type library, so these numbers cannot be
        /// renumbered freely. The returned frame arrives as an interface pointer that the runtime
        /// wraps for managed use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RobotSWStruct3DFrame GetFrame([System.Runtime.InteropServices.InAttribute()] int _frame_idx);
        
        /// <summary>
        /// The frame goes in as an interface pointer, and _frame_idx uses the same numbering as
        /// GetFrame.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFrame([System.Runtime.InteropServices.InAttribute()] int _frame_idx, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSWStruct3DFrame _frame);
    }
    
    /// <summary>
    /// Repeats the get/set-by-index pattern one level down: a frame's elements are addressed by
    /// _elem_idx. For a ComImport interface, declaration order sets the vtable slot each method is
    /// called through. Here SetElem comes before GetElem, and the members must stay in the order
    /// shown, because swapping them would route each call to the other method.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ECAF3D9A-9026-4B54-88E8-966F45B4519F")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotSWStruct3DFrame {
        
        /// <summary>
        /// The element is marshalled in as an interface pointer under the index it is stored at.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetElem([System.Runtime.InteropServices.InAttribute()] int _elem_idx, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSWStruct3DElement _elem);
        
        /// <summary>
        /// Reads back the element at the given index, using the numbering SetElem uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RobotSWStruct3DElement GetElem([System.Runtime.InteropServices.InAttribute()] int _elem_idx);
    }
    
    /// <summary>
    /// Purlin generation settings are keyed by _bar_num rather than by a frame or element index.
    /// SetPurlins and GetPurlins therefore pair up on the same bar number.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("783D451A-6F54-4603-8149-1BF22169EC2C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotSWStruct3DGenParams {
        
        /// <summary>
        /// Hands the server a purlin definition object for the given bar number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPurlins([System.Runtime.InteropServices.InAttribute()] int _bar_num, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSWStruct3DPurlinGenParams _purlins_def);
        
        /// <summary>
        /// Returns the purlin definition for the given bar number as a wrapped interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RobotSWStruct3DPurlinGenParams GetPurlins([System.Runtime.InteropServices.InAttribute()] int _bar_num);
    }
    
    /// <summary>
    /// Screen captures are addressed two ways: Get works by integer position, while Remove and Find
    /// take the capture name as a BSTR. A caller holding only a name goes through Find to get the
    /// int the server associates with it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("670E87F0-A9B4-46FA-B8F2-AFC22E83593A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotScreenCaptureMngr {
        
        /// <summary>
        /// Returns the capture name stored at position idx, converted from a BSTR to a managed
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Get([System.Runtime.InteropServices.InAttribute()] int idx);

        /// <summary>
        /// Removes a capture by name; unlike Get, it takes no index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sc_name);

        /// <summary>
        /// Looks up a capture by name and returns an int result from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Find([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sc_name);
    }
    
    /// <summary>
    /// A single section database offers two ways to fill it, Load by database name and LoadFromFile
    /// by file path, and both report an int result. GetAll returns the set of names it holds as one
    /// RobotNamesArray object.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5D0EA4B0-1218-4F08-ACA8-99E25A9AF14D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotSectionDatabase {
        
        /// <summary>
        /// Returns every name in one call, as an interface pointer to a names-array object rather
        /// than a managed array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RobotNamesArray GetAll();
        
        /// <summary>
        /// Loads by database name; compare LoadFromFile, which takes a file path instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string db_name);
        
        /// <summary>
        /// Same as Load, but the source is named by a file path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LoadFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string file_path);
    }
    
    /// <summary>
    /// An ordered list of section databases. Entries are added by name (Add) or by file path
    /// (AddFromFile), reordered with ChangeIndex, dropped with Remove, and opened with GetDatabase.
    /// Because ChangeIndex, Add and Remove act on list positions, an index read before such a call
    /// should be looked up again with Find afterwards rather than reused.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A3B2C78E-5859-4AA9-93B7-40B6745B52A3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotSectionDatabaseList {
        
        /// <summary>
        /// Returns the database name at position idx as a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Get([System.Runtime.InteropServices.InAttribute()] int idx);
        
        /// <summary>
        /// Maps a database name to an int, using the same name form that Add takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Find([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string db_name);
        
        /// <summary>
        /// Moves the entry at cur_idx to new_idx; both arguments are list positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeIndex([System.Runtime.InteropServices.InAttribute()] int cur_idx, [System.Runtime.InteropServices.InAttribute()] int new_idx);
        
        /// <summary>
        /// Adds a database by name and returns an int result from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string db_name);
        
        /// <summary>
        /// Same as Add, but the source is given as a file path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string file_path);
        
        /// <summary>
        /// Removes by position, whereas the screen-capture manager removes by name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.InAttribute()] int idx);
        
        /// <summary>
        /// Returns the database object at position idx as an interface pointer, which exposes
        /// GetAll, Load and LoadFromFile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RobotSectionDatabase GetDatabase([System.Runtime.InteropServices.InAttribute()] int idx);
    }

    /// <summary>
    /// Each enum declares int as its underlying type so its values travel across COM as plain
    /// 32-bit integers. An uninitialised field of any of these enums holds 0, which here is
    /// I_SADT_HORIZONTAL.
    /// </summary>
    public enum IRobotSeismicAnalysisDirectionType : int
    {
        I_SADT_HORIZONTAL = 0,
        I_SADT_VERTICAL = 1,
    }

    /// <summary>
    /// Two spectrum choices coded 0 and 1, so the default value 0 selects I_SAST_DIMENSIONING.
    /// </summary>
    public enum IRobotSeismicAnalysisSpectrumType : int
    {
        I_SAST_DIMENSIONING = 0,
        I_SAST_ELASITC = 1,
    }

    /// <summary>
    /// Site classes numbered 0 to 3, in the order the suffixes S0 to S3 read.
    /// </summary>
    public enum IRobotSeismicAnalysis_AFPS_90_SiteType : int
    {
        I_SAST_AFPS_90_S0 = 0,
        I_SAST_AFPS_90_S1 = 1,
        I_SAST_AFPS_90_S2 = 2,
        I_SAST_AFPS_90_S3 = 3,
    }

    public enum IRobotSeismicAnalysis_AFPS_90_StructureType : int
    {
        I_SAST_AFPS_90_A = 0,
        I_SAST_AFPS_90_B = 1,
        I_SAST_AFPS_90_C = 2,
    }

    /// <summary>
    /// The zone codes run 0 to 3 and do not equal the digits or numerals in the member names; for
    /// example, I_SAZT_AFPS_90_II is sent as 2.
    /// </summary>
    public enum IRobotSeismicAnalysis_AFPS_90_ZoneType : int
    {
        I_SAZT_AFPS_90_IA = 0,
        I_SAZT_AFPS_90_IB = 1,
        I_SAZT_AFPS_90_II = 2,
        I_SAZT_AFPS_90_III = 3,
    }

    public enum IRobotSeismicAnalysis_CHINESE_DesignType : int
    {
        I_SADT_CHINESE_A = 0,
        I_SADT_CHINESE_B = 1,
    }

    public enum IRobotSeismicAnalysis_CHINESE_EarthquakeType : int
    {
        I_SAET_CHINESE_NEAR = 0,
        I_SAET_CHINESE_FAR = 1,
    }

    /// <summary>
    /// The numbers in the names are not the codes: intensity 6 is sent as 0, and intensity 9 as 3.
    /// </summary>
    public enum IRobotSeismicAnalysis_CHINESE_IntensityType : int
    {
        I_SAIT_CHINESE_6 = 0,
        I_SAIT_CHINESE_7 = 1,
        I_SAIT_CHINESE_8 = 2,
        I_SAIT_CHINESE_9 = 3,
    }

    public enum IRobotSeismicAnalysis_CHINESE_SiteType : int
    {
        I_SAST_CHINESE_I = 0,
        I_SAST_CHINESE_II = 1,
        I_SAST_CHINESE_III = 2,
        I_SAST_CHINESE_IV = 3,
    }

    public enum IRobotSeismicAnalysis_CHINESE_StructureType : int
    {
        I_SAST_CHINESE_SPECIAL = 0,
        I_SAST_CHINESE_BUILDINGS = 1,
        I_SAST_CHINESE_BRIDGES = 2,
        I_SAST_CHINESE_HARBOR_BUILDINGS = 3,
    }

    public enum IRobotSeismicAnalysis_CIRSOC_103_SoilType : int
    {
        I_SAST_CIRSOC_103_I = 0,
        I_SAST_CIRSOC_103_II = 1,
        I_SAST_CIRSOC_103_III = 2,
    }

    public enum IRobotSeismicAnalysis_CIRSOC_103_StructureType : int
    {
        I_SAST_CIRSOC_103_A0 = 0,
        I_SAST_CIRSOC_103_A = 1,
        I_SAST_CIRSOC_103_B = 2,
    }

    /// <summary>
    /// Here the codes happen to match the name suffixes, 0 through 4.
    /// </summary>
    public enum IRobotSeismicAnalysis_CIRSOC_103_ZoneType : int
    {
        I_SAZT_CIRSOC_103_0 = 0,
        I_SAZT_CIRSOC_103_1 = 1,
        I_SAZT_CIRSOC_103_2 = 2,
        I_SAZT_CIRSOC_103_3 = 3,
        I_SAZT_CIRSOC_103_4 = 4,
    }

    /// <summary>
    /// The protection-coefficient members are coded 0 to 2 in order; their name suffixes 1, 12 and
    /// 14 are not the transmitted values.
    /// </summary>
    public enum IRobotSeismicAnalysis_DM_16_1_96_ProtectionCoeffType : int
    {
        I_SAPCT_DM_16_1_96_1 = 0,
        I_SAPCT_DM_16_1_96_12 = 1,
        I_SAPCT_DM_16_1_96_14 = 2,
    }

    public enum IRobotSeismicAnalysis_EAK_2000_GroundCategoryType : int
    {
        I_SAGCT_EAK_2000_ALPHA = 0,
        I_SAGCT_EAK_2000_BETA = 1,
        I_SAGCT_EAK_2000_GAMMA = 2,
        I_SAGCT_EAK_2000_DELTA = 3,
    }

    public enum IRobotSeismicAnalysis_EAK_2000_ImportanceFactorType : int
    {
        I_SAIFT_EAK_2000_SIGMA1 = 0,
        I_SAIFT_EAK_2000_SIGMA2 = 1,
        I_SAIFT_EAK_2000_SIGMA3 = 2,
        I_SAIFT_EAK_2000_SIGMA4 = 3,
    }

    public enum IRobotSeismicAnalysis_EAK_2000_ZoneType : int
    {
        I_SAZT_EAK_2000_I = 0,
        I_SAZT_EAK_2000_II = 1,
        I_SAZT_EAK_2000_III = 2,
        I_SAZT_EAK_2000_IV = 3,
    }

    /// <summary>
    /// Five ground types A to E are coded 0 to 4. This is a separate enum from
    /// IRobotSeismicAnalysis_EC_8_SoilType, and the two must not be cast into one another.
    /// </summary>
    public enum IRobotSeismicAnalysis_EC8_GroundType : int
    {
        I_EC8_SAGT_A = 0,
        I_EC8_SAGT_B = 1,
        I_EC8_SAGT_C = 2,
        I_EC8_SAGT_D = 3,
        I_EC8_SAGT_E = 4,
    }

    public enum IRobotSeismicAnalysis_EC8_SpectrumType : int
    {
        I_EC8_SAST_TYPE_1 = 0,
        I_EC8_SAST_TYPE_2 = 1,
    }

    /// <summary>
    /// Three soils coded 0 to 2; this set has no member for the fourth and fifth codes that
    /// IRobotSeismicAnalysis_EC8_GroundType has.
    /// </summary>
    public enum IRobotSeismicAnalysis_EC_8_SoilType : int
    {
        I_SAST_EC_8_SOIL_A = 0,
        I_SAST_EC_8_SOIL_B = 1,
        I_SAST_EC_8_SOIL_C = 2,
    }

    public enum IRobotSeismicAnalysis_EC_8_StructureType : int
    {
        I_SAST_EC_8_B = 0,
        I_SAST_EC_8_C = 1,
        I_SAST_EC_8_D = 2,
    }

    public enum IRobotSeismicAnalysis_EC_8_ZoneType : int
    {
        I_SAZT_EC_8_IA = 0,
        I_SAZT_EC_8_IB = 1,
        I_SAZT_EC_8_II = 2,
        I_SAZT_EC_8_III = 3,
    }

    /// <summary>
    /// Six site classes A to F are coded 0 to 5. The 2006 enum below uses the same codes, but it is
    /// a distinct type, so converting between them needs an explicit cast.
    /// </summary>
    public enum IRobotSeismicAnalysis_IBC_2000_SiteClassType : int
    {
        I_SASCT_IBC_2000_A = 0,
        I_SASCT_IBC_2000_B = 1,
        I_SASCT_IBC_2000_C = 2,
        I_SASCT_IBC_2000_D = 3,
        I_SASCT_IBC_2000_E = 4,
        I_SASCT_IBC_2000_F = 5,
    }

    public enum IRobotSeismicAnalysis_IBC_2006_SiteClassType : int
    {
        I_SASCT_IBC_2006_A = 0,
        I_SASCT_IBC_2006_B = 1,
        I_SASCT_IBC_2006_C = 2,
        I_SASCT_IBC_2006_D = 3,
        I_SASCT_IBC_2006_E = 4,
        I_SASCT_IBC_2006_F = 5,
    }

    /// <summary>
    /// Horizontal is 0 and vertical is 1, the same codes IRobotSeismicAnalysisDirectionType uses,
    /// though the types are separate.
    /// </summary>
    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_Direction : int
    {
        I_SAD_ITALY_ORDINANZA_HORIZONTAL = 0,
        I_SAD_ITALY_ORDINANZA_VERTICAL = 1,
    }

    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_SoilType : int
    {
        I_SAST_ITALY_ORDINANZA_A = 0,
        I_SAST_ITALY_ORDINANZA_B = 1,
        I_SAST_ITALY_ORDINANZA_C = 2,
        I_SAST_ITALY_ORDINANZA_D = 3,
        I_SAST_ITALY_ORDINANZA_E = 4,
    }

    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_Spectrum : int
    {
        I_SAS_ITALY_ORDINANZA_DESIGN = 0,
        I_SAS_ITALY_ORDINANZA_ELASTIC = 1,
    }

    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_ZoneType : int
    {
        I_SAZT_ITALY_ORDINANZA_1 = 0,
        I_SAZT_ITALY_ORDINANZA_2 = 1,
        I_SAZT_ITALY_ORDINANZA_3 = 2,
        I_SAZT_ITALY_ORDINANZA_4 = 3,
    }

    public enum IRobotSeismicAnalysis_PS_69_DampingType : int
    {
        I_SADT_PS_69_NORMAL = 0,
        I_SADT_PS_69_AVERAGE = 1,
        I_SADT_PS_69_WEAK = 2,
    }

    public enum IRobotSeismicAnalysis_PS_69_SoilType : int
    {
        I_SAST_PS_69_RIGID = 0,
        I_SAST_PS_69_FLEXIBLE = 1,
    }
    
    /// <summary>
    /// Turns each site type on or off within an envelope and reports whether it is on. It takes
    /// IRobotSeismicAnalysis_PS_92_2008_SiteType, so the active state is kept per enum value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("35CDD875-B8E9-44EB-B816-F3270BE0C21C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotSeismicAnalysis_PS_92_2008_SiteEnvelope {
        
        /// <summary>
        /// _is_active is an optional parameter defaulting to true. The C# compiler inserts true at
        /// each call that omits it, so SetActive(site) switches a site on, and switching it off
        /// needs an explicit false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetActive([System.Runtime.InteropServices.InAttribute()] IRobotSeismicAnalysis_PS_92_2008_SiteType _site, [System.Runtime.InteropServices.InAttribute()] bool _is_active = true);
        
        /// <summary>
        /// Returns the flag for one site as a bool converted from the COM result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsActive([System.Runtime.InteropServices.InAttribute()] IRobotSeismicAnalysis_PS_92_2008_SiteType _site);
    }

    /// <summary>
    /// The values S0 to S3 are coded 0 to 3, and ENVELOPE is 4, so ENVELOPE is the largest code in
    /// the set.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_92_2008_SiteType : int
    {
        I_SAST_PS_92_2008_S0 = 0,
        I_SAST_PS_92_2008_S1 = 1,
        I_SAST_PS_92_2008_S2 = 2,
        I_SAST_PS_92_2008_S3 = 3,
        /// <summary>
        /// ENVELOPE belongs to the same enum that the site-envelope interface's methods take, so
        /// nothing in these declarations keeps it from being passed to SetActive or IsActive.
        /// </summary>
        I_SAST_PS_92_2008_ENVELOPE = 4,
    }

    public enum IRobotSeismicAnalysis_PS_92_2008_StructureType : int
    {
        I_SAST_PS_92_2008_B = 0,
        I_SAST_PS_92_2008_C = 1,
        I_SAST_PS_92_2008_D = 2,
    }

    /// <summary>
    /// The codes are not consecutive: the first three members are 0, 1 and 2, and the last is 4. No
    /// member has the value 3, so a loop over 0 to the count minus one, or a cast from a position,
    /// does not reach I_SAZT_PS_92_2008_5; use Enum.GetValues or the named members instead.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_92_2008_ZoneType : int
    {
        I_SAZT_PS_92_2008_2 = 0,
        I_SAZT_PS_92_2008_3 = 1,
        I_SAZT_PS_92_2008_4 = 2,
        /// <summary>
        /// Explicitly 4, not 3, unlike the fourth member of every other zone enum in this
        /// namespace.
        /// </summary>
        I_SAZT_PS_92_2008_5 = 4,
    }
    
    /// <summary>
    /// Same shape and DispIds as the 2008 envelope interface, but bound to
    /// IRobotSeismicAnalysis_PS_92_SiteType and to its own Guid, so the two interfaces cannot be
    /// used in place of each other.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7902996A-952A-4ED5-AAE4-FFBF84CE1887")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRobotSeismicAnalysis_PS_92_SiteEnvelope {
        
        /// <summary>
        /// As in the 2008 version, omitting _is_active passes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetActive([System.Runtime.InteropServices.InAttribute()] IRobotSeismicAnalysis_PS_92_SiteType _site, [System.Runtime.InteropServices.InAttribute()] bool _is_active = true);
        
        /// <summary>
        /// Reports the active flag for one PS 92 site.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsActive([System.Runtime.InteropServices.InAttribute()] IRobotSeismicAnalysis_PS_92_SiteType _site);
    }

    /// <summary>
    /// Matches the 2008 site enum value for value, including ENVELOPE as 4, but it is a separate
    /// type.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_92_SiteType : int
    {
        I_SAST_PS_92_S0 = 0,
        I_SAST_PS_92_S1 = 1,
        I_SAST_PS_92_S2 = 2,
        I_SAST_PS_92_S3 = 3,
        I_SAST_PS_92_ENVELOPE = 4,
    }

    public enum IRobotSeismicAnalysis_PS_92_StructureType : int
    {
        I_SAST_PS_92_B = 0,
        I_SAST_PS_92_C = 1,
        I_SAST_PS_92_D = 2,
    }

    /// <summary>
    /// Unlike the 2008 zone enum, these four members run 0 to 3 without a gap.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_92_ZoneType : int
    {
        I_SAZT_PS_92_IA = 0,
        I_SAZT_PS_92_IB = 1,
        I_SAZT_PS_92_II = 2,
        I_SAZT_PS_92_III = 3,
    }

    public enum IRobotSeismicAnalysis_P_100_92_ImportanceClassType : int
    {
        I_SAICT_100_92_I = 0,
        I_SAICT_100_92_II = 1,
        I_SAICT_100_92_III = 2,
        I_SAICT_100_92_IV = 3,
    }

    public enum IRobotSeismicAnalysis_P_100_92_ZoneType : int
    {
        I_SAZT_P_100_92_A = 0,
        I_SAZT_P_100_92_B = 1,
        I_SAZT_P_100_92_C = 2,
        I_SAZT_P_100_92_D = 3,
        I_SAZT_P_100_92_E = 4,
        I_SAZT_P_100_92_F = 5,
    }

    /// <summary>
    /// The codes are one less than the site numbers: S1 is 0 and S4 is 3.
    /// </summary>
    public enum IRobotSeismicAnalysis_RPA_2003_SiteType : int
    {
        I_SAST_RPA_2003_S1 = 0,
        I_SAST_RPA_2003_S2 = 1,
        I_SAST_RPA_2003_S3 = 2,
        I_SAST_RPA_2003_S4 = 3,
    }

    public enum IRobotSeismicAnalysis_RPA_2003_UsageType : int
    {
        I_SAUT_RPA_2003_1A = 0,
        I_SAUT_RPA_2003_1B = 1,
        I_SAUT_RPA_2003_2 = 2,
        I_SAUT_RPA_2003_3 = 3,
    }

    /// <summary>
    /// The lowercase a and b in IIa and IIb are part of the member names, and the codes stay
    /// sequential from 0 to 3.
    /// </summary>
    public enum IRobotSeismicAnalysis_RPA_2003_ZoneType : int
    {
        I_SAZT_RPA_2003_I = 0,
        I_SAZT_RPA_2003_IIa = 1,
        I_SAZT_RPA_2003_IIb = 2,
        I_SAZT_RPA_2003_III = 3,
    }

    /// <summary>
    /// The largest enum in the file has eight categories, coded 0 to 7, each one below its name
    /// suffix.
    /// </summary>
    public enum IRobotSeismicAnalysis_RPA_88_CategoryType : int
    {
        I_SACT_RPA_88_1 = 0,
        I_SACT_RPA_88_2 = 1,
        I_SACT_RPA_88_3 = 2,
        I_SACT_RPA_88_4 = 3,
        I_SACT_RPA_88_5 = 4,
        I_SACT_RPA_88_6 = 5,
        I_SACT_RPA_88_7 = 6,
        I_SACT_RPA_88_8 = 7,
    }

    /// <summary>
    /// A two-way soil choice coded the same way as the PS 69 soil enum, with rigid as 0 and
    /// flexible as 1.
    /// </summary>
    public enum IRobotSeismicAnalysis_RPA_88_SoilType : int
    {
        I_SAST_RPA_88_RIGID = 0,
        I_SAST_RPA_88_FLEXIBLE = 1,
    }

    public enum IRobotSeismicAnalysis_RPA_88_UsageType : int
    {
        I_SAUT_RPA_88_1 = 0,
        I_SAUT_RPA_88_2 = 1,
        I_SAUT_RPA_88_3 = 2,
    }

    public enum IRobotSeismicAnalysis_RPA_88_ZoneType : int
    {
        I_SAZT_RPA_88_I = 0,
        I_SAZT_RPA_88_II = 1,
        I_SAZT_RPA_88_III = 2,
    }

    public enum IRobotSeismicAnalysis_RPS_2000_SiteType : int
    {
        I_SAST_RPS_2000_S1 = 0,
        I_SAST_RPS_2000_S2 = 1,
        I_SAST_RPS_2000_S3 = 2,
    }

    /// <summary>
    /// Two structure classes, coded 0 and 1.
    /// </summary>
    public enum IRobotSeismicAnalysis_RPS_2000_StructureClass : int
    {
        I_SASC_RPS_2000_I = 0,
        I_SASC_RPS_2000_II = 1,
    }

    public enum IRobotSeismicAnalysis_RPS_2000_ZoneType : int
    {
        I_SAZT_RPS_2000_1 = 0,
        I_SAZT_RPS_2000_2 = 1,
        I_SAZT_RPS_2000_3 = 2,
    }

    /// <summary>
    /// Soil classes Z1 to Z4 are coded 0 to 3.
    /// </summary>
    public enum IRobotSeismicAnalysis_TURKISH_23098_SoilType : int
    {
        I_SAST_TURKISH_23098_Z1 = 0,
        I_SAST_TURKISH_23098_Z2 = 1,
        I_SAST_TURKISH_23098_Z3 = 2,
        I_SAST_TURKISH_23098_Z4 = 3,
    }

    public enum IRobotSeismicAnalysis_TURKISH_23098_ZoneType : int
    {
        I_SAZT_TURKISH_23098_1 = 0,
        I_SAZT_TURKISH_23098_2 = 1,
        I_SAZT_TURKISH_23098_3 = 2,
        I_SAZT_TURKISH_23098_4 = 3,
    }

    /// <summary>
    /// Six soil profiles coded 0 to 5; the suffixes Sa to Sf are names only.
    /// </summary>
    public enum IRobotSeismicAnalysis_UBC_97_SoilType : int
    {
        I_SAST_UBC_97_Sa = 0,
        I_SAST_UBC_97_Sb = 1,
        I_SAST_UBC_97_Sc = 2,
        I_SAST_UBC_97_Sd = 3,
        I_SAST_UBC_97_Se = 4,
        I_SAST_UBC_97_Sf = 5,
    }

    public enum IRobotSeismicAnalysis_UBC_97_SourceType : int
    {
        I_SAST_UBC_97_A = 0,
        I_SAST_UBC_97_B = 1,
        I_SAST_UBC_97_C = 2,
    }

    /// <summary>
    /// Zones 2A and 2B take codes 1 and 2, so the codes no longer follow the leading digit: zone 3
    /// is 3 and zone 4 is 4, while zone 1 is 0.
    /// </summary>
    public enum IRobotSeismicAnalysis_UBC_97_ZoneType : int
    {
        I_SAZT_UBC_97_1 = 0,
        I_SAZT_UBC_97_2A = 1,
        I_SAZT_UBC_97_2B = 2,
        I_SAZT_UBC_97_3 = 3,
        I_SAZT_UBC_97_4 = 4,
    }

    /// <summary>
    /// Selects how the residual mode is defined. 0 ties it to the last calculated mode, and 1 to a
    /// limit frequency.
    /// </summary>
    public enum IRobotSeismicResidualModeDefinitionType : int
    {
        I_SRMDT_LAST_CALC_MODE = 0,
        I_SRMDT_LIMIT_FREQUENCY = 1,
    }

    /// <summary>
    /// 0 means automatic and 1 to 3 map to the X, Y and Z axes. An unset value therefore selects
    /// the automatic direction rather than an axis.
    /// </summary>
    public enum IRobotSeismicResultsPanelDirection : int
    {
        I_SRPD_AUTOMATIC = 0,
        I_SRPD_DIR_X = 1,
        I_SRPD_DIR_Y = 2,
        I_SRPD_DIR_Z = 3,
    }
}
