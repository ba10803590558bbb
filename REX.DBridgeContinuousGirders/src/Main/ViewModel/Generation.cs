/*
 * Delegate taking an int callback, a string callback and a parameterless callback.
 */
using System;

namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    public delegate void Generation(Action<int> totalAction, Action<string> incrementAction, Action endAction);

}
