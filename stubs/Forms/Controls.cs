// Stand-in for the maker's framework library (RaltaLia.Windows.Forms): the tool strip and label
// classes (plain ToolStrip and Label) and the small non-modal message window.
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	public class LVToolStrip : ToolStrip
	{
	}

	public class LVLabel : Label
	{
	}

	/// <summary>Shows one small non-modal message window at a time, on the calling (UI) thread.</summary>
	public static class LVMessagePopper
	{
		private static Form popup;

		public static void Show(string message)
		{
			Close();
			popup = new Form
			{
				FormBorderStyle = FormBorderStyle.FixedToolWindow,
				ControlBox = false,
				ShowInTaskbar = false,
				TopMost = true,
				StartPosition = FormStartPosition.CenterScreen,
				ClientSize = new Size(320, 80),
			};
			popup.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			popup.Show();
		}

		public static void Close()
		{
			if (popup == null)
				return;
			popup.Close();
			popup.Dispose();
			popup = null;
		}
	}
}
