// Replaces the Janus controls (a commercial suite that can't be had here): tab control and tab pages.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
	/// <summary>A TabControl of UITabPages, showing each page's Image and ToolTipText on its tab.</summary>
	public class UITab : TabControl, ISupportInitialize
	{
		public UITab() { ShowToolTips = true; }

		public TabVisualStyle VisualStyle { get; set; }
		public event EventHandler SelectedTabChanged;

		public new UITabPage SelectedTab
		{
			get { return base.SelectedTab as UITabPage; }
			set { base.SelectedTab = value; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			OnSelectedTabChanged(e);
		}

		/// <summary>Called when another tab is selected (or the selection goes); raises SelectedTabChanged.</summary>
		protected virtual void OnSelectedTabChanged(EventArgs e)
		{
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, e);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class UITabPage : TabPage
	{
		Image image;
		int slot = -1;

		public UITabPage() { }
		public UITabPage(string text) : base(text) { }

		/// <summary>The picture on the tab (null for none).</summary>
		public Image Image
		{
			get { return image; }
			set { image = value; ShowImage(); }
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			slot = -1;
			ShowImage();
		}

		void ShowImage()
		{
			UITab tab = Parent as UITab;
			if (tab == null)
				return;
			if (image == null)
			{
				ImageIndex = -1;
				return;
			}
			if (tab.ImageList == null)
				tab.ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
			ImageList.ImageCollection images = tab.ImageList.Images;
			if (slot < 0 || slot >= images.Count)
			{
				images.Add(image);
				slot = images.Count - 1;
			}
			else
				images[slot] = image;
			ImageIndex = slot;
			tab.Invalidate();
		}
	}
}
