/*
 * Declares COM interop contracts for a finite-element structural model. These are dual interfaces
 * for elements, their node lists and bulk element data, and for an element server that creates,
 * fetches, deletes, labels and refines meshes. Others cover geometric objects, segments and
 * points, groups and a group server, and an HTML view, along with enums whose numbers must match
 * the server's. No member has a body, so every call crosses into the COM server. Strings are
 * marshalled as BSTRs and object arguments as interface pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace KernelOM
{
    /// <summary>
    /// The GUID must equal the server's interface ID, because the runtime passes it to
    /// QueryInterface when a COM object is cast to this type; a mismatch makes that cast throw
    /// InvalidCastException.
    /// </summary>
    [ComImport]
    [Guid("ECF633CF-538A-42EF-A611-EF648DF7A312")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotFiniteElement : IRobotDataObject
    {
        /// <summary>
        /// On a dual interface, declaration order fixes the vtable slot used by early-bound calls,
        /// and DispId fixes the member used by late-bound calls. Inserting, reordering or
        /// renumbering members would route calls to the wrong server method.
        /// </summary>
        [DispId(1610743809)]
        void SetLabel([In] IRobotLabelType lab_type, [In] [MarshalAs(UnmanagedType.BStr)] string lab_name);

        [DispId(1610743810)]
        int HasLabel([In] IRobotLabelType lab_type);

        [DispId(1610743811)]
        void RemoveLabel([In] IRobotLabelType lab_type);

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In] IRobotLabelType lab_type);

        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] IRobotLabelType lab_type);

        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();

        /// <summary>
        /// Computes the area of this element itself; the server also declares a CalcArea that takes
        /// an element number instead.
        /// </summary>
        [DispId(1610809352)]
        double CalcArea();
    }

    [ComImport]
    [Guid("7D05A15A-046D-4F4E-9EC4-9F3E5CB198D8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotFiniteElementData
    {
        /// <summary>
        /// The three coordinates come back only through out parameters and the int return is
        /// separate, so C# callers must supply a variable for each of x, y and z.
        /// </summary>
        [DispId(1610743810)]
        int GetNode([In] int _node_idx, out double _ret_x, out double _ret_y, out double _ret_z);
    }

    [ComImport]
    [Guid("6A33CF8E-6E4A-440F-A563-5CE87F1A4209")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotFiniteElementDataSet
    {
        /// <summary>
        /// Takes a caller-supplied RobotFiniteElementData instead of returning one, so the caller
        /// creates that object first and reads it after the call.
        /// </summary>
        [DispId(1610743809)]
        int GetElem([In] int _elem_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotFiniteElementData _elem_data);

        [DispId(1610743811)]
        int GetObjectNumber([In] int _obj_idx);

        /// <summary>
        /// This and GetElemForObject take the same _obj_idx, so a caller can read an object's
        /// element count and then request each element of that object by _elem_idx.
        /// </summary>
        [DispId(1610743812)]
        int GetElemCountForObject([In] int _obj_idx);

        [DispId(1610743813)]
        int GetElemForObject([In] int _obj_idx, [In] int _elem_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotFiniteElementData _ret_data);
    }

    [ComImport]
    [Guid("D738E49B-90BD-4B0B-BF87-10B94810C490")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotFiniteElementNodes
    {
        /// <summary>
        /// Nodes are read and written one at a time by position with Get and Set, or all together
        /// through IRobotNumbersArray with SetAll and GetAll.
        /// </summary>
        [DispId(1610743809)]
        int Get([In] int _node_idx);

        [DispId(1610743810)]
        bool Set([In] int _node_idx, [In] int _node_num);

        [DispId(1610743811)]
        void SetAll([In] [MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _nodes_array);

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotNumbersArray GetAll();
    }

    [ComImport]
    [Guid("FAE9513F-EC0D-4796-8F3C-73621B1DF275")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotFiniteElementServer : IRobotDataObjectServer
    {
        /// <summary>
        /// Reports existence as an int rather than a bool.
        /// </summary>
        [DispId(1610743808)]
        int Exist([In] int obj_num);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDataObject Get([In] int obj_num);

        /// <summary>
        /// GetMany and DeleteMany act on a RobotSelection, while Get and Delete act on a single
        /// object number.
        /// </summary>
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetMany([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetAll();

        [DispId(1610743812)]
        void Delete([In] int obj_num);

        [DispId(1610743813)]
        void DeleteMany([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

        [DispId(1610743814)]
        void SetLabel([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type, [In] [MarshalAs(UnmanagedType.BStr)] string lab_name);

        [DispId(1610743815)]
        void RemoveLabel([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type);

        /// <summary>
        /// The trailing bool is optional with a default of true, so a call with only two arguments
        /// passes true; the two calls below declare their trailing bool the same way.
        /// </summary>
        [DispId(1610809345)]
        void MeshConsolidate([In] double _coeff, [In] [MarshalAs(UnmanagedType.Interface)] RobotSelection _sel, [In] [Optional] [DefaultParameterValue(true)] bool _auto_freeze);

        [DispId(1610809346)]
        void MeshConcentrate([In] IRobotMeshRefinementType _type, [In] [MarshalAs(UnmanagedType.Interface)] RobotSelection _sel, [In] [Optional] [DefaultParameterValue(true)] bool _auto_freeze);

        /// <summary>
        /// Omitting _update_model passes true. Update is declared separately with no parameters.
        /// </summary>
        [DispId(1610809347)]
        void Create([In] int _number, [In] [MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _nodes, [In] [Optional] [DefaultParameterValue(true)] bool _update_model);

        [DispId(1610809348)]
        void Update();

        [DispId(1610809349)]
        double CalcArea([In] int _ele_num);
    }

    /// <summary>
    /// The numbers are not in declaration order: T6 is 1, Q8 is 2, T3 is 3 and Q4 is 4. A value
    /// cast from a server int maps to a name only through these numbers, so none may be renumbered.
    /// </summary>
    public enum IRobotFiniteElementType
    {
        I_FET_T3 = 3,
        I_FET_Q4 = 4,
        I_FET_T6 = 1,
        I_FET_Q8 = 2,
        I_FET_VOL_B8 = 5,
        I_FET_VOL_T4 = 6,
        I_FET_VOL_W6 = 7,
        I_FET_VOL_B20 = 8,
        I_FET_VOL_T10 = 9,
        I_FET_VOL_W15 = 10,
    }

    /// <summary>
    /// The numbers in this enum and the next two start at 1, so a default-initialised field holding
    /// 0 matches no named member.
    /// </summary>
    public enum IRobotFootfallAnalysisExcitationForces
    {
        I_FAEF_CONCRETE_CENTRE = 1,
        I_FAEF_SCI_P354 = 2,
    }

    public enum IRobotFootfallAnalysisExcitationMethod
    {
        I_FAEM_SELF_EXCITATION = 1,
        I_FAEM_FULL_EXCITATION = 2,
    }

    public enum IRobotFootfallAnalysisNodeSelectionType
    {
        I_FANST_ALL_NODES = 1,
        I_FANST_SELECTED_NODES = 2,
        I_FANST_NODES_BELONGING_TO_SELECTED_PANELS = 3,
    }

    [ComImport]
    [Guid("FABD2688-FB98-422A-8E2A-04047B6D1504")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoArc : IRobotGeoObject
    {
        [DispId(1610743809)]
        void Initialize();
    }

    public enum IRobotGeoArcDefinitionMethod
    {
        I_GADM_CENTER_BEGIN_END = 0,
        I_GADM_BEGIN_MIDDLE_END = 1,
    }

    [ComImport]
    [Guid("5563FBA3-3088-44A7-B92B-3F967DA22458")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoCircle : IRobotGeoObject
    {
        [DispId(1610743809)]
        void Initialize();
    }

    [ComImport]
    [Guid("E397B017-B1E5-4586-9B12-2BBD4D457BBD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoContour : IRobotGeoObject
    {
        [DispId(1610743809)]
        void Initialize();

        [DispId(1610809345)]
        void Clear();

        [DispId(1610809346)]
        void Add([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoSegment segment);
    }

    public enum IRobotGeoCoordinateAxis
    {
        I_GCA_OX = 1,
        I_GCA_OY = 2,
        I_GCA_OZ = 3,
        I_GCA_NONE = 0,
    }

    /// <summary>
    /// Each minus member is the negation of its plus member, and the magnitude equals the matching
    /// IRobotGeoCoordinateAxis value. For example, I_GCAS_OY_MINUS is -2; its absolute value 2 is
    /// I_GCA_OY, and the sign gives the direction.
    /// </summary>
    public enum IRobotGeoCoordinateAxisSense
    {
        I_GCAS_OX_PLUS = 1,
        I_GCAS_OY_PLUS = 2,
        I_GCAS_OZ_PLUS = 3,
        I_GCAS_OX_MINUS = -1,
        I_GCAS_OY_MINUS = -2,
        I_GCAS_OZ_MINUS = -3,
    }

    public enum IRobotGeoCoordinateSystem
    {
        I_GCS_GLOBAL = 0,
        /// <summary>
        /// I_GCS_LOCAL and I_GCS_LOCAL_AFTER_OFFSET share the value 1, so comparisons cannot tell
        /// them apart and Enum.ToString on 1 may return either name.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        I_GCS_LOCAL = 1,
        I_GCS_LOCAL_AFTER_OFFSET = 1,
        I_GCS_LOCAL_ORIGINAL = 2,
    }

    /// <summary>
    /// The base of the arc, circle, contour and polyline interfaces declares Initialize with the
    /// same DispId that each of them redeclares.
    /// </summary>
    [ComImport]
    [Guid("E001C69E-9279-4486-9F5D-C6A60965164F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoObject
    {
        [DispId(1610743809)]
        void Initialize();
    }

    /// <summary>
    /// The values have gaps: 3, 5, 6 and 8 through 99 are unnamed, so Enum.IsDefined returns false
    /// for a server value such as 3.
    /// </summary>
    public enum IRobotGeoObjectType
    {
        I_GOT_NONE = 0,
        I_GOT_POLYLINE = 1,
        I_GOT_CONTOUR = 2,
        I_GOT_ARC = 4,
        I_GOT_CIRCLE = 7,
        I_GOT_INTERSECTION = 100,
    }

    public enum IRobotGeoPlane
    {
        I_GP_XY = 0,
        I_GP_XZ = 1,
        I_GP_YZ = 2,
    }

    [ComImport]
    [Guid("7AFE30E6-CDE2-4B3C-A626-AC2DADCC1505")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoPoint2D
    {
        /// <summary>
        /// The point is read through out parameters and written by value, so updating one
        /// coordinate means reading all of them with Get and passing them back through Set.
        /// </summary>
        [DispId(1610743812)]
        void Get(out double _x, out double _y);

        [DispId(1610743813)]
        void Set([In] double _x, [In] double _y);
    }

    [ComImport]
    [Guid("00093F1E-948C-4C9D-9AB5-2356379AAFDF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoPoint3D
    {
        [DispId(1610743814)]
        void Get(out double _x, out double _y, out double _z);

        [DispId(1610743815)]
        void Set([In] double _x, [In] double _y, [In] double _z);
    }

    [ComImport]
    [Guid("F395FB5F-C50C-4B30-AC8E-1CF3FF5CF47B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoPolyline : IRobotGeoObject
    {
        [DispId(1610743809)]
        void Initialize();

        [DispId(1610809345)]
        void Clear();

        [DispId(1610809346)]
        void Add([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoSegment segment);
    }

    [ComImport]
    [Guid("7FAF1CAE-5DC0-4C2C-B0B3-9EB0F7D5BB24")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGeoSegmentArc : IRobotGeoSegment
    {
        /// <summary>
        /// Takes two 3D points, P1 and P2, as RobotGeoPoint3D objects.
        /// </summary>
        [DispId(1610809348)]
        void Set([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D P1, [In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D P2);
    }

    public enum IRobotGeoSegmentType
    {
        I_GST_NONE = 0,
        I_GST_LINE = 1,
        I_GST_ARC = 2,
    }

    [ComImport]
    [Guid("7F838AF2-1541-4F58-9097-0827A8B208E2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGroup
    {
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSelection CreateSelection();

        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection CreateCollection();

        [DispId(1610743818)]
        void Read();

        [DispId(1610743819)]
        void Store();
    }

    [ComImport]
    [Guid("2F50DF96-A236-4433-85A5-3D1528384EA9")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGroupObjectServer
    {
        [DispId(1610743808)]
        int GroupSelected();

        /// <summary>
        /// The three selections are passed as text, and _auto_include defaults to true when it is
        /// omitted.
        /// </summary>
        [DispId(1610743809)]
        int GroupGiven([In] [MarshalAs(UnmanagedType.BStr)] string _object_sel, [In] [MarshalAs(UnmanagedType.BStr)] string _fe_sel, [In] [MarshalAs(UnmanagedType.BStr)] string _node_sel, [In] [Optional] [DefaultParameterValue(true)] bool _auto_include);

        [DispId(1610743810)]
        int FindFirst();

        /// <summary>
        /// Takes the number returned by FindFirst or by the previous FindNext, so iteration over
        /// group objects chains each result into the next call.
        /// </summary>
        [DispId(1610743811)]
        int FindNext([In] int _prev_group_obj);

        [DispId(1610743812)]
        void Explode([In] int _group_obj);

        /// <summary>
        /// The three out strings match, in order, the three text selections that GroupGiven
        /// accepts.
        /// </summary>
        [DispId(1610743813)]
        void GetContents([In] int _group_obj, [MarshalAs(UnmanagedType.BStr)] out string _object_sel, [MarshalAs(UnmanagedType.BStr)] out string _fe_sel, [MarshalAs(UnmanagedType.BStr)] out string _node_sel);
    }

    [ComImport]
    [Guid("B68EAF35-6896-4D52-8599-EF32AB6E5C95")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotGroupServer
    {
        /// <summary>
        /// Groups are addressed by an object type together with either an index or a name; Find
        /// turns a name into an int.
        /// </summary>
        [DispId(1610743808)]
        int GetCount([In] IRobotObjectType _obj_type);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGroup Get([In] IRobotObjectType _obj_type, [In] int _idx);

        [DispId(1610743810)]
        int Find([In] IRobotObjectType _obj_type, [In] [MarshalAs(UnmanagedType.BStr)] string _grp_name);

        [DispId(1610743811)]
        void Delete([In] IRobotObjectType _obj_type, [In] int _idx);

        /// <summary>
        /// _sel_list and _color are both optional, so a call with just a type and a name passes
        /// their declared defaults, an empty string and 0.
        /// </summary>
        [DispId(1610743812)]
        int Create([In] IRobotObjectType _obj_type, [In] [MarshalAs(UnmanagedType.BStr)] string _name, [In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string _sel_list, [In] [Optional] [DefaultParameterValue(0)] int _color);
    }

    [ComImport]
    [Guid("FF7F8169-303A-4C79-86F6-D1B8B4781C89")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotHtmlView
    {
        /// <summary>
        /// LoadFromFile and SaveToFile report their outcome as a bool and take the path as a BSTR.
        /// </summary>
        [DispId(1610743809)]
        bool LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string _file_path);

        [DispId(1610743810)]
        bool SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string _file_path);
    }
}
