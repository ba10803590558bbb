/*
 * Declares a COM import class whose one member here, Get, sends an index to the wrapped COM object
 * and returns an int.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ComImport, Guid("FB34C979-D08B-425D-AE2B-A5536172FC57")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotNumbersCollectionClass : IRobotNumbersCollection, RobotNumbersCollection
    {
        [DispId(0x60020001)]
        public virtual extern int Get([In] int idx);
    }
}
