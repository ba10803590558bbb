// Stand-in for the extension framework's extension base class (REX.Common.REXExtension): the road
// data model (010) only keeps a reference to the extension that created its LandXML parser.
namespace REX.Common
{
    public partial class REXExtension
    {
    }
}
