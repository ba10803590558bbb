// Stand-in for the outside calculation program's DorveRix COM type library (Interop.DorveRix): the I-interfaces that the interop part names but does not declare (names only).
namespace DorveRix
{
    public partial interface IGeoBeamSupports { }
    public partial interface IGeoCalculations { }
    public partial interface IGeoColumnResults { }
    public partial interface IGeoDiagramPoints { }
    public partial interface IGeoFigureResults { }
    public partial interface IGeoLifeLoadRedASCEResults { }
    public partial interface IGeoLifeLoadRedENResults { }
    public partial interface IGeoObjects { }
    public partial interface IGeoReactions { }
    public partial interface IGeoResultCombinationCases { }
    public partial interface IGeoResultLoadCases { }
    public partial interface IGeoResultLoadCombinations { }
    public partial interface IGeoStructureResults { }
    public partial interface IGeoWallResults { }
    public partial interface IGridAxisArcs { }
    public partial interface IGridAxisGroups { }
    public partial interface IGridAxisLines { }
    public partial interface IGridSteps { }
    public partial interface IGridSystem { }
}
