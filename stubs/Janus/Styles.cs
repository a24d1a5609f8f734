// Replaces the Janus controls (a commercial suite that can't be had here): the style enums and a shared collection.
using System;
using System.Collections.ObjectModel;

namespace Janus.Windows.UI
{
	public enum InheritableBoolean { Default, True, False }
	public enum VisualStyle { Standard, Office2003, Office2007 }
	public enum DropDownAnimation { System, None, Slide, Fade }

	/// <summary>A list with AddRange and a lookup by key; tells its owner about each item added.</summary>
	public class UICollection<T> : Collection<T> where T : class
	{
		readonly Action<T> added;
		readonly Func<T, string> keyOf;

		internal UICollection(Action<T> added, Func<T, string> keyOf)
		{
			this.added = added;
			this.keyOf = keyOf;
		}

		/// <summary>The first item with this key (a command's Key, a panel's Name), or null.</summary>
		public T this[string key]
		{
			get
			{
				foreach (T item in this)
					if (keyOf(item) == key)
						return item;
				return null;
			}
		}

		public void AddRange(T[] items)
		{
			foreach (T item in items)
				Add(item);
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			added(item);
		}
	}
}

namespace Janus.Windows.UI.Tab
{
	public enum TabVisualStyle { Standard, Office2003, Office2007 }
}

namespace Janus.Windows.UI.Dock
{
	public enum PanelVisualStyle { Default, Standard, Office2003, Office2007 }
}
