using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.API.Internal
{
	/// <summary>
	/// The program as an add-in sees it: the API application and the main window's menu, toolbar and
	/// status bar.
	/// </summary>
	public interface IInternalApplication
	{
		IApplication TelviRix { get; }
		IMenuBar Menu { get; }
		IToolBar ToolBar { get; }
		IStatusBar StatusBar { get; }
		IWin32Window Window { get; }
		/// <summary>The memory the program uses, in bytes.</summary>
		long GetTotalMemory();
	}

	/// <summary>
	/// An add-in: a public class with a public parameterless constructor in a DLL of the Addins folder.
	/// The program calls Initialize at start, Start when the add-in is chosen to start, and Shutdown
	/// on exit.
	/// </summary>
	public interface IDalleVexAddin
	{
		string Name { get; }
		void Initialize(IInternalApplication app);
		void Start();
		void Shutdown();
	}

	/// <summary>The main window's status bar.</summary>
	public interface IStatusBar
	{
		string StatusText { get; set; }
	}

	/// <summary>The main window's menu bar.</summary>
	public interface IMenuBar
	{
		IMenuItemCollection Items { get; }
		bool Visible { get; set; }
	}

	/// <summary>The items of a menu bar or of a menu.</summary>
	public interface IMenuItemCollection : IEnumerable
	{
		IMenuItem this[int index] { get; }
		int Count { get; }
		IMenuItem Add(string text);
		IMenuItem Insert(int index, string text);
		bool Remove(IMenuItem menuItem);
		int IndexOf(IMenuItem menuItem);
	}

	/// <summary>One menu item.</summary>
	public interface IMenuItem
	{
		string Text { get; set; }
		Image Image { get; set; }
		bool Visible { get; set; }
		bool Enabled { get; set; }
		bool Checked { get; set; }
		object Tag { get; set; }
		/// <summary>The items of this item's submenu.</summary>
		IMenuItemCollection Items { get; }
		event EventHandler Click;
		/// <summary>Raised before the submenu opens.</summary>
		event EventHandler Opening;
	}

	/// <summary>The main window's toolbar.</summary>
	public interface IToolBar
	{
		IToolBarItemCollection Items { get; }
		bool Visible { get; set; }
	}

	/// <summary>The items of the toolbar.</summary>
	public interface IToolBarItemCollection : IEnumerable
	{
		IToolBarItem this[int index] { get; }
		int Count { get; }
		IToolBarItem Add(string text);
		IToolBarItem Add(string text, string tooltipText, Image image);
		IToolBarItem Insert(int index, string text);
		IToolBarItem Insert(int index, string text, string tooltipText, Image image);
		bool Remove(IToolBarItem toolItem);
		int IndexOf(IToolBarItem toolItem);
	}

	/// <summary>One toolbar item.</summary>
	public interface IToolBarItem
	{
		string Text { get; set; }
		string ToolTipText { get; set; }
		Image Image { get; set; }
		bool Visible { get; set; }
		bool Enabled { get; set; }
		bool Checked { get; set; }
		object Tag { get; set; }
		IToolBar Parent { get; }
		event EventHandler Click;
	}
}
