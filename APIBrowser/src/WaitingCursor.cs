using System;
using System.Windows.Forms;

namespace APIBrowser
{
	/// <summary>
	/// Shows the wait cursor for the specified control.
	/// 
	/// Automatically reverts back to the default cursor when the object is destroyed. I.e. this object should be created in a using block.
	/// </summary>
	internal class WaitingCursor : IDisposable
	{
		#region Member Variables
		readonly Cursor prevCursor;
		readonly Control control;
		#endregion

		public WaitingCursor(Control c)
		{
			// The previous cursor is saved before changing it, so Dispose can restore it exactly.
			prevCursor = c.Cursor;
			c.Cursor = Cursors.WaitCursor;
			control = c;
		}

		public void Dispose()
		{
			if( control != null )
			{
				// Restores the saved cursor rather than the default one, so nested uses unwind
				// correctly.
				control.Cursor = prevCursor;
			}
		}
	}
}
