/*
 * A list of cross sections that, being a BindingList, raises change notifications for data
 * binding.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BrinoZa.Components.Viewer.Data
{
    public class CrossSectionCollection : BindingList<CrossSection>
    {
        public void SortCrossSectionsBySTA()
        {
            throw new NotImplementedException();
        }    
    }
}
