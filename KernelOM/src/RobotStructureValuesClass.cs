/*
 * Wraps a COM object that reads values for a structure, keyed by an int case number: two 3D
 * points, five doubles and a mass. The wrapper has no fields, so every call goes straight to the
 * COM object.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("9DEE9FA7-01B0-4CD7-A264-F5E98FE6B38C")]
    [ComImport]
    public class RobotStructureValuesClass : IRobotStructureValues, RobotStructureValues
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010001)]
        public virtual extern RobotGeoPoint3D GetG([In] int _case_num);
        [DispId(0x60010002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetT([In] int _case_num);
        [DispId(0x60010003)]
        public virtual extern double GetIx([In] int _case_num);
        [DispId(0x60010004)]
        public virtual extern double GetIy([In] int _case_num);
        [DispId(0x60010005)]
        public virtual extern double GetIz([In] int _case_num);
        [DispId(0x60010006)]
        public virtual extern double GetEx2([In] int _case_num);
        [DispId(0x60010007)]
        public virtual extern double GetEy2([In] int _case_num);

        /// <summary>
        /// It is declared last but has the lowest DispId. Late-bound callers find members by
        /// DispId, so their order in the source does not matter.
        /// </summary>
        [DispId(0x60010000)]
        public virtual extern double GetMass([In] int _case_num);
    }
}
