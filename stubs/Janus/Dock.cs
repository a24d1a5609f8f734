// Replaces the Janus controls (a commercial suite that can't be had here): docking panels.
// A group of two panels docked left, in designer code (a single panel is the same without the group):
//	pm.ContainerControl = this;
//	pg.Id = new Guid("..."); pl1.Id = new Guid("..."); pl2.Id = new Guid("...");
//	pm.Panels.Add(pg);
//	pg.Panels.AddRange(new UIPanelBase[] { pl1, pl2 });	// each child panel becomes a tab of the group
//	pm.BeginPanelInfo();
//	pm.AddDockPanelInfo(pg.Id, PanelDockStyle.Left, new Size(220, 400), true);
//	pm.EndPanelInfo();
//	pg.Text = "Navigate"; pl1.Text = "Chapters"; pl1.InnerContainer = pl1Container; pl1Container.Controls.Add(tree);
//	this.Controls.Add(pg);	// before the rebars; a DockStyle.Fill control, added before or after, docks last
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
	public enum PanelDockStyle { Left, Right, Top, Bottom, Fill }
	public enum PersistMode { PanelCollection }

	/// <summary>Docks panels by their dock info and saves/loads their dock, size and visibility.</summary>
	public class UIPanelManager : Component, ISupportInitialize
	{
		readonly List<DockInfo> pending = new List<DockInfo>();
		Control containerControl;

		public UIPanelManager()
		{
			Panels = new UICollection<UIPanelBase>(p => Apply(), p => p.Name);
		}
		public UIPanelManager(IContainer container) : this() { container.Add(this); }

		/// <summary>The form. A Fill-docked control added to it (even after the panels) goes to the front of the z-order, so it docks last, in the room the panels and rebars leave.</summary>
		public Control ContainerControl
		{
			get { return containerControl; }
			set
			{
				if (containerControl != null)
					containerControl.ControlAdded -= FillLast;
				containerControl = value;
				if (value != null)
					value.ControlAdded += FillLast;
			}
		}

		internal static void FillLast(object sender, ControlEventArgs e)
		{
			if (e.Control.Dock == DockStyle.Fill)
				e.Control.BringToFront();
		}

		/// <summary>The top-level panels and groups.</summary>
		public UICollection<UIPanelBase> Panels { get; private set; }
		public PanelVisualStyle VisualStyle { get; set; }

		public void BeginPanelInfo() { }
		public void EndPanelInfo() { Apply(); }

		/// <summary>Docks the panel or group with this Id at a side of the form, with this size (width for left/right, height for top/bottom).</summary>
		public void AddDockPanelInfo(Guid id, PanelDockStyle dock, Size size, bool visible)
		{
			pending.Add(new DockInfo { Id = id, Dock = (DockStyle)Enum.Parse(typeof(DockStyle), dock.ToString()), Size = size, Visible = visible });
			Apply();
		}

		/// <summary>Accepted; panels don't float here.</summary>
		public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool floating) { }

		void Apply()
		{
			foreach (DockInfo info in pending.ToArray())
			{
				UIPanelBase p = Find(info.Id, null);
				if (p == null)
					continue;
				pending.Remove(info);
				if (!(p.Parent is TabPage))
				{
					p.Dock = info.Dock;
					p.Size = info.Size;
				}
				p.Visible = info.Visible;
			}
		}

		class DockInfo
		{
			public Guid Id;
			public DockStyle Dock;
			public Size Size;
			public bool Visible;
		}

		IEnumerable<UIPanelBase> All(IEnumerable<UIPanelBase> panels)
		{
			foreach (UIPanelBase p in panels)
			{
				yield return p;
				UIPanelGroup g = p as UIPanelGroup;
				if (g != null)
					foreach (UIPanelBase c in All(g.Panels))
						yield return c;
			}
		}

		UIPanelBase Find(Guid id, string name)
		{
			foreach (UIPanelBase p in All(Panels))
				if (id != Guid.Empty ? p.Id == id : p.Name == name)
					return p;
			return null;
		}

		/// <summary>Writes each panel's Id, Name, dock, size, visibility (and a group's selected tab) as XML.</summary>
		public void SaveLayoutFile(Stream stream, PersistMode mode)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("PanelLayout");
			doc.AppendChild(root);
			foreach (UIPanelBase p in All(Panels))
			{
				XmlElement e = doc.CreateElement("Panel");
				e.SetAttribute("Id", p.Id.ToString());
				e.SetAttribute("Name", p.Name);
				e.SetAttribute("Dock", p.Dock.ToString());
				e.SetAttribute("Width", p.Width.ToString());
				e.SetAttribute("Height", p.Height.ToString());
				e.SetAttribute("Visible", p.Shown.ToString());
				UIPanelGroup g = p as UIPanelGroup;
				if (g != null)
					e.SetAttribute("Selected", g.SelectedIndex.ToString());
				root.AppendChild(e);
			}
			doc.Save(stream);
		}

		public void LoadLayoutFile(Stream stream)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Panel"))
			{
				UIPanelBase p = Find(new Guid(e.GetAttribute("Id")), e.GetAttribute("Name"));
				if (p == null)
					continue;
				if (!(p.Parent is TabPage))
					p.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), e.GetAttribute("Dock"));
				p.Size = new Size(int.Parse(e.GetAttribute("Width")), int.Parse(e.GetAttribute("Height")));
				p.Visible = bool.Parse(e.GetAttribute("Visible"));
				UIPanelGroup g = p as UIPanelGroup;
				if (g != null && e.HasAttribute("Selected"))
					g.SelectedIndex = int.Parse(e.GetAttribute("Selected"));
			}
		}

		public void BeginInit() { }

		public void EndInit()
		{
			Apply();
			foreach (UIPanelBase p in Panels)
				if (p.Parent == null && ContainerControl != null)
					ContainerControl.Controls.Add(p);
		}
	}

	/// <summary>A panel with a caption showing Text and, when docked at a side, a grip to resize it.</summary>
	public class UIPanelBase : Panel, ISupportInitialize
	{
		readonly Label caption = new Label();
		readonly Grip grip = new Grip();
		bool shown = true;

		public UIPanelBase()
		{
			caption.Dock = DockStyle.Top;
			caption.Height = 20;
			caption.TextAlign = ContentAlignment.MiddleLeft;
			caption.BackColor = SystemColors.ActiveCaption;
			caption.ForeColor = SystemColors.ActiveCaptionText;
			grip.BackColor = SystemColors.ControlDark;
			grip.Visible = false;
			Controls.Add(caption);
			Controls.Add(grip);
		}

		public Guid Id { get; set; }
		public InheritableBoolean CloseButtonVisible { get; set; }
		/// <summary>The panel's own visibility, whatever its parent's.</summary>
		internal bool Shown { get { return shown; } }

		protected override void SetVisibleCore(bool value)
		{
			shown = value;
			base.SetVisibleCore(value);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			caption.Text = Text;
			if (Parent is TabPage)
				Parent.Text = Text;
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			caption.Visible = !(Parent is TabPage);
		}

		protected override void OnDockChanged(EventArgs e)
		{
			base.OnDockChanged(e);
			DockStyle d = Dock;
			bool side = d == DockStyle.Left || d == DockStyle.Right;
			grip.Visible = side || d == DockStyle.Top || d == DockStyle.Bottom;
			grip.Dock = d == DockStyle.Left ? DockStyle.Right : d == DockStyle.Right ? DockStyle.Left : d == DockStyle.Top ? DockStyle.Bottom : DockStyle.Top;
			grip.Size = new Size(4, 4);
			grip.Cursor = side ? Cursors.VSplit : Cursors.HSplit;
		}

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Dragging it resizes the panel.</summary>
		class Grip : Control
		{
			Point from;
			Size start;

			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				from = MousePosition;
				start = Parent.Size;
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				if (e.Button != MouseButtons.Left || Parent == null)
					return;
				int dx = MousePosition.X - from.X, dy = MousePosition.Y - from.Y;
				switch (Parent.Dock)
				{
					case DockStyle.Left: Parent.Width = Math.Max(30, start.Width + dx); break;
					case DockStyle.Right: Parent.Width = Math.Max(30, start.Width - dx); break;
					case DockStyle.Top: Parent.Height = Math.Max(30, start.Height + dy); break;
					case DockStyle.Bottom: Parent.Height = Math.Max(30, start.Height - dy); break;
				}
			}
		}
	}

	/// <summary>A panel whose controls live in its InnerContainer, which fills it below the caption.</summary>
	public class UIPanel : UIPanelBase
	{
		UIPanelInnerContainer inner;

		public UIPanel() { InnerContainer = new UIPanelInnerContainer(); }

		public UIPanelInnerContainer InnerContainer
		{
			get { return inner; }
			set
			{
				if (inner != null)
					Controls.Remove(inner);
				inner = value;
				if (value == null)
					return;
				value.Dock = DockStyle.Fill;
				Controls.Add(value);
				value.BringToFront();
			}
		}
	}

	/// <summary>A panel showing its child panels as tabs.</summary>
	public class UIPanelGroup : UIPanelBase
	{
		readonly TabControl tabs = new TabControl();

		public UIPanelGroup()
		{
			tabs.Dock = DockStyle.Fill;
			tabs.Alignment = TabAlignment.Bottom;
			Controls.Add(tabs);
			tabs.BringToFront();
			Panels = new UICollection<UIPanelBase>(AddPanel, p => p.Name);
		}

		public UICollection<UIPanelBase> Panels { get; private set; }

		public UIPanelBase SelectedPanel
		{
			get { return tabs.SelectedTab == null ? null : (UIPanelBase)tabs.SelectedTab.Controls[0]; }
			set { if (value != null) tabs.SelectedTab = value.Parent as TabPage; }
		}

		internal int SelectedIndex
		{
			get { return tabs.SelectedIndex; }
			set { if (value >= 0 && value < tabs.TabCount) tabs.SelectedIndex = value; }
		}

		void AddPanel(UIPanelBase p)
		{
			TabPage page = new TabPage(p.Text);
			p.Dock = DockStyle.Fill;
			page.Controls.Add(p);
			tabs.TabPages.Add(page);
		}
	}

	/// <summary>Holds a panel's controls; a Fill-docked one docks last, below a rebar added before it.</summary>
	public class UIPanelInnerContainer : Panel
	{
		public UIPanelInnerContainer() { ControlAdded += UIPanelManager.FillLast; }
	}
}
