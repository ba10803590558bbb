/*
 * Lazily builds and caches one binding list of string entries for the bridge. It adds one
 * StringData per string name of each top-level spanned element that supports strings. When the
 * bridge has girders, it then adds one per string name of each girder in each girder group. The
 * list is built on the first call, and the same instance is returned afterwards.
 */
using System.ComponentModel;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.Utilities;


namespace REX.Bridges.Common.Bridge
{
    public partial class BBridge
    {
        /// <summary>
        /// Gets all strings that can be extracted from the bridge's spanned elements and girders.
        /// </summary>
        public BindingList<StringData> GetAllAvailableStrings()
        {
            // This method builds the list only while the cache is null and never rebuilds it, so
            // later element changes are not reflected by calling it again.
            if (_strings == null)
            {
                _strings = new BindingList<StringData>();
                // Only the top-level elements returned by GetElements are scanned here, not their
                // nested children.
                foreach (var element in GetElements())
                {
                    if ((element is BSpannedElement) && (element as BSpannedElement).AsISupportsStringsBElement != null)
                    {
                        foreach (var name in (element as BSpannedElement).AsISupportsStringsBElement.StringNames())
                        {
                            var data = new StringData(element as BSpannedElement, name);
                            _strings.Add(data);
                        }
                    }
                }

                if (this is IBridgeWithGirders)
                {
                    foreach (var girderGroup in (this as IBridgeWithGirders).GirderGroups)
                    {
                        foreach (var girder in girderGroup.Elements)
                        {
                            foreach (var name in girder.AsISupportsStringsBElement.StringNames())
                            {
                                var data = new StringData(girder, name);
                                _strings.Add(data);
                            }
                        }
                    }
                }
            }

            return _strings;
        }

        private BindingList<StringData> _strings;
    }
}
