using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>
        /// Checks the generator levels of the project's measurements against output voltage limits
        /// that the project settings dialog proposes: each measurement whose generator plays on
        /// a connector with an enabled limit, and whose level (or, on the transducer interface,
        /// DC offset) on an enabled channel lies beyond it, gives one line. Returns the lines, or
        /// an empty text when every level is within its limit.
        /// </summary>
        public string CheckLevelValuesInVmaxRange(VMaxLimits unbalanced, VMaxLimits balanced, VMaxLimits speaker,
            VMaxLimits ata, VMaxLimits powerAmp, VMaxLimits headphone)
        {
            var message = new StringBuilder();
            foreach (SignalPathKind path in SignalPaths.Items)
            {
                SignalPathSetupContext setup = path.SignalPathSetup;
                if (setup == null)
                    continue;
                VMaxLimits limits = LimitsFor(setup.OutputConnector.Value, unbalanced, balanced, speaker, ata, powerAmp, headphone);
                if (limits == null)
                    continue;
                ReferencedValues refs = setup.UnitReferences.Value ?? ReferencedValues.Empty;
                foreach (MeasurementContextKind context in path.MeasurementContexts)
                {
                    GeneratorKind generator = context.Children.OfType<GeneratorKind>().FirstOrDefault();
                    if (generator == null)
                        continue;
                    for (int ch = 0; ch < generator.EffectiveOutputChannelCount.Value && ch < generator.Ampl.Amplitude.Length; ch++)
                    {
                        if (!generator.IsChannelOutput(ch))
                            continue;
                        int source = generator.Ampl.TrackFirst.Value ? 0 : ch;
                        double level = InVolts(refs, generator.Ampl.Amplitude[source].Value, generator.Ampl.Amplitude[source].Unit, Unit.Volts);
                        if (limits.Enabled && level > limits.Vmax)
                            message.AppendLine(Line(path, context, ch, level, limits.Vmax, "V"));
                        double offset = InVolts(refs, generator.Ampl.Offset[source].Value, generator.Ampl.Offset[source].Unit, Unit.VoltDc);
                        if (limits.PositiveOffsetEnabled && offset > limits.PositiveOffset)
                            message.AppendLine(Line(path, context, ch, offset, limits.PositiveOffset, "VDC"));
                        if (limits.NegativeOffsetEnabled && offset < limits.NegativeOffset)
                            message.AppendLine(Line(path, context, ch, offset, limits.NegativeOffset, "VDC"));
                    }
                }
            }
            return message.ToString();
        }

        /// <summary>The limits of the connector a signal path's generator plays on, or null for a connector without them.</summary>
        private static VMaxLimits LimitsFor(OutputConnectorType connector, VMaxLimits unbalanced, VMaxLimits balanced, VMaxLimits speaker,
            VMaxLimits ata, VMaxLimits powerAmp, VMaxLimits headphone)
        {
            switch (connector)
            {
                case OutputConnectorType.AnalogUnbalanced:
                    return unbalanced;
                case OutputConnectorType.AnalogBalanced:
                case OutputConnectorType.AnalogBalancedAdcTest:
                    return balanced;
                case OutputConnectorType.Speaker:
                    return speaker;
                case OutputConnectorType.TransducerInterface:
                    return ata;
                case OutputConnectorType.PowerAmp:
                    return powerAmp;
                case OutputConnectorType.HeadphoneAmp:
                    return headphone;
                default:
                    return null;
            }
        }

        /// <summary>A level in volts; NaN (never beyond a limit) for a level in a unit that is no voltage.</summary>
        private static double InVolts(ReferencedValues refs, double value, Unit unit, Unit volts)
        {
            return unit.IsInSameFamily(volts) ? refs.ConvertTo(value, unit, volts) : double.NaN;
        }

        private static string Line(SignalPathKind path, MeasurementContextKind context, int channel, double value, double limit, string unit)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} / {1}, Ch{2}: {3:G4} {5} is beyond the limit of {4:G4} {5}.",
                path.Name.Value, context.Name.Value, channel + 1, value, limit, unit);
        }
    }
}
