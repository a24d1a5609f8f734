using System.Windows.Forms;

namespace WinUI.Help
{
 internal delegate void WndMover(int iDelta);

 /// <summary>
 /// Placement of Form.
 /// </summary>
 public enum FormPlacement { Normal, Tray, Centered }

 /// <summary>
 /// Animation of Form.
 /// </summary>
 public enum AnimateDirection {LeftToRight=0, BottomToTop=1}

 /// <summary>
 /// Stack mode for Form.
 /// </summary>
 public enum StackMode { None, Top, FirstAvailable }

 /// <summary>
 /// Inside WinUI.Help, this BorderStyle takes precedence over System.Windows.Forms.BorderStyle
 /// despite the using directive.
 /// </summary>
 public enum BorderStyle { None, FixedSingle, Raised }
 public enum BackgroundMode { Normal, GradientHorizontal, GradientVertical }
}
