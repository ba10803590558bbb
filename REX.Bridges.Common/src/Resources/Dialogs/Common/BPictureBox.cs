/*
 * A REXPictureBox subclass that adds no behaviour of its own.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	using REX.Controls.Forms;
	using System.Windows.Forms;

	public class BPictureBox : REXPictureBox
	{
		public BPictureBox() : base() { }
	}
}
