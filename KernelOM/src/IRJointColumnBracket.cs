/*
 * COM binding that exposes only Exist, which returns a bool. It does not extend IRJointConnection,
 * so it has no SetToRobot or GetFromRobot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("5B4AB852-BA46-479D-88D6-C7D2D6AC2273")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointColumnBracket
    {
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Exist();
    }
}
