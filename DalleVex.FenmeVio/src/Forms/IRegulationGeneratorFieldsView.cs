/*
 * A contract for a window holding regulation generator fields. Each field is addressed by its
 * RegulationSource and has get and set pairs for fore color, back color and font. The view can
 * also show a measurement result type. Because it is an IWin32Window, it can be passed wherever a
 * window owner is expected.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using System.Drawing;
using WinMedia = System.Windows.Media;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
    internal interface IRegulationGeneratorFieldsView : IWin32Window
    {
        Color GetRegulationFieldForeColor(RegulationSource source);
        void SetRegulationFieldForeColor(RegulationSource source, Color color);
        Color GetRegulationFieldBackColor(RegulationSource source);
        void SetRegulationFieldBackColor(RegulationSource source, Color color);
        Font GetRegulationFieldFont(RegulationSource source);
        void SetRegulationFieldFont(RegulationSource source, Font font);
        void ShowResult(MeasurementResultType resultType);
    }
}
