using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// A custom processing plug-in as a DLL built on the SDK brings it (this assembly is copied into the plug-in folder):
    /// the RMS level of each input times its Gain setting.
    /// </summary>
    public class GainPluginMeasurement : TelviRixCustomMeasurement
    {
        private readonly GainedLevelResult _level = new GainedLevelResult();

        public GainPluginMeasurement()
        {
            Properties.SetDouble("Gain", 1);
            AddResult(_level);
        }

        public override string Name => "Gained Level";

        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }

        public override void Compute(IAPxComputeState state, TelviRixAcquisitionData inputData)
        {
            double gain = Properties.GetDouble("Gain");
            _level.Values = inputData.YValues.Select(ch => gain * Math.Sqrt(ch.Average(v => v * v))).ToArray();
        }
    }

    /// <summary>The plug-in's meter: a value per input channel, in volts.</summary>
    public class GainedLevelResult : TelviRixCustomMeasurementScalarResult
    {
        public double[] Values { get; set; } = new double[0];

        public override string Name => "Gained Level";

        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }

        public override ProcessedScalarData GetData() => new ProcessedScalarData(Values);

        public override TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state) => new TelviRixCustomResultAxisSettings("Level", "V", false, true, 0, 1, true);
    }

    /// <summary>The measurements beyond meters and sweeps, added from the menu of a new project in demo mode on the stand-in and run.</summary>
    public class MeasurementKindsRunTests
    {
        private static SignalPathProxy NewProject(out UserModel model)
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            model = MeasurementRunTests.Started(() => (IAPxHostApplication)new MeasurementRunTests.WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            return model.Project.GetActiveSignalPath();
        }

        private static MeasurementContextItemProxy Add(SignalPathProxy path, AddMeasurementParams measurement)
        {
            path.SignalPathRecord.Contexts.AddRange(new[] { measurement }, path.SignalPathRecord.Contexts.Count);
            return path.MeasurementContextItems.Last();
        }

        [Fact]
        public void APluginMeasurementAddedFromTheCustomGroupComputesItsResultWithItsSettingAndIsSavedWithTheProject()
        {
            string folder = Path.Combine(Path.GetTempPath(), "um-plugin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(typeof(GainPluginMeasurement).Assembly.Location, Path.Combine(folder, "GainPlugin.dll"));
            CustomProcessingManager.Load(folder);
            try
            {
                SignalPathProxy path = NewProject(out UserModel model);
                AddMeasurementParams gained = MeasurementGroup.Custom.GetAvailableMeasurements().Single(m => m.CustomMeasurement != null);
                MeasurementContextItemProxy item = Add(path, gained);
                var measurement = Assert.IsType<SignalAcquisitionMeasurement>(item.GetMeasurement(true));
                var level = Assert.IsAssignableFrom<MeterResult>(measurement.ResultCollection.OfType<ICustomProcessingMeterResult>().Single());
                var context = Assert.IsType<CustomMeasurementContext>(item.ContextRecord);
                context.Generator.On.Value = true;
                context.Generator.Ampl.Amplitude[0].Value = 0.25;
                measurement.Properties.SetDouble("Gain", 2);

                item.Run();

                Assert.Equal(0.5, level.GetValues().GetValues("V")[0], 3);

                // The project keeps the measurement by its plug-in class, with its setting.
                string fileName = Path.Combine(folder, "plugin." + model.Project.FileExtension);
                model.Project.Save(fileName);
                UserModel.OpenProjectInfo opened = model.OpenProjectFile(fileName, false);
                Assert.Null(opened.Error);
                var read = Assert.IsType<CustomMeasurementContext>(((SignalPathProxy)opened.Project.GetActiveSignalPath()).MeasurementContextItems.Last().ContextRecord);
                Assert.Equal(typeof(GainPluginMeasurement), read.CustomMeasurement.MeasurementClass);
                Assert.Equal(2.0, ((DalleVex.Om.StatebaseServices.ConcreteKinds.DoubleKind)read.Settings.CustomProperties.GetPropertyVar("Gain")).Value);
            }
            finally
            {
                CustomProcessingManager.Load(folder + "-none");
            }
        }

        private static AddMeasurementParams MenuItem(MeasurementType type)
        {
            return Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>().SelectMany(g => g.GetAvailableMeasurements()).First(m => m.Type == type);
        }

        [Fact]
        public void TheTedsDataTableShowsTheTedsOfTheTransducerOnTheChannelSet()
        {
            // A transducer with serial number 123456 (bits 40 to 63 of its basic TEDS) on the microphone power module's channel 2.
            Environment.SetEnvironmentVariable("FENMEVIO_TEDS", "MicPowerModule:2=000000000040E201");
            try
            {
                MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.TedsData));
                var measurement = Assert.IsType<TedsDataMeasurement>(item.GetMeasurement(true));
                measurement.TedsInterface = TedsInterfaceType.MicPowerModule;
                measurement.TedsMicrophoneId = 2;

                item.Run();

                ITedsTabularResult table = measurement.TedsTabularData;
                string serial = table.GetProperties.Single(p => p.Contains("Serial"));
                Assert.Equal("123456", table.GetValue(serial));

                // No transducer answers on another channel: the run fails with the TEDS error.
                measurement.TedsMicrophoneId = 3;
                Assert.Equal(APError.TedsError, Assert.Throws<APException>(() => item.Run()).ErrorCode);
            }
            finally
            {
                Environment.SetEnvironmentVariable("FENMEVIO_TEDS", null);
            }
        }

        [Fact]
        public void SpeechQualityAveragesStopAtTheirLicenceCheckOnTheUnlicensedStandIn()
        {
            SignalPathProxy path = NewProject(out _);
            foreach (MeasurementType type in new[] { MeasurementType.PesqAverage, MeasurementType.PolqaAverage })
            {
                MeasurementContextItemProxy item = Add(path, MenuItem(type));
                BaseMeasurement measurement = item.GetMeasurement(true);

                Assert.Equal(APError.FunctionRequiresAnOption, Assert.Throws<APException>(() => item.Run()).ErrorCode);

                Assert.False(measurement.IsValid);
                Assert.NotEmpty(item.RequiredOption);
                Assert.All(item.ContextRecord.ResultList.Items, r => Assert.Null(r.Data.Value));
            }
        }
    }
}
