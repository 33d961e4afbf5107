// Stand-in for the docking library (WeifenLuo.WinFormsUI.Docking): DockPanel, a plain Panel that hosts each
// DockContent by its DockState. Document contents fill the free space, DockLeft/Right/Top/Bottom contents are
// docked at that side with a Splitter, Float contents are separate windows owned by the panel's form.
// No tabs, captions, auto-hide or drag-docking.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
	public class DockPanel : Panel
	{
		// Docked side contents in placement order (the first is nearest the edge), each with its splitter.
		private readonly List<DockContent> sideContents = new List<DockContent>();
		private readonly Dictionary<DockContent, Splitter> splitters = new Dictionary<DockContent, Splitter>();

		public DockContent ActiveAutoHideContent { get; set; }
		public bool DockTabStatusDocument { get; set; }
		public bool DockTabStatusToolWindow { get; set; }
		public DocumentStyle DocumentStyle { get; set; } = DocumentStyle.DockingSdi;
		public DockPanelSkin Skin { get; set; } = new DockPanelSkin();

		public Color DockBackColor
		{
			get { return BackColor; }
			set { BackColor = value; }
		}

		/// <summary>
		/// The panel hosts the documents itself (DockingSdi), so an MDI form's client area is not used: it is
		/// hidden, since under Mono a form whose handle is recreated (ShowInTaskbar set late) puts it in front.
		/// </summary>
		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			Form form = FindForm();
			if (form != null)
				foreach (Control control in form.Controls)
					if (control is MdiClient)
						control.Visible = false;
		}

		/// <summary>Puts the content at its place for the given state (it is not shown here).</summary>
		internal void Place(DockContent content, DockState state)
		{
			Remove(content);
			if (state == DockState.Float)
			{
				if (content.TopLevel == false)
				{
					content.Dock = DockStyle.None;
					content.TopLevel = true;
				}
				content.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				content.ShowInTaskbar = false;
				return;
			}

			Size size = content.ClientSize;
			// A docked content is sized by its dock, not by its font: no scaling at load (under Mono the
			// fonts differ from the designer's and would stretch the anchored children past the content).
#pragma warning disable 618
			content.AutoScale = false;
#pragma warning restore 618
			content.AutoScaleMode = AutoScaleMode.None;
			content.TopLevel = false;
			content.FormBorderStyle = FormBorderStyle.None;
			Controls.Add(content);
			if (state == DockState.Document)
			{
				content.Dock = DockStyle.Fill;
			}
			else
			{
				DockStyle side = state == DockState.DockLeft ? DockStyle.Left
					: state == DockState.DockTop ? DockStyle.Top
					: state == DockState.DockBottom ? DockStyle.Bottom : DockStyle.Right;
				content.Dock = side;
				if (side == DockStyle.Left || side == DockStyle.Right)
					content.Width = size.Width;
				else
					content.Height = size.Height;
				Splitter splitter = new Splitter();
				splitter.Dock = side;
				splitter.Visible = content.Visible;
				Controls.Add(splitter);
				splitters[content] = splitter;
				sideContents.Add(content);
				content.VisibleChanged += OnContentVisibleChanged;
			}
			ArrangeZOrder();
		}

		/// <summary>Owns a floating content by the panel's form, once that form exists.</summary>
		internal void SetOwner(DockContent content)
		{
			Form form = FindForm();
			if (form != null && content.TopLevel && content.Owner != form && form != content)
				content.Owner = form;
		}

		private void Remove(DockContent content)
		{
			Splitter splitter;
			if (splitters.TryGetValue(content, out splitter))
			{
				Controls.Remove(splitter);
				splitter.Dispose();
				splitters.Remove(content);
				sideContents.Remove(content);
				content.VisibleChanged -= OnContentVisibleChanged;
			}
			if (content.Parent == this)
				Controls.Remove(content);
		}

		// Docking lays out the controls from the back of the z-order: side contents first (each followed by
		// its splitter), documents last so they get the space that is left.
		private void ArrangeZOrder()
		{
			for (int i = sideContents.Count - 1; i >= 0; i--)
			{
				splitters[sideContents[i]].SendToBack();
				sideContents[i].SendToBack();
			}
		}

		private void OnContentVisibleChanged(object sender, System.EventArgs e)
		{
			DockContent content = (DockContent)sender;
			Splitter splitter;
			if (splitters.TryGetValue(content, out splitter))
				splitter.Visible = !content.IsHidden;
		}
	}
}
