using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Core.Search;

namespace Core.UserControls.Popup
{
	/// <summary>The yellow popup showing the verse a link names.</summary>
	public class ucPopup : UserControl
	{
		private Label lblVerse = new Label();

		public ucPopup()
		{
			BackColor = Color.FromArgb(255, 255, 192);
			BorderStyle = BorderStyle.FixedSingle;
			Size = new Size(320, 90);
			lblVerse.Dock = DockStyle.Fill;
			lblVerse.Padding = new Padding(4);
			Controls.Add(lblVerse);
		}

		/// <summary>Shows the verse that text names (e.g. "John 3:16") in the Bible last viewed.</summary>
		public void GetVerse(string text)
		{
			lblVerse.Text = text;
			VerseParse verse = new VerseParse(text);
			if (!verse.Successful) return;
			string[] verses = BibleCollection.Instance[Preferences.Instance.LastBibleViewed].Books[verse.Book].Chapters[verse.Chapter].Verses;
			if (verse.Verse >= 1 && verse.Verse <= verses.Length)
				lblVerse.Text = text + "  " + verses[verse.Verse - 1];
		}
	}
}
