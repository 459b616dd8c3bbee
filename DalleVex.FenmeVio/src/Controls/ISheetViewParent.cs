/*
 * A contract for the host of an APSheetView. It provides visibility, font and graphics access,
 * font sizing, and paired layout suspend and resume. It also reports a sheet's visible row range
 * and refreshes data controls.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
namespace DalleVex.FenmeVio.Controls
{
    internal interface ISheetViewParent
    {
        bool Visible { get; }

        Font Font { get; }

        void SetFontSize(float fontSize);

        void SuspendLayout();

        void ResumeLayout();

        Graphics CreateGraphics();

        int GetFirstVisibleRow(SheetView sheet);

        int GetLastVisibleRow(SheetView sheet);

        void UpdateDataControls(APSheetView view);
    }
}
