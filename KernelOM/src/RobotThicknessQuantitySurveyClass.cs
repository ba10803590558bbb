/*
 * Wraps a COM object that reports quantity figures: a name by int index, and unit weight, weight,
 * volume and area as doubles.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4A69FA96-1536-4447-AE0C-81931607EAA1"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RobotThicknessQuantitySurveyClass : IRobotThicknessQuantitySurvey, RobotThicknessQuantitySurvey
    {
        [DispId(0x60010001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName([In] int _idx);
        /// <summary>
        /// The object argument is marshalled as a VARIANT, so the COM side decides which types it
        /// accepts. The same applies to the three getters below.
        /// </summary>
        [DispId(0x60010002)]
        public virtual extern double GetUnitWeight([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60010003)]
        public virtual extern double GetWeight([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60010004)]
        public virtual extern double GetVolume([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60010005)]
        public virtual extern double GetArea([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
    }
}
