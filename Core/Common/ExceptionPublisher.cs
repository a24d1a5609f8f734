using System;
using System.IO;
using System.Windows.Forms;

namespace Core.Common
{
	public static class ExceptionPublisher
	{
		/// <summary>Logs the error in the per-user folder (Errors.log) and tells the user.</summary>
		public static void Publish(Exception ex, string where)
		{
			string log = Path.Combine(Config.UserDataPath, "Errors.log");
			File.AppendAllText(log, String.Format("{0:u} {1}{2}{3}{2}{2}", DateTime.Now, where, Environment.NewLine, ex));
			MessageBox.Show("Sorry, something went wrong (" + where + "):\n\n" + ex.Message + "\n\nThe details are in " + log,
				"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
