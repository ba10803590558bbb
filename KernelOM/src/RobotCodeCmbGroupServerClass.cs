/*
 * Exposes a COM group server to managed code. Because the class is marked ComImport with this
 * Guid, new creates the COM object, and every extern call runs inside that object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("8722B574-11E7-4B90-90FD-67B90B46EB4B"), ComImport]
    public class RobotCodeCmbGroupServerClass : IRobotCodeCmbGroupServer, RobotCodeCmbGroupServer
    {
        /// <summary>
        /// case_list crosses the boundary as a COM BSTR; what the returned int means is decided by
        /// the COM object.
        /// </summary>
        [DispId(1610743808)]
        public virtual extern int New([In] IRobotCaseNature grp_nature, [In] IRobotCodeCmbOperator oper, [In][MarshalAs(UnmanagedType.BStr)] string case_list);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotCodeCmbGroup Get([In] IRobotCaseNature grp_nature, [In] int grp_number);

        [DispId(1610743810)]
        public virtual extern int FindByCase([In] int case_num);

        [DispId(1610743811)]
        public virtual extern int GetCount([In] IRobotCaseNature grp_nature);
    }
}
