namespace REX.Common.Start
{
  /// <summary>
  /// Where a start shows its buttons.
  /// </summary>
  public enum UIComponents
  {
    TABS
  }
}
