/*
 * Tests loading custom processing plug-ins from a folder: the test copies its own assembly into a
 * fresh temporary folder, so the two measurement classes declared here are what the loader finds,
 * alongside a DLL that cannot be loaded. CustomProcessingManager is used only through static
 * members, and the test reads its measurement list, about entries and exception text after one
 * Load call.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using RegisterCustomProcessingLibrary;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    /// <summary>A plug-in measurement as a custom processing DLL brings it (this assembly is copied into the plug-in folder).</summary>
    public class NoiseFloorPluginMeasurement : TelviRixCustomMeasurement
    {
        public override string Name => "Noise Floor";

        public override string MeasurementGroupName => "Plug-ins | Noise";

        /// <summary>
        /// The about entry is expected as Name, a colon and this status: "Noise Floor: benchmark
        /// ok".
        /// </summary>
        public override string StatusMessage => "benchmark ok";

        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }

        public override void Compute(IAPxComputeState state, TelviRixAcquisitionData inputData)
        {
        }
    }

    /// <summary>A plug-in measurement that asks for a program newer than any.</summary>
    [MinTelviRixVersion("999.0")]
    public class FuturePluginMeasurement : NoiseFloorPluginMeasurement
    {
        /// <summary>
        /// Only the name differs; the version attribute makes the loader reject this class,
        /// reported in Exceptions with its full name and version 999.0.0.0.
        /// </summary>
        public override string Name => "Future";
    }

    public class CustomProcessingManagerTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance keeps runs from finding each other's plug-ins.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CustomProcessing-" + Guid.NewGuid().ToString("N"));

        public CustomProcessingManagerTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // Load is pointed at a folder that was never created before the test folder is
            // deleted.
            CustomProcessingManager.Load(_folder + "-none");
            try
            {
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
                // the loaded plug-in copy stays locked on some runtimes
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        [Fact]
        public void LoadsThePluginMeasurementsAndReportsTheFaultyOnes()
        {
            string plugin = Path.Combine(_folder, "NoisePlugin.dll");
            File.Copy(typeof(NoiseFloorPluginMeasurement).Assembly.Location, plugin);
            // A few bytes that do not load as an assembly; the file's name is expected in the
            // Exceptions text.
            File.WriteAllBytes(Path.Combine(_folder, "Broken.dll"), new byte[] { 0x4D, 0x5A, 1, 2, 3 });

            CustomProcessingManager.Load(_folder);

            // Only NoiseFloorPluginMeasurement is accepted: FuturePluginMeasurement is rejected
            // and Broken.dll yields nothing.
            CustomMeasurementInfo measurement = Assert.Single(CustomProcessingManager.CustomMeasurements);
            Assert.True(CustomProcessingManager.HasCustomMeasurements);
            Assert.Equal("Noise Floor", measurement.MeasurementName);
            Assert.Equal("Plug-ins | Noise", measurement.GroupName);
            Assert.Equal(typeof(NoiseFloorPluginMeasurement), measurement.MeasurementClass);
            Tuple<string, string> about = Assert.Single(CustomProcessingManager.AboutInfo);
            // The about entry names the copied file, NoisePlugin.dll, not the test assembly's own
            // name.
            Assert.StartsWith("NoisePlugin.dll", about.Item1);
            Assert.Equal("Noise Floor: benchmark ok", about.Item2);

            string exceptions = CustomProcessingManager.Exceptions;
            Assert.Contains("Broken.dll", exceptions);
            Assert.Contains(typeof(FuturePluginMeasurement).FullName + ": It needs version 999.0.0.0", exceptions);
            Assert.DoesNotContain(typeof(NoiseFloorPluginMeasurement).FullName + ":", exceptions);
        }
    }
}
