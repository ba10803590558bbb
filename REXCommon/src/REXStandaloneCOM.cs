/*
 * Creates COM objects for the REX framework, picking how to instantiate a class by the process
 * architecture. It also starts the 2015 application COM server, re-registering its executable once
 * if creation fails. A generic proxy wraps a COMObject and exposes it cast to the interface type.
 * The application server keeps its reference across calls and reuses it while it holds an object.
 */
using System;
using System.Diagnostics;
using System.IO;
using AR = Autodesk.REX.Framework;
using Autodesk.REX.Framework;

namespace REX.Common
{
    internal class REXCOMProxyClass<T>
    {
        protected COMObject Obj = new COMObject();

        protected virtual void Create(string x86GUID, string x64GUID)
        {
            if (REXLibrary.GetProcessArchitectureByEnum() == AR.REXEnums.ProcessArchitecture.x64)
                Obj.CreateClassId(x64GUID);
            else Obj.CreateClassId(x86GUID);
        }

        protected virtual void Create(string x86GUID)
        {
            // Only one CLSID is given here, so a 64-bit process gets the object through
            // REXx86Proxy instead of creating it directly.
            if (REXLibrary.GetProcessArchitectureByEnum() == AR.REXEnums.ProcessArchitecture.x64)
                Obj.Object = REXx86Proxy.CreateObjectByCLSID(x86GUID);
            else
                Obj.CreateClassId(x86GUID);
        }

        protected virtual void CreateAsServer(string GUID) { Obj.Object = REXProxyCOMServer.CreateObjectByCLSID(GUID); }

        public object Object { get { return Obj.Object; } }

        /// <summary>
        /// Casts on every read, so the cast fails if the held object does not implement T.
        /// </summary>
        public T Interface { get { return (T)Obj.Object; } }

        public virtual void Release() { Obj.Release(); }
    }


    internal class REXApplicationServer2015 : REXApplicationServer
    {
        protected override bool Create()
        {
            // Creation is skipped while a live object is held, so repeated calls reuse it.
            if (AREXAppRef == null || AREXAppRef.Object == null)
            {
                AREXAppRef = new COMObject();

                if (!AREXAppRef.CreateClassId("{BAB78A1C-56DF-430E-A3EF-E31C887F175E}"))
                {
                    // if we can't create the appilcation object, we need to reregister the REX.exe as a server and try it again

                    string strRegPath = Path.Combine(new REXEnvironment("2015").GetPath(REXEnvironment.PathType.DedicatedApp).Replace(REXConst.ENG_DedicatedVersionName, "2015"), "REX.exe");

                    // register 2015 rex as server
                    System.Diagnostics.Process.Start(strRegPath, "/regserver").WaitForExit();

                    // After the /regserver run exits, creation is tried exactly once more, and a
                    // second failure is only logged, not thrown.
                    if (!AREXAppRef.CreateClassId("{BAB78A1C-56DF-430E-A3EF-E31C887F175E}"))
                    {
                        REXLogger.Set("Engine"); REXLogger.Log(REXLogger.Level.CRITICAL, "Can't create REX.Application COM server!");
                    }
                }
            }
            // Callers learn of a failed creation only through this false result.
            return AREXAppRef.Object != null;
        }
    }

    internal class REXExtensionXML : REXXMLHelper
    {
    }
}
