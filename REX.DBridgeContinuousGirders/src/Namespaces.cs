// Namespaces that files of this part name in a using and use nothing from.
namespace REX.DBridgeRoadDataModel.ProfileRoad { }
namespace REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Married { }
namespace REX.DBridgeContinuousGirders.Main.ViewModel.Parts.OnePiece { }
namespace REX.DBridgeContinuousGirders.Main.ViewModel.Parameters { }
namespace CommonConverters.Extensions { }
namespace CommandHandlers { }
namespace REX.Controls.WPF.ViewModels { }
