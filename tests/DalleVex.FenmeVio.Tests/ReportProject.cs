using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Csm;
using LevelAndGainMeasurement = DalleVex.FenmeVio.UserModel.Measurements.LevelAndGainMeasurement;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>
    /// A project of the user model (started as the program starts it, on the stand-in instrument
    /// in demo mode) holding a Level and Gain measurement run with its generator at 0.25 V, saved
    /// under the name Amplifier Check. Shared by the report tests of DalleVex.FenmeVio and DalleVex.FenmeVio.Reports.
    /// </summary>
    internal static class ReportProject
    {
        public const string Name = "Amplifier Check";

        /// <summary>The level meter's reading of the generator's 0.25 V, in the meter's unit.</summary>
        public const string LevelReading = "-12.041 dBV";

        /// <summary>A host program without windows: its services are such hosts too, every other member answers its type's default.</summary>
        private class WindowlessHost : RealProxy
        {
            public WindowlessHost(Type service) : base(service) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object value = call.MethodName == nameof(IAPxHostApplication.TryCloseProject) ? true
                    : type.IsInterface && type != typeof(IBlockingActionFactory) ? new WindowlessHost(type).GetTransparentProxy()
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private static UserModel.UserModel _model;

        /// <summary>A new project of the user model (started once, in demo mode).</summary>
        public static ProjectFile NewProject()
        {
            StartNewProject();
            return _model.Project;
        }

        private static void StartNewProject()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            if (_model == null)
            {
                _model = new UserModel.UserModel("1.0", false, (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
                _model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            }
            _model.TelviRix.CreateNewProject();
        }

        /// <summary>A measurement of a type added to a new project from the add-measurement menus, and run.</summary>
        public static BaseMeasurement RunNewMeasurement(MeasurementType type)
        {
            MeasurementContextItemProxy item = AddNewMeasurement(type);
            BaseMeasurement measurement = item.GetMeasurement(true);
            item.Run();
            return measurement;
        }

        /// <summary>A measurement of a type added to a new project from the add-measurement menus.</summary>
        public static MeasurementContextItemProxy AddNewMeasurement(MeasurementType type)
        {
            StartNewProject();
            SignalPathProxy path = _model.Project.GetActiveSignalPath();
            AddMeasurementParams add = Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>()
                .SelectMany(g => g.GetAvailableMeasurements()).First(m => m.Type == type);
            path.SignalPathRecord.Contexts.AddRange(new[] { add }, path.SignalPathRecord.Contexts.Count);
            return path.MeasurementContextItems.Last();
        }

        /// <summary>The user model of the projects made here (its TelviRix is what the program's start publishes over remoting).</summary>
        public static UserModel.UserModel Model => _model;

        /// <summary>
        /// A new project with its measurement run; onCreated sees it before it is saved in the
        /// folder. Returns the text of the measurement's level result, read in dBV.
        /// </summary>
        public static ProjectFile Create(string folder, Action<ProjectFile> onCreated, out string resultValue)
        {
            StartNewProject();
            ProjectFile project = _model.Project;
            onCreated(project);
            SignalPathProxy path = project.GetActiveSignalPath();
            AddMeasurementParams levelAndGain = MeasurementGroup.Meters.GetAvailableMeasurements().Single(m => m.Type == MeasurementType.LevelAndGain);
            path.SignalPathRecord.Contexts.AddRange(new[] { levelAndGain }, path.SignalPathRecord.Contexts.Count);
            MeasurementContextItemProxy item = path.MeasurementContextItems.Last();
            var measurement = (LevelAndGainMeasurement)item.GetMeasurement(true);
            var level = (MeterResult)measurement.ResultCollection[MeasurementResultType.LevelMeter];
            // A unit that no setting of the report shows (the generator level reads "250.000 mV"), so only the reading's row holds it.
            level.Unit = "dBV";
            var generator = ((LevelAndGainContext)item.ContextRecord).Generator;
            generator.On.Value = true;
            generator.Ampl.Amplitude[0].Value = 0.25;
            generator.ChannelsEnabled[1].Value = false;
            item.Run();
            resultValue = level.GetText()[0];
            project.Save(Path.Combine(folder, Name + "." + project.FileExtension));
            return project;
        }
    }
}
