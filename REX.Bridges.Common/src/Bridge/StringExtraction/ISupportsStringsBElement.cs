/*
 * Declares how strings are extracted. An element lists its string names and returns points or
 * profile curves for a given name. It also returns points keyed by string at a cross-section. A
 * bridge gathers all available strings into a BindingList, which raises list-change notifications
 * for bound UI.
 */
using System.Collections.Generic;
using REX.Bridges.Common.Bridge.Context;
using REX.Bridges.Common.Geometry;
using System.ComponentModel;

namespace REX.Bridges.Common.Bridge.StringExtraction
{
    public interface ISupportsStringsBElement : IBElementContext
    {
        IList<string> StringNames();

        /// <summary>
        /// It ignore Material and Infrastructure property(set).
        /// </summary>
        /// <param name="cs"></param>
        IDictionary<string, BXyz> GetPointsAtCrossSection(BCrossSection cs);

        /// <param name="name"></param>
        IList<BXyz> GetStringPoints(string name);

        bool SupportsSpecialProfiles { get; }

        /// <param name="name"></param>
        IList<BCurve> GetProfileCurves(string name);
    }

    public interface ISupportsStringsBridge
    {
        BindingList<StringData> GetAllAvailableStrings();
    }
}
