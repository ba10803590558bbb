/*
 * COM binding for a server that creates, looks up, deletes and calculates joint connections.
 * CreateInfo and GetInfo return RJointConnectionInfo, the same type that IRJointConnection's
 * SetToRobot and GetFromRobot accept. Create and Get return the connections themselves, and Create
 * picks the kind through IRJointConnectionType. Six members take an int num, while Find,
 * FindWithId and GetAllNumbers return an int or a numbers array. Every member goes through COM
 * with consecutive DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("7C0AE374-6C03-4B9C-84F6-C2C6AC745834")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointConnectionServer
    {
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointConnectionInfo CreateInfo();

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRJointConnection Create([In] IRJointConnectionType joint_type);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointConnectionInfo GetInfo([In] int num);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRJointConnection Get([In] int num);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int num);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Find([In, MarshalAs(UnmanagedType.BStr)] string sel_text);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotNumbersArray GetAllNumbers();

        /// <summary>
        /// Calculate and CalculateNote both take a number and an RJointLoad and return a double;
        /// CalculateNote also takes a file path sent as a BSTR.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double Calculate([In] int num, [In, MarshalAs(UnmanagedType.Interface)] RJointLoad joint_loads);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double CalculateNote([In] int num, [In, MarshalAs(UnmanagedType.Interface)] RJointLoad joint_loads, [In, MarshalAs(UnmanagedType.BStr)] string file_path);

        /// <summary>
        /// Exist returns an int here, unlike the bool returned by IRJointColumnBracket.Exist.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Exist([In] int num);

        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindWithId([In] int unique_id);

        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExt([In] IRJointExtType ext);
    }
}
