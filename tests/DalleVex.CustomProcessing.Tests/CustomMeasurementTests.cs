/*
 * Defines a small RMS plug-in on the custom processing SDK and drives it the way a host would. The
 * constructor sets the properties, the test reads them back by name, Compute adds a result, and
 * disposal clears the results. Gain is stored in dB and turned into a linear factor on each run.
 */
using System;
using System.Linq;
using DalleVex.CustomProcessing;
using Xunit;

namespace DalleVex.CustomProcessing.Tests
{
    // A plug-in as an author writes it on the SDK: a gain property and an RMS result per channel.
    public class RmsMeasurement : TelviRixCustomMeasurement
    {
        public RmsMeasurement()
        {
            Properties.SetDouble("Gain", 1.0, "dB");
            Properties.SetBool("Enabled", true);
            Properties.SetMinMaxInt("Averages", 1, 1, 16);
        }

        public override string Name => "RMS";

        public override void ValidatePropertyValues(IAPxComputeState state) { }

        public override void Compute(IAPxComputeState state, TelviRixAcquisitionData inputData)
        {
            // A dB value becomes an amplitude factor as 10^(dB/20), so 20 dB gives 10 and 0 dB
            // gives 1.
            double gain = Math.Pow(10, Properties.GetDouble("Gain") / 20);
            // Each channel's RMS is the square root of the mean of its squared samples; an empty
            // channel gives 0/0, which is NaN.
            var values = inputData.YValues.Select(ch => gain * Math.Sqrt(ch.Sum(v => v * v) / ch.Length)).ToArray();
            AddResult(new RmsResult(values));
        }
    }

    public class RmsResult : TelviRixCustomMeasurementScalarResult
    {
        private readonly double[] _values;
        /// <summary>
        /// The Dispose override sets this so the test can see that disposing the measurement
        /// disposes its results.
        /// </summary>
        public bool Disposed;
        public RmsResult(double[] values) { _values = values; }
        public override string Name => "RMS Level";
        public override void ValidatePropertyValues(IAPxComputeState state) { }
        public override ProcessedScalarData GetData() => new ProcessedScalarData(_values);
        protected override void Dispose(bool disposing) { Disposed = true; base.Dispose(disposing); }
    }

    public class CustomMeasurementTests
    {
        [Fact]
        public void PropertiesAndComputeWorkAsAPluginUsesThem()
        {
            using (var m = new RmsMeasurement())
            {
                // Names match regardless of case: "gain" and "GAIN" both find the property created
                // as "Gain".
                Assert.Equal("dB", m.Properties.GetDoubleUnit("gain"));
                m.Properties.SetDouble("Gain", 20.0);
                Assert.True(m.Properties.IsChanging("Gain"));
                Assert.Equal(20.0, m.Properties.GetDouble("GAIN"));
                Assert.Equal(16, m.Properties.GetIntMax("Averages"));

                // Samples alternate ±0.5, so every square is 0.25 and the RMS is 0.5. Times the
                // factor 10 from 20 dB this gives 5.0, and the doubled channel gives 10.0.
                var square = Enumerable.Range(0, 100).Select(i => i % 2 == 0 ? 0.5 : -0.5).ToArray();
                var data = new TelviRixAcquisitionData("s", new double[100], "V", new[] { square, square.Select(v => v * 2).ToArray() }, 48000);
                m.Compute(null, data);

                var result = Assert.IsType<RmsResult>(Assert.Single(m.Results));
                var values = result.GetData().Values;
                Assert.Equal(5.0, values[0], 9);
                Assert.Equal(10.0, values[1], 9);

                // A loop iteration set on the measurement must reach its Generator.
                m.CurrentLoopIteration = 3;
                Assert.Equal(3, m.Generator.CurrentMeasurementLoopIteration);
                m.Dispose();
                Assert.True(result.Disposed);
                Assert.Empty(m.Results);
            }
        }
    }
}
