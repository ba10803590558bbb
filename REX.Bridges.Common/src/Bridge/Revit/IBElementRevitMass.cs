using REX.Bridges.Common.Geometry;

using Autodesk.Revit.DB;

namespace REX.Bridges.Common.Bridge.Revit
{
    /// <summary>
    /// Defines an interface of a revit element that can be contained in a mass family.
    /// </summary>
    public interface IBElementRevitMass : IBElementRevitExtended
    {
        /// <summary>
        /// Creates a MassFamilyInstance from TypicalMassFamilyName
        /// and the returns the MassFamilyInstance.
        /// If a FamilyInstance exists, it also copies FamilyInstance's
        /// Parameters to the MassFamilyInstance;
        /// otherwise uses the CreateNew() to create a MassFamilyInstnace.
        /// </summary>
        bool CreateMassFamilyDocument();

        /// <summary>
        /// Creates a CombinableElement from the uses the TypicalMassFamilyName
        /// and the massFamilyInstance.
        /// </summary>
        /// <param name="massFamilyDocument"></param>
        bool CreateCombinableElement(Document massFamilyDocument);

        /// <summary>
        /// Updates every additional properties of the MassFamilyInstance.
        /// </summary>
        /// <remarks>Don't rename this because it overrides abstract method defined in base class.</remarks>
        bool UpdateFamilyParameters();

        /// <summary>
        /// Updates parameters of the element in its own family document.
        /// </summary>
        /// <param name="crossSection"></param>
        bool UpdateFamilyParameters(BCrossSection crossSection);

        /// <summary>
        /// Updates the extra family parameters beyond the standard ones.
        /// </summary>
        bool UpdateMoreFamilyParameters();


        /// <summary>
        /// Returns this mass document that is on the stage.
        /// </summary>
        Document MassFamilyDocument { get; }
        
        /// <summary>
        /// Returns a file path of the current mass family document.
        /// </summary>
        string MassFamilyFilePath { get; }
        
        /// <summary>
        /// Returns family name extracted from file path of the current mass family document.
        /// </summary>
        string MassFamilyName { get; }


        /// <summary>
        /// Returns the combinable element
        /// whose family instance is ready to be combined while drawing a bridge.
        /// </summary>
        CombinableElement CombinableElement { get; }


        /// <summary>
        /// Joins/Combines this and elements into one element.
        /// If an error occurrs, delete this combinable element,
        /// and retun null otherwise create a combinable element and retun it.
        /// </summary>
        /// <param name="element"></param>
        bool Join(IBElementRevitMass element);
    }
}
