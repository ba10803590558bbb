/*
 * Binds the reader to a pair of documents, one from each of two application objects, and caches
 * their databases in fields so later calls can reuse them. ConnectDocument either takes each
 * application's active document or searches both document collections for a matching name,
 * activating the match. It reports success only when both sides end up with a document, and
 * setting _firstRun marks a fresh connection on the e side.
 */
using System;
#pragma warning disable RECS0022
using System.Runtime.CompilerServices;

namespace CorridorInterop
{
    /// <summary>
    /// Code uses object types, and they are accessed directly into the object.
    /// </summary>
    public partial class CorridorReader: CivilInterop.CivilInteropBase
    {
        private bool ConnectDocument(string documentName = null)
        {
            bool r1 = false;
            bool r2 = false;
            // A connection is redone if either cached database is missing. When both are already
            // present, all lookups are skipped and true is returned.
            if (_aData == null || _eData == null)
            {
                // Both application fields are cleared before the lookups below, so both sides are
                // re-resolved together.
                _ioApp = null;
                _ieApp = null;

                // With no name given, each side takes its own active document independently, so
                // one side may connect while the other does not.
                if (documentName == null)
                {
                    if (IoApp.ActiveDocument != null)
                    {
                        _aDoc = _ioApp.ActiveDocument;
                        _aData = _aDoc.Database;
                        r1 = true;
                    }
                    if (IeApp.ActiveDocument != null)
                    {
                        _eDoc = _ieApp.ActiveDocument;
                        _eData = _eDoc.Database;
                        r2 = true;
                        _firstRun = true;
                    }
                    _documentName = (string)_eDoc.Name;
                }
                else
                {
                    foreach (var d in IeApp.Documents)
                    {
                        // A document that throws while being read or activated is skipped, and the
                        // search moves on to the next one.
                        try
                        {
                            if (d.Name == documentName)
                            {
                                _eDoc = d;
                                _eData = _eDoc.Database;
                                // Only the matched document is activated, and only once, since
                                // break ends the search.
                                if (!_eDoc.Active)
                                {
                                    _eDoc.Activate();
                                }

                                r2 = true;
                                _firstRun = true;
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Just skip it ;)
                        }
                    }
                    foreach (var d in IoApp.Documents)
                    {
                        try
                        {
                            if (d.Name == documentName)
                            {
                                _aDoc = d;
                                _aData = _aDoc.Database;
                                if (!_aDoc.Active)
                                {
                                    _aDoc.Activate();
                                }

                                r1 = true;
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Just skip it ;)
                        }
                    }
                }
            }
            else
            {
                r1 = r2 = true;
            }

            // For example, if only the e-side name matched, r2 is true but r1 is false, so false
            // is returned while _eData stays set and the next call reconnects.
            return r1 && r2;
        }
    }
}
