/*
 * Declares a dual COM interface whose two members each take a stream as a raw IUnknown and report
 * the outcome as a VARIANT_BOOL marshaled to bool.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("80E1D5AD-5DFA-49C3-8DF1-BA923537BAFB")]
public interface IRobotSerializable
{
    [DispId(1610743808)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool Write([In, MarshalAs(UnmanagedType.IUnknown)] object _dest_stream);

    [DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool Read([In, MarshalAs(UnmanagedType.IUnknown)] object _source_stream);
}
}
