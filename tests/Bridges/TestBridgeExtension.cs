using System.Runtime.Serialization;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;

namespace Tests.Bridges
{
    /// <summary>
    /// The least a bridge type gives 022 (as 011-013 do): its data, its bridge (a simple bridge
    /// with 022's elements) and no host product. OnInitialize runs as the framework calls it.
    /// (OnCreate would build the bridge on the road: the road's cross sections go through
    /// Media3D, which Mono lacks, so no bridge is built here.)
    /// </summary>
    internal class TestBridgeExtension : BExtension
    {
        public TestBridgeExtension() : base(new REXApplication()) { }

        /// <summary>
        /// Bridge types that keep no bridge parameters (the road and host data only) say so.
        /// </summary>
        public bool BridgeParameters = true;

        public override bool IsBridgeExtension { get { return BridgeParameters; } }

        public static TestBridgeExtension Initialized(bool bridgeParameters = true)
        {
            var extension = new TestBridgeExtension { BridgeParameters = bridgeParameters };
            Xunit.Assert.True(extension.OnInitialize());
            return extension;
        }

        protected override BData NewData() { return new BData(this); }
        public override bool HasUserPreferences { get { return false; } }
        protected override IBDataExtension NewExtension() { return null; }
        protected override BFactory NewFactory() { return null; }
        public override BBridge NewBridge(bool notifyParameterValueChanged) { return new TestBridge(this, notifyParameterValueChanged); }
    }

    [System.Serializable]
    internal class TestBridge : BBridgeSimple
    {
        public TestBridge(BExtension extension, bool notifyParameterValueChanged) : base(extension, notifyParameterValueChanged) { }
        protected TestBridge(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
