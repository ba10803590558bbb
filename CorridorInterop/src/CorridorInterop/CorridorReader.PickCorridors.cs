/*
 * Asks the user in the CAD application to pick corridors, then checks every two seconds until the
 * pickfirst selection set holds something. It adds the name of each selected entity whose entity
 * or object name contains "Corridor" to CorridorNames, and repeats until at least one is
 * collected. Any exception leaves the method silently.
 */
using Microsoft.VisualBasic; 
using System;

namespace CorridorInterop
{
    public partial class CorridorReader : CivilInterop.CivilInteropBase
    {
        private void PickCorridors(string promptCorridor)
        {

            try
            {
                // Clearing first means the loop's exit test counts only corridors picked during
                // this call.
                CorridorNames.Clear();

                bool waitForSelection = false;

                do
                {
                    // Bring CAD to front
                    Interaction.AppActivate(_ieApp.Caption);

                    if (!waitForSelection)
                    {
                        _eDoc.Utility.Prompt(promptCorridor + "\n");
                        waitForSelection = true;
                    }
                    _eDoc.SendCommand("Select\r\n"); // send a AutoCAD command to wait for corridor selection

                    do
                    {
                        System.Threading.Thread.Sleep(2000);

                        try
                        {
                            // A null selection set ends the method right away, leaving
                            // CorridorNames empty.
                            if (_eDoc.PickfirstSelectionSet != null)
                            {
                                // A non-empty set ends polling; errors reading the set are
                                // swallowed and polling continues.
                                waitForSelection = _eDoc.PickfirstSelectionSet.Count == 0;
                            }
                            else
                            {
                                return;
                            }

                        }
                        catch { }

                    } while (waitForSelection);

                    _eDoc.SendCommand("\r\n"); // Clear Command line

                    foreach (dynamic corridor in _eDoc.PickfirstSelectionSet)
                    {
                        if (corridor.EntityName.Contains("Corridor") || corridor.ObjectName.Contains("Corridor"))
                        {
                            CorridorNames.Add(corridor.Name);
                        }
                    }

                    try
                    {
                        // Runs after each pass's collection, before the count check, with its
                        // failures ignored.
                        LoadCommand();
                        _eDoc.SendCommand("ClearSelection\r\n"); // clear selection
                    }
                    catch { }
                }
                while (CorridorNames.Count < 1);

            }

            catch 
            {
            }



        }



    }

}
