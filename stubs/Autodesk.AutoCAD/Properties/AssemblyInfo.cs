// Stand-in for the CAD host's .NET API: the host stand-in (CadHost) and the road API stand-in reach the
// drawing storage and the command line, which the parts reach only through the API.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CadHost")]
[assembly: InternalsVisibleTo("Autodesk.Civil")]
