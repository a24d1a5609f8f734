// Replaces the Janus controls (a commercial suite that can't be had here): combo box, button, group box, status bar.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	/// <summary>
	/// An editable combo box. DataSource copies the list's items in (null empties it); Items can be
	/// changed at any time and then drop the DataSource.
	/// </summary>
	public class UIComboBox : ComboBox
	{
		object dataSource;

		public UIComboBox() { Items = new ItemCollection(this); }

		public new object DataSource
		{
			get { return dataSource; }
			set
			{
				base.Items.Clear();
				dataSource = value;
				IEnumerable list = value as IEnumerable;
				if (list != null)
					foreach (object o in list)
						base.Items.Add(o);
			}
		}

		public new ItemCollection Items { get; private set; }

		/// <summary>The selected item's value.</summary>
		public new object SelectedItem
		{
			get
			{
				Entry e = base.SelectedItem as Entry;
				return e != null ? e.Value : base.SelectedItem;
			}
		}

		public class ItemCollection
		{
			readonly UIComboBox box;

			internal ItemCollection(UIComboBox box) { this.box = box; }

			ComboBox.ObjectCollection List { get { return ((ComboBox)box).Items; } }
			public int Count { get { return List.Count; } }

			public object this[int index]
			{
				get
				{
					Entry e = List[index] as Entry;
					return e != null ? e.Value : List[index];
				}
			}

			public int Add(object value)
			{
				box.dataSource = null;
				return List.Add(value);
			}

			/// <summary>Adds a value shown as text.</summary>
			public int Add(object value, string text)
			{
				box.dataSource = null;
				return List.Add(new Entry { Value = value, Text = text });
			}

			public void Clear()
			{
				box.dataSource = null;
				List.Clear();
			}
		}

		class Entry
		{
			public object Value;
			public string Text;
			public override string ToString() { return Text; }
		}
	}

	public class UIButton : Button
	{
		ToolTip tip;
		string toolTipText = "";

		public string ToolTipText
		{
			get { return toolTipText; }
			set
			{
				toolTipText = value ?? "";
				if (tip == null)
					tip = new ToolTip();
				tip.SetToolTip(this, toolTipText);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && tip != null)
				tip.Dispose();
			base.Dispose(disposing);
		}
	}

	public class UIGroupBox : GroupBox, ISupportInitialize
	{
		public Janus.Windows.UI.Dock.PanelVisualStyle VisualStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace Janus.Windows.UI.StatusBar
{
	/// <summary>A status strip docked at the bottom.</summary>
	public class UIStatusBar : StatusStrip
	{
		public UIStatusBar() { AutoSize = false; }

		public Color PanelsBorderColor { get; set; }
	}
}
