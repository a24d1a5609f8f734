// Replaces the Janus controls (a commercial suite that can't be had here): command manager, commands, bars, rebars, context menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace Janus.Windows.UI.CommandBars
{
	public enum CommandType { Command, Separator, ComboBoxCommand, TextBoxCommand }
	public enum CommandStyle { TextImage, ImageOnly, Text }
	public enum CommandBarType { ToolBar, Menu }

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(UICommand command) { Command = command; }
		public UICommand Command { get; private set; }
	}

	/// <summary>
	/// A command. The manager holds one command per Key; bars, menus and context menus hold placed
	/// copies (other instances with the same Key) that show the manager's command's values, except
	/// those they set themselves. Changes show on screen at once.
	/// </summary>
	public class UICommand : Component
	{
		internal object owner;
		string key = "", text, toolTipText;
		Image image;
		int imageIndex = -1, controlWidth;
		CommandType? type;
		InheritableBoolean visible, enabled, isChecked;
		Control hosted;

		public UICommand()
		{
			Commands = new UICollection<UICommand>(c => { c.owner = this; Changed(true); }, c => c.Key);
		}
		public UICommand(string key) : this() { this.key = key; }
		public UICommand(string key, string text) : this(key) { this.text = text; }

		public string Key { get { return key; } set { key = value ?? ""; Changed(true); } }
		public string Name { get; set; }
		/// <summary>Sub-commands (a sub-menu); a placed copy without its own shows the manager's command's.</summary>
		public UICollection<UICommand> Commands { get; private set; }

		public string Text
		{
			get { UICommand m = Master; return text ?? (m != this ? m.Text : ""); }
			set { text = value; Changed(false); }
		}
		public string ToolTipText
		{
			get { UICommand m = Master; return toolTipText ?? (m != this ? m.ToolTipText : ""); }
			set { toolTipText = value; Changed(false); }
		}
		public Image Image
		{
			get { UICommand m = Master; return image ?? (m != this ? m.Image : null); }
			set { image = value; Changed(false); }
		}
		/// <summary>Index into the manager's ImageList; shown before Image.</summary>
		public int ImageIndex
		{
			get { UICommand m = Master; return imageIndex >= 0 || m == this ? imageIndex : m.ImageIndex; }
			set { imageIndex = value; Changed(false); }
		}
		public CommandType CommandType
		{
			get { UICommand m = Master; return type ?? (m != this ? m.CommandType : CommandType.Command); }
			set { type = value; Changed(true); }
		}
		/// <summary>Width of the hosted combo box or text box (0: its own default).</summary>
		public int ControlWidth
		{
			get { UICommand m = Master; return controlWidth > 0 || m == this ? controlWidth : m.ControlWidth; }
			set { controlWidth = value; Changed(true); }
		}
		public InheritableBoolean Visible { get { return visible; } set { visible = value; Changed(false); } }
		public InheritableBoolean Enabled { get { return enabled; } set { enabled = value; Changed(false); } }
		public InheritableBoolean Checked { get { return isChecked; } set { isChecked = value; Changed(false); } }

		/// <summary>The UIComboBox or TextBox of a combo/text-box command, one instance per Key.</summary>
		public Control Control
		{
			get
			{
				CommandType t = CommandType;
				if (t != CommandType.ComboBoxCommand && t != CommandType.TextBoxCommand)
					return null;
				UICommand m = Master;
				if (m.hosted == null)
					m.hosted = t == CommandType.ComboBoxCommand ? (Control)new UIComboBox() : new TextBox();
				return m.hosted;
			}
		}
		public UIComboBox GetUIComboBox() { return Control as UIComboBox; }
		public TextBox GetTextBox() { return Control as TextBox; }

		internal UICommandManager Manager
		{
			get
			{
				UICommandBar bar = owner as UICommandBar;
				UIContextMenu menu = owner as UIContextMenu;
				UICommand parent = owner as UICommand;
				return owner as UICommandManager ?? (bar != null ? bar.CommandManager
					: menu != null ? menu.CommandManager : parent != null ? parent.Manager : null);
			}
		}

		/// <summary>The manager's command with this Key (this one if none).</summary>
		internal UICommand Master
		{
			get
			{
				UICommandManager m = Manager;
				return (m == null ? null : m.Commands[key]) ?? this;
			}
		}

		UICollection<UICommand> Children
		{
			get { UICommand m = Master; return Commands.Count > 0 || m == this ? Commands : m.Commands; }
		}

		InheritableBoolean Inherit(InheritableBoolean own, Func<UICommand, InheritableBoolean> get)
		{
			UICommand m = Master;
			return own != InheritableBoolean.Default || m == this ? own : get(m);
		}

		Image ShownImage
		{
			get
			{
				UICommandManager mgr = Manager;
				ImageList list = mgr == null ? null : mgr.ImageList;
				Image i = list != null && imageIndex >= 0 && imageIndex < list.Images.Count ? list.Images[imageIndex] : image;
				UICommand m = Master;
				return i ?? (m != this ? m.ShownImage : null);
			}
		}

		void Changed(bool rebuild)
		{
			UICommandManager m = Manager;
			if (m != null)
				m.Changed(rebuild);
		}

		internal ToolStripItem MakeItem(object source, bool inMenu)
		{
			ToolStripItem item;
			Control control = Control;
			if (CommandType == CommandType.Separator)
				item = new ToolStripSeparator();
			else if (control != null)
			{
				if (ControlWidth > 0)
					control.Width = ControlWidth;
				item = new Host(control);
			}
			else
			{
				if (inMenu || Children.Count > 0)
				{
					// On a tool bar: a split button, whose button part runs the command and whose arrow shows the sub-commands.
					ToolStripDropDownItem menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripSplitButton();
					foreach (UICommand c in Children)
						menu.DropDownItems.Add(c.MakeItem(source, true));
					item = menu;
				}
				else
					item = new ToolStripButton();
				item.Click += (sender, e) =>
				{
					ToolStripSplitButton split = sender as ToolStripSplitButton;
					if (Children.Count == 0 || split != null && !split.DropDownButtonPressed)
						Clicked(source);
				};
			}
			item.Name = string.IsNullOrEmpty(Name) ? key : Name;
			item.Tag = this;
			return item;
		}

		void Clicked(object source)
		{
			CommandEventArgs e = new CommandEventArgs(this);
			UICommandBar bar = source as UICommandBar;
			UIContextMenu menu = source as UIContextMenu;
			if (bar != null)
				bar.OnCommandClick(e);
			if (menu != null)
				menu.OnCommandClick(e);
			UICommandManager m = Manager;
			if (m != null)
				m.OnCommandClick(e);
		}

		/// <summary>Keeps the hosted control's own size (Mono would shrink a TextBox).</summary>
		class Host : ToolStripControlHost
		{
			public Host(Control control) : base(control) { }
			public override Size GetPreferredSize(Size constrainingSize) { return Control.Size; }
		}

		/// <summary>Shows each item's command's current values; drop-down items show image and text.</summary>
		internal static void Walk(ToolStripItemCollection items, ToolStripItemDisplayStyle style)
		{
			foreach (ToolStripItem item in items)
			{
				UICommand c = item.Tag as UICommand;
				if (c != null)
					c.Apply(item, style);
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown != null)
					Walk(dropDown.DropDownItems, ToolStripItemDisplayStyle.ImageAndText);
			}
		}

		void Apply(ToolStripItem item, ToolStripItemDisplayStyle style)
		{
			item.Visible = Inherit(visible, c => c.visible) != InheritableBoolean.False;
			InheritableBoolean on = Inherit(enabled, c => c.enabled);
			// A hosted control keeps the Enabled its code gives it unless the command sets one.
			if (!(item is ToolStripControlHost) || on != InheritableBoolean.Default)
				item.Enabled = on != InheritableBoolean.False;
			item.ToolTipText = ToolTipText;
			if (item is ToolStripControlHost || item is ToolStripSeparator)
				return;
			item.Text = Text;
			item.Image = ShownImage;
			item.DisplayStyle = style == ToolStripItemDisplayStyle.Image && item.Image == null ? ToolStripItemDisplayStyle.Text : style;
			bool check = Inherit(isChecked, c => c.isChecked) == InheritableBoolean.True;
			ToolStripButton button = item as ToolStripButton;
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (button != null)
				button.Checked = check;
			if (menuItem != null)
				menuItem.Checked = check;
		}
	}

	/// <summary>Holds the commands, bars and context menus of a form; raises CommandClick for all of them.</summary>
	public class UICommandManager : Component, ISupportInitialize
	{
		ImageList imageList;

		public UICommandManager()
		{
			Commands = new UICollection<UICommand>(c => { c.owner = this; Changed(true); }, c => c.Key);
			CommandBars = new UICollection<UICommandBar>(b => b.CommandManager = this, b => b.Key);
			ContextMenus = new UICollection<UIContextMenu>(x => x.CommandManager = this, x => x.Key);
		}
		public UICommandManager(IContainer container) : this() { container.Add(this); }

		public UICollection<UICommand> Commands { get; private set; }
		public UICollection<UICommandBar> CommandBars { get; private set; }
		public UICollection<UIContextMenu> ContextMenus { get; private set; }
		public Control ContainerControl { get; set; }
		public ImageList ImageList { get { return imageList; } set { imageList = value; Changed(false); } }
		public UIRebar TopRebar { get; set; }
		public UIRebar BottomRebar { get; set; }
		public UIRebar LeftRebar { get; set; }
		public UIRebar RightRebar { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public DropDownAnimation MenuAnimation { get; set; }
		public Guid Id { get; set; }
		public event CommandEventHandler CommandClick;

		internal void OnCommandClick(CommandEventArgs e)
		{
			if (CommandClick != null)
				CommandClick(this, e);
		}

		internal void Changed(bool rebuild)
		{
			foreach (UICommandBar bar in CommandBars)
				bar.Changed(rebuild);
			foreach (UIContextMenu menu in ContextMenus)
				menu.Changed(rebuild);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A tool bar (ToolStrip) or, with CommandBarType.Menu, a menu bar (MenuStrip).</summary>
	public class UICommandBar : Control, ISupportInitialize
	{
		UICommandManager manager;
		ToolStrip strip;
		CommandStyle style;
		CommandBarType barType;
		int rowIndex;

		public UICommandBar()
		{
			Commands = new UICollection<UICommand>(c => { c.owner = this; Changed(true); }, c => c.Key);
		}

		public UICommandManager CommandManager
		{
			get { return manager; }
			set
			{
				manager = value;
				if (value != null && !value.CommandBars.Contains(this))
					value.CommandBars.Add(this);
				Changed(true);
			}
		}
		public UICollection<UICommand> Commands { get; private set; }
		public string Key { get; set; }
		public CommandStyle CommandsStyle { get { return style; } set { style = value; Changed(false); } }
		public CommandBarType CommandBarType { get { return barType; } set { barType = value; Changed(true); } }
		/// <summary>The row in its rebar (rows stack top to bottom; bars in one row sit side by side).</summary>
		public int RowIndex
		{
			get { return rowIndex; }
			set { rowIndex = value; if (Parent != null) Parent.PerformLayout(); }
		}
		public event CommandEventHandler CommandClick;

		/// <summary>The MenuStrip or ToolStrip showing the commands (built at EndInit or on first use).</summary>
		public ToolStrip Strip
		{
			get
			{
				if (strip == null)
					Build();
				return strip;
			}
		}

		/// <summary>The size the bar needs within this width (a tool bar wraps onto more rows; 0: one row).</summary>
		internal Size PreferredBarSize(int width)
		{
			return strip == null ? Size : strip.GetPreferredSize(new Size(Math.Max(width, 0), 0));
		}

		ToolStripItemDisplayStyle TopStyle
		{
			get
			{
				if (barType == CommandBarType.Menu || style == CommandStyle.TextImage)
					return ToolStripItemDisplayStyle.ImageAndText;
				return style == CommandStyle.ImageOnly ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			}
		}

		internal void OnCommandClick(CommandEventArgs e)
		{
			if (CommandClick != null)
				CommandClick(this, e);
		}

		internal void Changed(bool rebuild)
		{
			if (strip == null)
				return;
			if (rebuild)
				Build();
			else
				UICommand.Walk(strip.Items, TopStyle);
			if (Parent != null)
				Parent.PerformLayout();
		}

		void Build()
		{
			bool menu = barType == CommandBarType.Menu;
			if (strip != null && (strip is MenuStrip) != menu)
			{
				strip.Items.Clear();
				Controls.Remove(strip);
				strip.Dispose();
				strip = null;
			}
			if (strip == null)
			{
				strip = menu ? new MenuStrip() : new ToolStrip { LayoutStyle = ToolStripLayoutStyle.Flow };
				strip.Dock = DockStyle.Fill;
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.CanOverflow = false;	// Mono's renderer fails on an overflow button of no height
				Controls.Add(strip);
			}
			strip.SuspendLayout();
			strip.Items.Clear();
			foreach (UICommand c in Commands)
				strip.Items.Add(c.MakeItem(this, menu));
			UICommand.Walk(strip.Items, TopStyle);
			strip.ResumeLayout();
			Form form = FindForm();
			if (menu && form != null && form.MainMenuStrip == null)
				form.MainMenuStrip = (MenuStrip)strip;
			if (Parent != null)
				Parent.PerformLayout();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (strip == null)
				Build();
		}

		public void BeginInit() { }
		public void EndInit() { Build(); }
	}

	/// <summary>Docks at a side of its parent and stacks its command bars by RowIndex, sizing itself to them; a tool bar too wide for it wraps.</summary>
	public class UIRebar : Control, ISupportInitialize
	{
		public UIRebar()
		{
			CommandBars = new UICollection<UICommandBar>(b => { if (b.Parent != this) Controls.Add(b); }, b => b.Key);
		}

		public UICommandManager CommandManager { get; set; }
		public UICollection<UICommandBar> CommandBars { get; private set; }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			List<UICommandBar> bars = Controls.OfType<UICommandBar>().OrderBy(b => b.RowIndex).ThenBy(b => b.Left).ToList();
			int y = 0;
			for (int i = 0; i < bars.Count; )
			{
				int j = i, x = 0, h = 0;
				while (j < bars.Count && bars[j].RowIndex == bars[i].RowIndex)
					j++;
				for (int k = i; k < j; k++)
				{
					Size s = bars[k].PreferredBarSize(k == j - 1 ? Width - x : 0);
					int w = k == j - 1 ? Math.Max(s.Width, Width - x) : s.Width;
					bars[k].SetBounds(x, y, w, s.Height);
					x += w;
					h = Math.Max(h, s.Height);
				}
				y += h;
				i = j;
			}
			if (Dock == DockStyle.Left || Dock == DockStyle.Right)
			{
				if (bars.Count == 0)
					Width = 0;
			}
			else if (Height != y)
				Height = y;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			PerformLayout();
		}

		public void BeginInit() { }
		public void EndInit() { PerformLayout(); }
	}

	/// <summary>A context menu of commands; its items raise CommandClick here and on the manager.</summary>
	public class UIContextMenu : Component, ISupportInitialize
	{
		UICommandManager manager;
		ContextMenuStrip strip;

		public UIContextMenu()
		{
			Commands = new UICollection<UICommand>(c => { c.owner = this; Changed(true); }, c => c.Key);
		}
		public UIContextMenu(IContainer container) : this() { container.Add(this); }

		public UICommandManager CommandManager
		{
			get { return manager; }
			set
			{
				manager = value;
				if (value != null && !value.ContextMenus.Contains(this))
					value.ContextMenus.Add(this);
				Changed(true);
			}
		}
		public UICollection<UICommand> Commands { get; private set; }
		public string Key { get; set; }
		public event CommandEventHandler CommandClick;

		/// <summary>The ContextMenuStrip showing the commands; a control may take it as its ContextMenuStrip.</summary>
		public ContextMenuStrip ContextMenuStrip
		{
			get
			{
				if (strip == null)
				{
					strip = new ContextMenuStrip();
					Build();
				}
				return strip;
			}
		}

		public void Show(Control control, Point point)
		{
			ContextMenuStrip.Show(control, point);
		}

		internal void OnCommandClick(CommandEventArgs e)
		{
			if (CommandClick != null)
				CommandClick(this, e);
		}

		internal void Changed(bool rebuild)
		{
			if (strip == null)
				return;
			if (rebuild)
				Build();
			else
				UICommand.Walk(strip.Items, ToolStripItemDisplayStyle.ImageAndText);
		}

		void Build()
		{
			strip.Items.Clear();
			foreach (UICommand c in Commands)
				strip.Items.Add(c.MakeItem(this, true));
			UICommand.Walk(strip.Items, ToolStripItemDisplayStyle.ImageAndText);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && strip != null)
				strip.Dispose();
			base.Dispose(disposing);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
