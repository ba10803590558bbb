/*
 * Abstract BUserControl subclass that has only a protected constructor, so it can be derived from
 * but not created directly.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public abstract class BTextUserControl : BUserControl
    {
        protected BTextUserControl() : base() { }

    }
}
