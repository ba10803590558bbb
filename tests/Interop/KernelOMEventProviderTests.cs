using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using KernelOM;
using Xunit;

namespace Tests.Interop
{
    // 020's event glue: an _I*Events_EventProvider against a connection-point container of the test's own.
    public class KernelOMEventProviderTests
    {
        class Container : IConnectionPointContainer, IConnectionPoint
        {
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            int next;
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { ppCP = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++next; Sinks.Add(pdwCookie, pUnkSink); }
            public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void AddingAHandlerAdvisesASinkAndRemovingTheLastUnadvisesIt()
        {
            var container = new Container();
            // The provider is internal: the runtime creates it for an event interface, here reflection does.
            var type = typeof(_IRobotUnitMngrEvents_SinkHelper).Assembly.GetType("KernelOM._IRobotUnitMngrEvents_EventProvider");
            var provider = Activator.CreateInstance(type, container);
            int calls = 0;
            _IRobotUnitMngrEvents_UnitsChangedEventHandler handler = () => calls++;

            type.GetMethod("add_UnitsChanged").Invoke(provider, new object[] { handler });
            var sink = Assert.Single(container.Sinks.Values);
            ((_IRobotUnitMngrEvents)sink).UnitsChanged();
            Assert.Equal(1, calls);

            // The last removal unadvises, then hands the connection point to Marshal.ReleaseComObject,
            // which refuses a managed object such as this container.
            var e = Assert.Throws<TargetInvocationException>(() => type.GetMethod("remove_UnitsChanged").Invoke(provider, new object[] { handler }));
            Assert.IsType<ArgumentException>(e.InnerException);
            Assert.Empty(container.Sinks);
        }
    }
}
