using System;
using System.Windows.Forms;

namespace WinUI.Common
{
	/// <summary>
	/// Shows a splash form, styled per SplashScreenStyles, until Close is called.
	/// </summary>
	public class SplashScreen
	{
		private Form splash;

		public SplashScreen(Type formType, SplashScreenStyles styles)
		{
			splash = (Form)Activator.CreateInstance(formType);
			if ((styles & SplashScreenStyles.DontSetFormStyles) == 0)
			{
				splash.StartPosition = FormStartPosition.CenterScreen;
				splash.ShowInTaskbar = false;
			}
			if ((styles & SplashScreenStyles.DontSetBorderStyle) == 0)
				splash.FormBorderStyle = FormBorderStyle.None;
			splash.TopMost = (styles & SplashScreenStyles.TopMost) != 0;
			splash.Show();
			splash.Refresh();
		}

		/// <summary>Closes the splash (once; later calls do nothing) and brings form to the front.</summary>
		public void Close(Form form)
		{
			if (splash != null)
			{
				splash.Close();
				splash.Dispose();
				splash = null;
			}
			if (form != null && form.Visible)
				form.Activate();
		}
	}
}
