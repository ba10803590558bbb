// Namespace that 009 names in a using and uses nothing from.
namespace REX.DBridgesBeamsGirder.Main.ViewModel
{
}
