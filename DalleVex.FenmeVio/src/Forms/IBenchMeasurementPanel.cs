/*
 * A contract for a bench panel that exposes its UI model, with paired calls to observe and
 * unobserve properties.
 */
using DalleVex.FenmeVio.UserModelServices;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
    internal interface IBenchMeasurementPanel
    {
        BenchModeMeasurementUiModel UiModel { get; }
        void ObserveProperties();
        void UnobserveProperties();
    }
}
