using System;
using System.Windows.Forms;

namespace WinUI.Common
{
    /// <summary>
    /// Used primarily to set the styles for the splash screen.
    /// </summary>
    [Flags()]
    public enum SplashScreenStyles
    {
        /// <summary>
        /// Values are powers of two so they combine, e.g. TopMost | DontSetBorderStyle = 6.
        /// </summary>
        None = 0,
        DontSetFormStyles = 1,
        TopMost = 2,
        DontSetBorderStyle = 4
    }

}
