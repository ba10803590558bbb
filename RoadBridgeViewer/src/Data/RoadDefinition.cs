/*
 * Names a road and holds the list of its alignments.
 */
using System.Collections.Generic;

namespace BrinoZa.Components.Viewer.Data
{
    public class RoadDefinition
    {
        public string Name { get; set; }
        public List<Alignment> Alignments { get; set; }
    }
}
