namespace REX.Common.Start
{
  /// <summary>
  /// Which buttons a start is creating: the installed modules, or the framework's own (external) ones.
  /// </summary>
  public enum ButtonsContext
  {
    ITEMS,
    EXTERNAL
  }
}
