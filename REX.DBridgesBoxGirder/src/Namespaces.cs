// Namespaces that only stale using directives of this part name: nothing is used from them;
// they are declared empty so that those directives stand.
namespace REX.Bridges.Common.Bridge.BridgeSpecific { }
namespace REX.Bridges.Common.Bridge.Grillages { }
namespace REX.Bridges.Common.Bridge.ParameterSet { }
namespace REX.Bridges.Common.Designer { }
namespace REX.Bridges.Common.Exceptions { }
namespace REX.Bridges.Common.Extension.Civil3D.Roads { }
namespace REX.Bridges.Common.ParameterDependency { }
namespace REX.Bridges.Common.ParameterDependency.ActionEventArgs { }
