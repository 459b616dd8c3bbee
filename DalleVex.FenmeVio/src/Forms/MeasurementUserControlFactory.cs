/*
 * Maps a measurement's type to one of the setup controls exposed by SequenceView and binds that
 * control to the model. The four chirp-style types all get ChirpControl. Any type not listed
 * returns null, and in that case no WPF data context is built.
 */
using System.Windows.Controls;
using FenmeVio.UiModel;
using DalleVex.API;

namespace DalleVex.FenmeVio.Forms
{
    internal static class MeasurementUserControlFactory
    {
        public static UserControl CreateControl(MeasurementUiModel model)
        {
            UserControl userControl = null;
            switch (model.Measurement.Type)
            {
                case MeasurementType.SignalPath:
                    userControl = SequenceView.SignalPathSetupControl;
                    break;
                case MeasurementType.NoiseFilter:
                case MeasurementType.ImpulseResponse:
                case MeasurementType.FrequencyResponse:
                case MeasurementType.FrequencyResponseRepeating:
                    userControl = SequenceView.ChirpControl;
                    break;
                case MeasurementType.DutDelay:
                    userControl = SequenceView.DutDelayControl;
                    break;
                case MeasurementType.TransferFunction:
                    userControl = SequenceView.TransferFunctionControl;
                    break;
            }

            if (userControl != null)
            {
                // The context must be created first, because the next line reads model.DataContext
                // to assign it.
                model.CreateWpfDataContext();
                userControl.DataContext = model.DataContext;
            }

            return userControl;
        }
    }
}
