// Stand-in for the docking library (WeifenLuo.WinFormsUI.Docking): DockContent, a Form that a DockPanel hosts.
// Show(DockPanel, DockState) places it once (docked inside the panel as a borderless child, or floating as a
// window owned by the panel's form); later Show()/Hide() keep that place. Also carries the help members and
// SetLanguage of the fork the program was built against. Closing it by the user hides it.
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
	public class DockContent : Form
	{
		protected HelpProvider mHelpProvider;

		private DockPanel dockPanel;
		private DockState dockState = DockState.Float;
		private bool shown;
		private string tabText;
		private string helpFileName;
		private string helpKeyword;
		private HelpNavigator helpNavigator = HelpNavigator.Topic;

		public DockContent()
		{
			mHelpProvider = new HelpProvider();
		}

		public DockAreas DockAreas { get; set; } = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight
			| DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;

		/// <summary>True while the content is not shown (before its first Show and after Hide).</summary>
		public bool IsHidden
		{
			get { return !shown; }
		}

		public string TabText
		{
			get { return tabText ?? Text; }
			set { tabText = value; }
		}

		public string HelpFileName
		{
			get { return helpFileName; }
			set
			{
				helpFileName = value;
				if (string.IsNullOrEmpty(mHelpProvider.HelpNamespace))
					mHelpProvider.HelpNamespace = value;
			}
		}

		public string HelpNamespace
		{
			get { return mHelpProvider.HelpNamespace; }
			set { mHelpProvider.HelpNamespace = value; }
		}

		public string HelpKeyword
		{
			get { return helpKeyword; }
			set
			{
				helpKeyword = value;
				mHelpProvider.SetHelpKeyword(this, value);
			}
		}

		public HelpNavigator HelpNavigator
		{
			get { return helpNavigator; }
			set
			{
				helpNavigator = value;
				mHelpProvider.SetHelpNavigator(this, value);
			}
		}

		/// <summary>Places the content in the panel (first call, or another panel/state) and shows it.</summary>
		public void Show(DockPanel dockPanel, DockState dockState)
		{
			if (dockPanel == null)
				throw new ArgumentNullException("dockPanel");
			if (this.dockPanel != dockPanel || this.dockState != dockState)
			{
				this.dockPanel = dockPanel;
				this.dockState = dockState;
				dockPanel.Place(this, dockState);
			}
			Show();
		}

		/// <summary>Shows the content at the place it already has in that panel (floating if it has none).</summary>
		public void Show(DockPanel dockPanel)
		{
			if (this.dockPanel == dockPanel)
				Show(dockPanel, dockState);
			else
				Show(dockPanel, (DockAreas & DockAreas.Float) != 0 ? DockState.Float : DockState.Document);
		}

		/// <summary>Sets the UI culture of the calling thread; the texts are translated elsewhere.</summary>
		public virtual void SetLanguage(string language)
		{
			if (string.IsNullOrEmpty(language))
				return;
			try
			{
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
			}
			catch (ArgumentException)
			{
				// not a culture name: keep the current one
			}
		}

		protected override void SetVisibleCore(bool value)
		{
			shown = value;
			bool floating = value && dockPanel != null && dockState == DockState.Float;
			if (floating)
				dockPanel.SetOwner(this);
			base.SetVisibleCore(value);
			// a window created before its owner would otherwise stay below it
			if (floating && IsHandleCreated)
				BringToFront();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && e.CloseReason == CloseReason.UserClosing && dockPanel != null)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
