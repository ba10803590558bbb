// Stand-in for the outside calculation program's DorveRix COM type library (Interop.DorveRix): the coclass interfaces that the interop part names but does not declare (names only).
namespace DorveRix
{
    public partial interface GeoBeamSupports { }
    public partial interface GeoCalculations { }
    public partial interface GeoColumnResults { }
    public partial interface GeoDiagramPoints { }
    public partial interface GeoFigureResults { }
    public partial interface GeoLifeLoadRedASCEResults { }
    public partial interface GeoLifeLoadRedENResults { }
    public partial interface GeoReactions { }
    public partial interface GeoResultCombinationCase { }
    public partial interface GeoResultCombinationCases { }
    public partial interface GeoResultLoadCase { }
    public partial interface GeoResultLoadCases { }
    public partial interface GeoResultLoadCombination { }
    public partial interface GeoResultLoadCombinations { }
    public partial interface GeoStructureResults { }
    public partial interface GeoWallResults { }
    public partial interface GridAxisArc { }
    public partial interface GridAxisArcs { }
    public partial interface GridAxisGroup { }
    public partial interface GridAxisGroups { }
    public partial interface GridAxisLine { }
    public partial interface GridAxisLines { }
    public partial interface GridCart { }
    public partial interface GridCyl { }
    public partial interface GridStep { }
    public partial interface GridSteps { }
    public partial interface GridSystem { }
    public partial interface GridsCart { }
    public partial interface GridsCyl { }
    public partial interface RobinCommand { }
    public partial interface RobinDocPreferences { }
    public partial interface RobinEventManager { }
    public partial interface RobinReports { }
    public partial interface RobinTaskManager { }
    public partial interface RobinUnits { }
    public partial interface RobinVerification { }
    public partial interface RobinView { }
    public partial interface RobinViewDisplay { }
    public partial interface RobinViewLoadsDisplay { }
    public partial interface RobinViewResultsDisplay { }
}
