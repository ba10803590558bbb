/*
 * Prompts the user of the connected drawing for an origin point and then a rotation point, copying
 * each picked point's three coordinates into the X, Y and Z of p1 and p2.
 */
using Microsoft.VisualBasic;
using CivilInterop;

namespace CorridorInterop
{
    public partial class CorridorReader : CivilInteropBase
    {
        public void FillReferencePoints(dynamic p1, dynamic p2, string promptOriginPoint, string promptRotationPoint)
        {
            try
            {
                if (ConnectDocument(_documentName))
                {
                    // Brings the application window forward so the user can pick points.
                    Interaction.AppActivate(_ieApp.Caption);
                    _eDoc.Utility.Prompt(promptOriginPoint);
                    dynamic pBase = _eDoc.Utility.GetPoint();
                    // If no point comes back, p1 keeps its values and the second prompt still
                    // runs.
                    if (pBase != null)
                    {
                        p1.X = pBase[0];
                        p1.Y = pBase[1];
                        p1.Z = pBase[2];
                    }
                    _eDoc.Utility.Prompt(promptRotationPoint);
                    dynamic pRotate = _eDoc.Utility.GetPoint();
                    if (pRotate != null)
                    {
                        p2.X = pRotate[0];
                        p2.Y = pRotate[1];
                        p2.Z = pRotate[2];
                    }
                }

            }
            catch
            {
                // An exception leaves p1 and p2 unchanged or partly filled.
                return;
            }
            finally
            {
                // Runs on every path, including when ConnectDocument returns false.
                CloseDocument();
            }
        }
    }
}
