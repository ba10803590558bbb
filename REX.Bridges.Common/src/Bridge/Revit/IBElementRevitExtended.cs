/*
 * Adds direct access to the placed family instance and its family document.
 */
using Autodesk.Revit.DB;

namespace REX.Bridges.Common.Bridge.Revit
{
    public interface IBElementRevitExtended : IBElementRevit
    {
        FamilyInstance FamilyInstance { get; }

        Document FamilyDocument { get; }
    }
}
