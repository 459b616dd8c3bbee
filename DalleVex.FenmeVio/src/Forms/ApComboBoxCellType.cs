/*
 * A combo-box cell type whose editor control ignores the mouse wheel. When the grid passes in its
 * editor, wheel and Disposed handlers are attached to it. They are removed, and the stored
 * reference dropped, either when that control is disposed or when the cell type is disposed.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace DalleVex.FenmeVio.Forms {
	public class ApComboBoxCellType : ComboBoxCellType {
		private Control _editControl;

		public override void InitializeEditorControl(Control control, Appearance appearance, float zoomFactor) {
			_editControl = control;
			_editControl.MouseWheel += EditControlOnMouseWheel;
			_editControl.Disposed += EditControlOnDisposed;
			base.InitializeEditorControl(control, appearance, zoomFactor);
		}

		/// <summary>
		/// Only the stored editor is unhooked, so a later Dispose of the cell type finds nothing
		/// left to detach.
		/// </summary>
		private void EditControlOnDisposed(object sender, EventArgs eventArgs) {
			if (sender == _editControl) {
				_editControl.MouseWheel -= EditControlOnMouseWheel;
				_editControl.Disposed -= EditControlOnDisposed;
				_editControl = null;
			}
		}

		/// <summary>
		/// Marking the event handled keeps the editor from running its own wheel processing.
		/// </summary>
		private void EditControlOnMouseWheel(object sender, MouseEventArgs mouseEventArgs) {
			((HandledMouseEventArgs)mouseEventArgs).Handled=true;
		}

		protected override void Dispose(bool disposing) {
			if (_editControl != null) {
				_editControl.MouseWheel -= EditControlOnMouseWheel;
				_editControl.Disposed -= EditControlOnDisposed;
				_editControl = null;
			}

			if(!disposing)
				base.Dispose(disposing);
		}
	}
}
