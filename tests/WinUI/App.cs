using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using WinUI;

namespace Tests.WinUITests
{
	/// <summary>
	/// Runs the program as its Main does, on a UI thread of its own, and acts on its windows as a
	/// user does: clicks commands, answers dialogs and message boxes.
	/// </summary>
	public static class App
	{
		private static Thread thread;

		public static MainForm Form { get; private set; }

		/// <summary>The dialogs answered during the last start, by type name.</summary>
		public static System.Collections.Generic.List<string> Answered = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Starts Main and waits for the main window, answering the start's dialogs as a user:
		/// an e-mail and Register for the registration, "No thanks" for the trial notice, OK for messages.
		/// </summary>
		public static void Start()
		{
			TestSetup.Init();
			Form = null;
			thread = new Thread(() => typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			MainForm main = null;
			System.Collections.Generic.List<Form> answered = new System.Collections.Generic.List<Form>();
			Answered.Clear();
			Until(() =>
			{
				foreach (Form f in Forms())
				{
					if (f is MainForm) main = (MainForm)f;
					else if (answered.Contains(f)) continue;
					else if (f is frmRegister && f.Visible)
					{
						Find<TextBox>(f, "txtEmail").Invoke((Action)(() => Find<TextBox>(f, "txtEmail").Text = "reader@example.org"));
						Click(Find<Control>(f, "btnRegister"));
						answered.Add(f);
						Answered.Add(f.GetType().Name);
					}
					else if (f is frmTrialPeriod && f.Visible)
					{
						LinkClick(Find<LinkLabel>(f, "llContinue"));
						answered.Add(f);
						Answered.Add(f.GetType().Name);
					}
					else if (f.GetType().Name == "frmNewFeatures" && f.Visible)
					{
						f.BeginInvoke((Action)f.Close);
						answered.Add(f);
						Answered.Add(f.GetType().Name);
					}
					else if (IsMessageBox(f)) Answer("OK");
				}
				return main != null && main.IsHandleCreated && (bool)main.Invoke((Func<bool>)(() => main.Visible && main.Cursor == Cursors.Arrow));
			}, "the main window to show");
			Form = main;
		}

		/// <summary>Closes the main window through File > Exit and waits for Main to return.</summary>
		public static void Stop()
		{
			Command("File_Exit");
			if (!thread.Join(30000)) throw new TimeoutException("the program did not end");
			Form = null;
		}

		public static void Do(Action action) { Form.Invoke(action); }
		public static T Do<T>(Func<T> f) { return (T)Form.Invoke(f); }

		/// <summary>A private field of the main window (its panes, commands).</summary>
		public static T Field<T>(string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>Clicks the command with that key on the main window's menus or tool bars; returns once it has run or opened a dialog.</summary>
		public static void Command(string key)
		{
			ToolStripItem item = Do(() => Items(Form).FirstOrDefault(i => i.Tag is UICommand && string.Equals(((UICommand)i.Tag).Key, key, StringComparison.OrdinalIgnoreCase)));
			if (item == null) throw new ArgumentException("no command " + key);
			Form.BeginInvoke((Action)(() => item.PerformClick()));
			Idle();
		}

		/// <summary>Waits until the UI thread has handled what was queued before.</summary>
		public static void Idle()
		{
			Form.Invoke((Action)(() => { }));
		}

		/// <summary>Waits for a shown window that matches.</summary>
		public static Form Wait(Func<Form, bool> match, string what)
		{
			Form found = null;
			Until(() => (found = Forms().FirstOrDefault(f => f.Visible && match(f))) != null, what);
			return found;
		}

		public static T Wait<T>() where T : Form
		{
			return (T)Wait(f => f is T, typeof(T).Name);
		}

		/// <summary>Waits for a message box, presses its button with that text, and returns the message.</summary>
		public static string Answer(string button)
		{
			Form box = Wait(IsMessageBox, "a message box");
			string text = (string)box.Invoke((Func<string>)(() => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)));
			Button[] buttons = (Button[])box.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			Click(buttons.First(b => b != null && b.Text.Replace("&", "") == button));
			Until(() => !Forms().Contains(box), "the message box to close");
			return text;
		}

		public static bool IsMessageBox(Form f)
		{
			return f.GetType().Name == "MessageBoxForm" && f.Visible;
		}

		/// <summary>The requests the desktop opener (stubs/xdg-open) got, once there are count of them, and forgets them.</summary>
		public static string[] Opened(int count = 0)
		{
			Until(() => count == 0 || File.Exists(TestSetup.XdgOpenLog) && File.ReadAllLines(TestSetup.XdgOpenLog).Length >= count, "the desktop opener");
			if (!File.Exists(TestSetup.XdgOpenLog)) return new string[0];
			string[] lines = File.ReadAllLines(TestSetup.XdgOpenLog);
			File.Delete(TestSetup.XdgOpenLog);
			return lines;
		}

		public static void Click(Control control)
		{
			control.BeginInvoke((Action)(() => ((IButtonControl)control).PerformClick()));
		}

		public static void LinkClick(LinkLabel link)
		{
			link.BeginInvoke((Action)(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return Find<T>(root, c => c.Name == name);
		}

		public static T Find<T>(Control root, Func<T, bool> match) where T : Control
		{
			return (T)root.Invoke((Func<T>)(() => All(root).OfType<T>().FirstOrDefault(match)));
		}

		private static System.Collections.Generic.IEnumerable<Control> All(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control inner in All(c)) yield return inner;
			}
		}

		private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(Control root)
		{
			foreach (ToolStrip strip in All(root).OfType<ToolStrip>())
				foreach (ToolStripItem item in Items(strip.Items)) yield return item;
		}

		private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				yield return item;
				if (item is ToolStripDropDownItem)
					foreach (ToolStripItem inner in Items(((ToolStripDropDownItem)item).DropDownItems)) yield return inner;
			}
		}

		private static Form[] Forms()
		{
			try { return Application.OpenForms.Cast<Form>().ToArray(); }
			catch (InvalidOperationException) { return new Form[0]; }
		}

		public static void Until(Func<bool> done, string what)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!done())
			{
				if (DateTime.Now > end) throw new TimeoutException("waited for " + what);
				Thread.Sleep(50);
			}
		}
	}
}
