using DalleVex.API;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// An interface to provide standard access to various floatable meter methods
    /// </summary>
    internal interface IFloatableMeter : IDockableWindow
    {
        Font MeterFont { get; set; }
        /// <summary>
        /// Minimum size the meter needs; MinHeightChanged fires when the height limit changes, so
        /// hosts can resize.
        /// </summary>
        int MinHeight { get; }
        event System.EventHandler MinHeightChanged;
        int MinWidth { get; }
        void AdjustFontSizeToFit();
        Control Control { get; }
        void ResetFonts();
        void ForceResize();
        bool CanDock { get; }
    }
    
}
