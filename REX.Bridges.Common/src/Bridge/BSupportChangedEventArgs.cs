/*
 * Event arguments holding one value, the previous support, set only at construction.
 */
using System;

namespace REX.Bridges.Common.Bridge
{
  public class BSupportChangedEventArgs : EventArgs
  {
    public BSupportChangedEventArgs(BSupport oldSupport)
    {
      this.OldSupport = oldSupport;
    }

    public BSupport OldSupport { get; private set; }
  }
}
