using REX.Bridges.Common.Resources.Dialogs.Common;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
  /// <summary>
  /// Panel type with no members of its own beyond BPanel.
  /// </summary>
  public class BElementFamilyControl : BPanel
  {
  }
}
