// Namespaces that only stale using directives of this part name: nothing is used from them;
// they are declared empty so that those directives stand.
namespace REX.Bridges.Common.AutoCAD.Customizations.Converters { }
namespace REX.Bridges.Common.Bridge.BridgeLoad { }
namespace REX.Bridges.Common.Bridge.Concrete { }
namespace REX.Bridges.Common.Bridge.Concrete.ElementSets { }
namespace REX.Bridges.Common.Bridge.Names { }
namespace REX.Bridges.Common.Bridge.Other { }
namespace REX.Bridges.Common.Bridge.Parameters { }
namespace REX.Bridges.Common.Bridge.Steel { }
namespace REX.Bridges.Common.Bridge.Steel.ElementSets { }
namespace REX.Bridges.Common.Bridge.Stone { }
namespace REX.Bridges.Common.Bridge.Stone.ElementSets { }
namespace REX.Bridges.Common.BridgeDatabase.Interfaces { }
namespace REX.Bridges.Common.Contracts { }
namespace REX.Bridges.Common.Controls { }
namespace REX.Bridges.Common.DB.BrpPier { }
namespace REX.Bridges.Common.Data.Serializers { }
namespace REX.Bridges.Common.Exceptions { }
namespace REX.Bridges.Common.GeometricalModel { }
namespace REX.Bridges.Common.Infrastructure { }
namespace REX.Bridges.Common.IO { }
namespace REX.Bridges.Common.IronPython { }
namespace REX.Bridges.Common.Load { }
namespace REX.Bridges.Common.ModelChecking { }
namespace REX.Bridges.Common.Resources.Validation { }
namespace REX.Bridges.Common.Road { }
namespace REX.Bridges.Common.Rules { }
namespace REX.Bridges.Common.Rules.Mechanisms { }
namespace REX.Bridges.Common.Rules.Mechanisms.XML.SerializationHelpers { }
namespace REX.Bridges.Common.Serialization { }
namespace REX.Bridges.Common.Serialization.SerializationHelpers { }
namespace REX.Bridges.Common.SideEffects { }
namespace REX.Bridges.Common.Utilities.Functions { }
namespace REX.Bridges.Common.Utilities.ProgressIndicators { }
namespace REX.Bridges.Common.Tools { }
namespace REX.Bridges.Common.ValueType { }
namespace REX.Bridges.Common.i18n { }
namespace REX.DBridgesBeamsGirder.Bridge.Bearing { }
namespace REX.DBridgesBeamsGirder.Bridge.Girder { }
namespace REX.DBridgesBeamsGirder.Bridge.Girder.Section { }
namespace REX.DBridgesBeamsGirder.DB.WELDADEXGirder { }
namespace REX.DBridgesBeamsGirder.Resources.Properties { }
namespace REX.Development.Logging { }
namespace REX.Foundation { }
namespace REX.Foundation.Forms { }
namespace REX.Utility { }
namespace REX.Utility.Localization { }
namespace REX.Engineering { }
namespace REX.MultilinearAlgebra { }

// Types that stale using aliases of Bridge2 name; nothing is taken from them.
namespace REX.Geometry
{
    /// <summary>
    /// Declared internal and with no members, so an alias to it resolves only inside this assembly,
    /// and nothing can be called through it.
    /// </summary>
    internal interface IPoint3D { }
    /// <summary>
    /// An empty internal class with only the implicit parameterless constructor; it does not
    /// implement IPoint3D.
    /// </summary>
    internal class Point3D { }
}
namespace REX.Mathematics
{
    /// <summary>
    /// Static and empty, so it cannot be instantiated and has no members. Inside namespace
    /// REX.Mathematics an unqualified Math names this class rather than System.Math.
    /// </summary>
    internal static class Math { }
}
namespace REX.Bridges.Common.Infrastructure
{
    /// <summary>
    /// REX.Bridges.Common.Infrastructure is also declared empty above; the two declarations merge
    /// into one namespace, which now holds this single static class.
    /// </summary>
    internal static class ACConstants { }
}
namespace REX.Integration.Revit
{
    /// <summary>
    /// Static with no members, so only the alias name itself resolves; any member reached through
    /// it would fail to compile.
    /// </summary>
    internal static class Constants { }
}
namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Sits in REX.Bridges.Common.Bridge, the namespace Extension imports for BBridge and related
    /// types. Being internal, it is visible only in this assembly.
    /// </summary>
    internal static class BValue { }
}
