/*
 * Releases the COM object held in _ioApp, swallowing any error, and calls PickCorridors only when
 * CorridorNames is empty.
 */
using System;

namespace CorridorInterop
{
    public partial class CorridorReader : CivilInterop.CivilInteropBase
    {
        private void CloseDocument()
        {
            try
            {
                if (_ioApp != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(_ioApp);
                    // Clearing the field makes a repeated CloseDocument call skip the release.
                    _ioApp = null;
                }
            }
            catch { }
        }

        private void SelectCorridors(string promptCorridor)
        {
            if (this.CorridorNames.Count <= 0)
                PickCorridors(promptCorridor);
        }
    }
}
