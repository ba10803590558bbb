/*
 * Asks the user to pick a point in the connected application and copies its coordinates onto the
 * caller's object, which stays unchanged on cancel or any error.
 */
using CivilInterop;
using Microsoft.VisualBasic;

namespace CorridorInterop
{
    public partial class CorridorReader : CivilInteropBase
    {
        public void FillReferencePoint(dynamic p1, string promptString)
        {
            try
            {
                if (ConnectDocument(_documentName))
                {
                    // Brings the application window forward so the user can pick.
                    Interaction.AppActivate(_ieApp.Caption);
                        _eDoc.Utility.Prompt(promptString);
                        var point = _eDoc.Utility.GetPoint();
                        if (point != null)
                        {
                            p1.X = point[0];
                            p1.Y = point[1];
                            p1.Z = point[2];
                        } 
                    
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Runs even when connecting fails.
                CloseDocument();
            }
        }

    }
}
