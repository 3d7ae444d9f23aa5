using System.Windows.Forms;

namespace bratarex
{
	/// <summary>
	/// A message box kept above other windows: it is owned by a hidden top-most form.
	/// </summary>
	internal static class TopMostMessageBox
	{
		internal static DialogResult Show(string text)
		{
			return Show(text, string.Empty, MessageBoxButtons.OK);
		}

		internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			using (Form owner = new Form())
			{
				owner.TopMost = true;
				owner.ShowInTaskbar = false;
				return MessageBox.Show(owner, text, caption, buttons);
			}
		}
	}
}
