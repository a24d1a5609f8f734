/*
 * Lists the picture files in the maps folder under Config.CommonAppDataPath, shows their names
 * without extensions, and shows the chosen picture zoomed beside the list. The list items and the
 * files array share the same order, so a list index is a files index. The picture on display is
 * disposed whenever it is replaced and when the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Core.Common;

namespace WinUI.Maps
{
	/// <summary>The pictures in the data folder's maps folder, listed by name; the chosen one shown.</summary>
	public class frmMaps : Form
	{
		private ListBox lbMaps;
		private PictureBox pbMap;

		/// <summary>
		/// Starts empty, so that Load's loop and count check still work when the folder is missing.
		/// </summary>
		private string[] files = new string[0];

		private Container components = null;

		public frmMaps()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (pbMap.Image != null)
				{
					pbMap.Image.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			lbMaps = new ListBox();
			pbMap = new PictureBox();
			SuspendLayout();
			// lbMaps
			lbMaps.Dock = DockStyle.Left;
			lbMaps.IntegralHeight = false;
			lbMaps.Name = "lbMaps";
			lbMaps.Size = new Size(160, 440);
			lbMaps.TabIndex = 0;
			lbMaps.SelectedIndexChanged += lbMaps_SelectedIndexChanged;
			// pbMap
			pbMap.BackColor = Color.White;
			pbMap.Dock = DockStyle.Fill;
			pbMap.Name = "pbMap";
			pbMap.SizeMode = PictureBoxSizeMode.Zoom;
			pbMap.TabIndex = 1;
			pbMap.TabStop = false;
			// frmMaps
			ClientSize = new Size(640, 440);
			Controls.Add(pbMap);
			Controls.Add(lbMaps);
			Name = "frmMaps";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Maps";
			Load += frmMaps_Load;
			ResumeLayout(false);
		}
		#endregion

		private void frmMaps_Load(object sender, System.EventArgs e)
		{
			string folder = Path.Combine(Config.CommonAppDataPath, "maps");
			if (Directory.Exists(folder))
			{
				files = Directory.GetFiles(folder);
				// Sorted before the names are added, so list item i always matches files[i].
				Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			}
			foreach (string file in files)
			{
				lbMaps.Items.Add(Path.GetFileNameWithoutExtension(file));
			}
			if (files.Length > 0)
			{
				// Selecting the first item fires the selection handler, which shows that map; with
				// no files the picture stays blank.
				lbMaps.SelectedIndex = 0;
			}
		}

		private void lbMaps_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (pbMap.Image != null)
			{
				// Frees the previous picture before it is replaced.
				pbMap.Image.Dispose();
			}
			// Read from bytes, so the file stays free to be replaced.
			pbMap.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(files[lbMaps.SelectedIndex])));
			Text = "Maps - " + lbMaps.SelectedItem;
		}
	}
}
