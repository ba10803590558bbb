/*
 * Extends IRobotCase with COM members that exchange analysis parameters as late-bound IDispatch
 * objects, return a BSTR string and take one integer.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("EC46576F-CD4E-406E-ACAF-BE03F942AEFC")]
public interface IRobotSimpleCase : IRobotCase
{
    [DispId(1610809350)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetAnalysisParams();

    /// <summary>
    /// The parameter object crosses as IDispatch, so it must be COM-visible; the VARIANT_BOOL
    /// result arrives as bool.
    /// </summary>
    [DispId(1610809351)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool SetAnalysisParams([In, MarshalAs(UnmanagedType.IDispatch)] object _params);

    [DispId(1610809352)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSeismicCode();

    [DispId(1610809356)]
    void SetNatureExt([In] int _rgl_action);
}
}
