// Namespaces that the files of this assembly name in using directives but take nothing from.
namespace RoadDataModel.Common.BindingObject.Widgets { }
namespace RoadDataModel.Common.Controls { }
namespace RoadDataModel.KML { }
namespace RoadDataModel.Properties { }
namespace RoadDataModel.Files { }
namespace RoadDataModel.Interfaces { }
namespace RoadDataModel.TopologyModel { }
namespace REX.Common.Extensions.Advanced { }
namespace REX.Foundation.Utilities.Files { }
