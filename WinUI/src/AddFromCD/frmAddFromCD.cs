/*
 * Copies books from a chosen folder into the program's data folder. Add walks every .bix file
 * under the folder. It reads each file's root element to choose the target subfolder and copies
 * only files whose target does not exist yet. It then lists what was copied. Copied files take
 * effect only after a restart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Core.Common;
using Janus.Windows.EditControls;

namespace WinUI.AddFromCD
{
	/// <summary>
	/// Copies the .bix files of a folder (the CD) and its subfolders that are not installed into the
	/// data folder: Bibles/, References/ and Commentaries/ by each file's kind, stories beside them.
	/// </summary>
	public class frmAddFromCD : Form
	{
		private Label lblFolder;
		private TextBox txtFolder;
		private UIButton btnBrowse;
		private UIButton btnAdd;
		private UIButton btnClose;
		private FolderBrowserDialog folderBrowserDialog;

		private Container components = null;

		public frmAddFromCD()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			lblFolder = new Label();
			txtFolder = new TextBox();
			btnBrowse = new UIButton();
			btnAdd = new UIButton();
			btnClose = new UIButton();
			folderBrowserDialog = new FolderBrowserDialog();
			SuspendLayout();
			// lblFolder
			lblFolder.Location = new Point(8, 8);
			lblFolder.Name = "lblFolder";
			lblFolder.Size = new Size(352, 20);
			lblFolder.Text = "The CD (or the folder holding the books to add):";
			// txtFolder
			txtFolder.Location = new Point(8, 32);
			txtFolder.Name = "txtFolder";
			txtFolder.Size = new Size(272, 20);
			txtFolder.TabIndex = 0;
			// btnBrowse
			btnBrowse.Location = new Point(288, 30);
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Size = new Size(72, 23);
			btnBrowse.TabIndex = 1;
			btnBrowse.Text = "Browse...";
			btnBrowse.Click += btnBrowse_Click;
			// btnAdd
			btnAdd.Location = new Point(208, 64);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(72, 23);
			btnAdd.TabIndex = 2;
			btnAdd.Text = "Add";
			btnAdd.Click += btnAdd_Click;
			// btnClose
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(288, 64);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(72, 23);
			btnClose.TabIndex = 3;
			btnClose.Text = "Close";
			btnClose.Click += btnClose_Click;
			// folderBrowserDialog
			folderBrowserDialog.Description = "Choose the CD (or folder) holding the books to add.";
			folderBrowserDialog.ShowNewFolderButton = false;
			// frmAddFromCD
			AcceptButton = btnAdd;
			CancelButton = btnClose;
			ClientSize = new Size(368, 96);
			Controls.AddRange(new Control[] { lblFolder, txtFolder, btnBrowse, btnAdd, btnClose });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmAddFromCD";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Add Bibles and Books from CD";
			ResumeLayout(false);
		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				txtFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			string folder = txtFolder.Text.Trim();
			if (!Directory.Exists(folder))
			{
				MessageBox.Show(this, "Please choose the CD or a folder that exists.", "Choose Folder", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			List<string> added = new List<string>();
			// AllDirectories takes .bix files from every subfolder too. Two files with the same
			// name and kind share one target, so only the first one found is copied.
			foreach (string file in Directory.GetFiles(folder, "*.bix", SearchOption.AllDirectories))
			{
				string target = Path.Combine(Path.Combine(Config.CommonAppDataPath, DataFolder(file)), Path.GetFileName(file));
				// An existing file is never overwritten, so an installed book stays as it is.
				if (File.Exists(target))
				{
					continue;
				}
				// Creates the kind's subfolder the first time a file of that kind is copied.
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
				added.Add(Path.GetFileName(file));
			}
			if (added.Count == 0)
			{
				MessageBox.Show(this, "Nothing new was found in " + folder + ".", "Nothing Added", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			MessageBox.Show(this, "Added:\n" + string.Join("\n", added.ToArray()) + "\n\nThey show after you restart the program.", "Added", MessageBoxButtons.OK, MessageBoxIcon.Information);
			Close();
		}

		/// <summary>The data folder's subfolder for the file's kind, read from its root element.</summary>
		private static string DataFolder(string file)
		{
			using (XmlReader reader = XmlReader.Create(file))
			{
				reader.MoveToContent();
				switch (reader.LocalName)
				{
					case "Bible": return "Bibles";
					case "Reference": return "References";
					case "Commentary": return "Commentaries";
					// Any other root, such as Stories, gives "", and Path.Combine then puts the
					// file in the data folder itself.
					default: return "";
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
