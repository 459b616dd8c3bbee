/*
 * Exposes an always-active, always-enabled setting whose text comes from a supplied delegate on
 * each read.
 */
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Reports
{
	/// <summary>
	/// Data context to contain the name of the report
	/// </summary>
	internal class ReportDelegateSetting : ISetting
	{
		private readonly System.Func<string> getTextFunc;

		public ReportDelegateSetting( System.Func<string> getTextFunc )
		{
			this.getTextFunc = getTextFunc;
		}

		public string Text
		{
			// The delegate runs on every read, so the text follows the current state and is never
			// cached.
			get { return getTextFunc.Invoke(); }
			// Assignments are discarded.
			set { }
		}

		public string[] Values
		{
			// Reads Text, so the delegate runs again.
			get { return new string[] { Text }; }
		}

		public bool Active
		{
			get { return true; }
		}

		public bool IsEnabled
		{
			get { return Active; }
		}

		public event System.EventHandler TextChanged;
		public event System.EventHandler ValueChanged;
		public event System.EventHandler ActiveChanged;
	}
}
