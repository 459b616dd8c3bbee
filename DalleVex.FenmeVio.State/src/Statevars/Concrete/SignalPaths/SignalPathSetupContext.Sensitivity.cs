using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>
        /// The sensitivity of the transducer on a channel of an input, from the acoustic calibrator
        /// it hears: the channel's RMS level read now over the calibrator's level. The reading is
        /// refused when the channel hears no signal, or when the calibrator's frequency is set and
        /// the frequency heard lies further from it than its tolerance; the reason comes back in
        /// <paramref name="message"/> (null when there is none), and with
        /// <paramref name="throwOnError"/> it is thrown; else NaN comes back.
        /// </summary>
        public double ComputeSensitivityOnChannel(int inputIndex, int channel, bool throwOnError, out string message)
        {
            CalibratorSettingsKind calibrator = InputSettings[inputIndex].Channels.CalibratorSettings;
            OmDataChannelCollection acquired = AcquireReading();
            double[] samples = channel < acquired.ChannelCount ? acquired[channel].YValues.ToArray() : new double[0];
            double[] time = channel < acquired.ChannelCount ? acquired[channel].XValues.ToArray() : new double[0];
            double level = MeterReading(SettlingMeterType.RmsLevel, samples, time);
            double frequency = MeterReading(SettlingMeterType.Frequency, samples, time);
            double expected = calibrator.CalibratorFrequency.Value;
            APError? error = null;
            if (!(level > 0))
                error = APError.SensitivityValueOutofRange;
            else if (!double.IsNaN(expected) && System.Math.Abs(frequency - expected) > expected * calibrator.CalibratorFrequencyTolerance.Value / 100)
                error = APError.CalibrationValueOutOfRange;
            message = error == null ? null : error.Value.MakeException().Message;
            if (error != null && throwOnError)
                throw error.Value.MakeException();
            return error == null ? level / calibrator.CalibratorLevel.Value : double.NaN;
        }
    }
}
