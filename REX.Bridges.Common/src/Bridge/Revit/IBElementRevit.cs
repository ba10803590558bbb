using System;
using System.Collections.ObjectModel;
using System.Drawing;

using REX.Bridges.Common.Bridge.Context;
using REX.Bridges.Common.Collections;

using Autodesk.Revit.DB;

namespace REX.Bridges.Common.Bridge.Revit
{
    /// <summary>
    /// Defines an interface of a bridge element
    /// </summary>
    /// <remarks>
    /// 1. Revit Families are created when they are updated or validated.
    /// CreateNew or ConverTo method does not create FamilyInstance even though familyName exist.
    /// Revit Families are created via IBElementRevit.Update() 
    /// and revit class library is updated via IBElementRevit.Validate().
    /// 
    /// 2. Class Library is validated by IBElementRevit.Refresh() 
    /// and UI file is updated vis IBElementRevit.RefreshFromFamily().
    /// </remarks>
    public interface IBElementRevit : IBElementContext
    {
        /// <summary>
        /// Occurs when the property more parameters has changed.
        /// </summary>
        event EventHandler MoreParametersChanged;

        /// <summary>
        /// Determines whether any elements can be refreshed from Revit document.
        /// Which is preferred than Refresh.
        /// </summary>
        bool CanRefresh();

        /// <summary>
        /// Returns a text dump of this element for diagnostics.
        /// </summary>
        string DumpInformation();

        /// <summary>
        /// The family file and type name that are used when the element is created.
        /// </summary>
        string CreateFamilyFilePath { get; }

        string CreateFamilyTypeName { get; }

        /// <summary>
        /// Returns the element which this element belongs to.
        /// </summary>
        BElement Element { get; }

        /// <summary>
        /// Prepares the element before use.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Locations of the family that is in use.
        /// </summary>
        string FamilyDirectoryPath { get; }

        string FamilyFilePath { get; }

        /// <summary>
        /// The image shown for the family.
        /// </summary>
        Image FamilyImage { get; }

        /// <summary>
        /// Revit element id of the placed instance, kept as an int.
        /// </summary>
        int FamilyInstanceId { get; set; }

        /// <summary>
        /// Returns variable revit family's name that is contained in one family file.
        /// </summary>
        string FamilyName { get; }

        /// <summary>
        /// Index into FamilyNames.
        /// </summary>
        int FamilyNameIndex { get; }

        /// <summary>
        /// The choices for the family name.
        /// </summary>
        ReadOnlyCollection<string> FamilyNames { get; }

        /// <summary>
        /// Returns variable revit family's name that is contained in one family file.
        /// </summary>
        string FamilyTypeName { get; }

        /// <summary>
        /// Index into FamilyTypeNames.
        /// </summary>
        int FamilyTypeNameIndex { get; }

        /// <summary>
        /// The choices for the family type name.
        /// </summary>
        ReadOnlyCollection<string> FamilyTypeNames { get; }

        /// <summary>
        /// The extra parameters read from the family; MoreParametersChanged signals changes.
        /// </summary>
        BReadOnlyCollection<IBParameter> MoreParameters { get; }

        /// <summary>
        /// Fallback family name and path, with its image.
        /// </summary>
        string DefaultFamilyName { get; }

        string DefaultFamilyPath { get; }

        Image DefaultImage { get; }

        /// <summary>
        /// Refreshes the element from the actual element in a bridge product.
        /// </summary>
        new void Refresh();

        /// <summary>
        /// Refreshes apparent properties if element's FamilyInstance is implemented from 
        /// FamilyFile explicitly. Therefore following, which includes ImageFile, DocumentFile,
        /// FamilyTypeName should be updated:
        /// {
        ///     Image = &lt;ImageFile, DocumentFile&gt;
        ///     Default.FamilyTypeName = &lt;FamilyTypeName, FamilyInstance&gt;
        ///     NewOnly.FamilyTypeName = &lt;FamilyTypeName, FamilyInstance&gt;
        /// }
        /// </summary>
        void RefreshFromFamily();

        /// <summary>
        /// Validates this element with variable Type of Object in a given Document
        /// with itself in bridge documenet.
        /// </summary>
        bool Validate(BElementMessages validationMessages);
    }
}
