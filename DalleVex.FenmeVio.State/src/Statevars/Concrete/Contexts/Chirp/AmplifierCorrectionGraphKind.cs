using System;
using System.Linq;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The graph of an amplifier's measured gain and phase against frequency, and the response it
    /// shows (<see cref="ComplexGainResp"/>: frequencies, gains as ratios, phases in degrees).
    /// </summary>
    public class AmplifierCorrectionGraphKind : ContainerKind
    {
        public AmplifierCorrectionGraphKind(string name = "AmplifierGainGraph")
            : base(name)
        {
            XAxis = Add(new AxisConfigKind("XAxis", true, "Frequency", Unit.Hertz, 20, 20000, true));
            LeftAxis = Add(new AxisConfigKind("LeftAxis", false, "Gain", Unit.dB, -20, 40));
            RightAxis = Add(new AxisConfigKind("RightAxis", false, "Phase", Unit.Degrees, -180, 180));
            ComplexGainResp = AddTransient(new CustomKind<double[][]>("ComplexGainResp"));
            ComplexGainResp.ValueChanged += (s, e) => GraphChanged?.Invoke(this, EventArgs.Empty);
            foreach (AxisConfigKind axis in new[] { XAxis, LeftAxis, RightAxis })
                axis.DisplayUnit.ValueChanged += (s, e) => GraphChanged?.Invoke(this, EventArgs.Empty);
        }

        public AxisConfigKind XAxis { get; }

        /// <summary>The gain axis.</summary>
        public AxisConfigKind LeftAxis { get; }

        /// <summary>The phase axis.</summary>
        public AxisConfigKind RightAxis { get; }

        /// <summary>The response shown: frequencies, gains (ratios) and phases (degrees), or null.</summary>
        public CustomKind<double[][]> ComplexGainResp { get; }

        /// <summary>Raised when the response or an axis's unit changes.</summary>
        public event EventHandler GraphChanged;

        /// <summary>Whether a response with points is shown.</summary>
        public bool IsValidResponse
        {
            get { return ComplexGainResp.Value != null && ComplexGainResp.Value[0].Length > 0; }
        }

        /// <summary>Shows a curve read before (gain in dB, phase in degrees), or nothing when <paramref name="gain"/> is null.</summary>
        public void InitializeComplexGainResponse(OmDataArray gain, OmDataArray phase)
        {
            double[][] response = null;
            if (gain != null)
            {
                double[] phases = gain.XValues.Select(f => phase == null || phase.XValues.Length == 0 ? 0 : PhaseAt(phase, f)).ToArray();
                response = new[] { gain.XValues.ToArray(), gain.YValues.Select(dB => Math.Pow(10, dB / 20)).ToArray(), phases };
            }
            ChangeBatch.Commit(new ScalarChange(ComplexGainResp, response));
        }

        /// <summary>Shows a measured response.</summary>
        public void SetResponse(double[] frequencies, double[] gains, double[] phases)
        {
            ChangeBatch.Commit(new ScalarChange(ComplexGainResp, new[] { frequencies, gains, phases }));
        }

        /// <summary>The gain against frequency: as a ratio (<paramref name="useBaseUnits"/>), else in the gain axis's unit (dB or ratio).</summary>
        public OmDataArray GetGain(ReferencedValues unitRefs, bool useBaseUnits = false)
        {
            if (!IsValidResponse)
                return null;
            bool dB = !useBaseUnits && LeftAxis.DisplayUnit.Value == Unit.dB;
            double[] gains = ComplexGainResp.Value[1].Select(g => dB ? 20 * Math.Log10(g) : g).ToArray();
            return new OmDataArray(ComplexGainResp.Value[0].ToArray(), gains);
        }

        /// <summary>The phase against frequency, in degrees.</summary>
        public OmDataArray GetPhase(ReferencedValues unitRefs, bool useBaseUnits = false)
        {
            return IsValidResponse ? new OmDataArray(ComplexGainResp.Value[0].ToArray(), ComplexGainResp.Value[2].ToArray()) : null;
        }

        private static double PhaseAt(OmDataArray phase, double frequency)
        {
            int nearest = 0;
            for (int i = 1; i < phase.XValues.Length; i++)
            {
                if (Math.Abs(phase.XValues[i] - frequency) < Math.Abs(phase.XValues[nearest] - frequency))
                    nearest = i;
            }
            return phase.YValues[nearest];
        }
    }
}
