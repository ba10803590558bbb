/*
 * A plain Label subclass that adds no behaviour of its own.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	using System.Windows.Forms;

	public class BLabel : Label
	{
		public BLabel() : base() { }
	}
}
