/*
 * Builds a full UserModel against a windowless host in demo mode and checks the view models of
 * measurements added to a new project. WindowlessHost is a RealProxy that answers any interface
 * call with nested hosts, a preset bool answer or default values, and records the arguments of the
 * last call, so dialogs can be answered and inspected without a screen. AddMeasurement creates the
 * model once, starts a new project for each call and adds one measurement to it. The facts then
 * drive settings, commands, derived results, result order, deletion and data sets through their
 * view models and check the measurement underneath.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Csm;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Results;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    /// <summary>The view models of measurements that the program adds to a new project, on the stand-in instrument in demo mode.</summary>
    public class MeasurementUiModelTests
    {
        /// <summary>A host program without windows: its services are such hosts too, yes/no questions get <see cref="Answer"/>, other members their type's default.</summary>
        private class WindowlessHost : RealProxy
        {
            /// <summary>
            /// The proxy stands in for the given interface type, and GetTransparentProxy hands out
            /// an object that routes every call to Invoke.
            /// </summary>
            public WindowlessHost(Type service) : base(service) { }

            public bool Answer { get; set; }

            /// <summary>The arguments of the last call made to this host.</summary>
            public object[] LastArgs { get; private set; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                LastArgs = call.Args;
                var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // TryCloseProject always returns true. Interface results get a further host,
                // except IBlockingActionFactory, which gets null. Bool results get Answer, other
                // value types get a default instance, and anything else, strings and void
                // included, gets null.
                object value = call.MethodName == nameof(IAPxHostApplication.TryCloseProject) ? true
                    : type.IsInterface && type != typeof(IBlockingActionFactory) ? new WindowlessHost(type).GetTransparentProxy()
                    : type == typeof(bool) ? Answer
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                // The return message carries the value and no out arguments.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// The field is static, so the UserModel built for the first fact is reused by the others
        /// in this class, while each call still starts a new project.
        /// </summary>
        private static UserModel _model;

        /// <summary>The measurement of the type, added from the add measurement menu to the active signal path of a new project.</summary>
        private static BaseMeasurement AddMeasurement(MeasurementGroup group, MeasurementType type)
        {
            if (_model == null)
            {
                // The variable is cleared before the model is built, so the run doesn't depend on
                // its value in the environment.
                Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
                _model = new UserModel("1.0", false, (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
                // The model is connected in demo mode with a fixed demo hardware model.
                _model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            }
            _model.TelviRix.CreateNewProject();
            SignalPathProxy path = _model.Project.GetActiveSignalPath();
            // The measurement found in the group's menu is added at the end of the path's
            // contexts, so the last context item is the one just added.
            path.SignalPathRecord.Contexts.AddRange(new[] { group.GetAvailableMeasurements().First(m => m.Type == type) }, path.SignalPathRecord.Contexts.Count);
            return path.MeasurementContextItems.Last().GetMeasurement(true);
        }

        [Fact]
        public void AMeasurementsOwnViewModelWritesItsSettingsToTheMeasurementAndNotifies()
        {
            var measurement = Assert.IsType<ThdNMeasurement>(AddMeasurement(MeasurementGroup.Meters, MeasurementType.ThdN));
            // Create picks the view model subclass for the measurement, here ThdNUiModel.
            using (MeasurementUiModel model = MeasurementUiModel.Create(measurement))
            {
                Assert.IsType<ThdNUiModel>(model);
                InputFiltersSettingsContainer filters = model.InputFilterSettings;
                Assert.IsType<ThdNSettingsContainer>(filters);
                int changes = 0;
                ((System.ComponentModel.INotifyPropertyChanged)filters.HighpassFilterTypeSetting).PropertyChanged += (s, e) => changes++;

                filters.HighpassFilterTypeSetting.Value = MeasurementHighpassFilterType.Butterworth;
                // Flipping the current value guarantees a real change to write through.
                model.SelectorVisibleSetting.Value = !model.SelectorVisibleSetting.Value;

                Assert.Equal(MeasurementHighpassFilterType.Butterworth, measurement.HighpassFilterTypeSetting.Value);
                Assert.True(changes > 0);
                // Settings written through the view model land on the measurement's own settings
                // and on its context record.
                Assert.Equal(model.SelectorVisibleSetting.Value, measurement.ContextRecord.SelectorVisible.Value);
            }
        }

        [Fact]
        public void TheStartCommandOfAWpfMeasurementViewRunsTheMeasurement()
        {
            var measurement = Assert.IsType<DutDelayMeasurement>(AddMeasurement(MeasurementGroup.All, MeasurementType.DutDelay));
            using (MeasurementUiModel model = MeasurementUiModel.Create(measurement))
            {
                // The WPF data context has to be created before DataContext holds the view.
                model.CreateWpfDataContext();
                var view = Assert.IsType<DutDelayWpfMeasurementUiModel>(model.DataContext);
                // The waveform result is added before the run so the check can find measured data
                // in it.
                var waveform = (ResultBase)measurement.ResultCollection.Add(MeasurementResultType.AcquiredWaveform);
                Assert.True(view.StartCommand.CanExecute(null));

                view.StartCommand.Execute(null);

                // Measured data at index 0 shows that the command really ran the measurement.
                Assert.True(waveform.ResultKind.HasData(DalleVex.Om.DataType.Measured, 0));
            }
        }

        [Fact]
        public void TheDerivedResultChosenInTheSelectionIsAddedAfterItsSource()
        {
            BaseMeasurement measurement = AddMeasurement(MeasurementGroup.Meters, MeasurementType.ThdN);
            // The first primary result serves as the source of the derived result.
            ResultBase source = measurement.ResultCollection.First(r => !r.IsSecondary);
            using (var selection = DerivedResultSelectionUiModel.CreateUiModelForCreatingDerivedResult(measurement.ResultCollection, source, true))
            {
                // The selection offers only the given source.
                Assert.Equal(new[] { source }, selection.AvailableSources);
                Assert.NotEmpty(selection.AvailableDerivedResultTypes);
                MeasurementResultType chosen = selection.AvailableDerivedResultTypes.Last();
                selection.SelectedDerivedResultType = chosen;

                ((IAcceptCancelUiModel)selection).AcceptCommand.Execute(null);

                ResultBase derived = measurement.ResultCollection.FindResult(selection.DerivedResult);
                Assert.Equal(chosen, derived.ResultType);
                // The new result is listed among the source's derived results.
                Assert.Contains(derived, source.GetDerivedResults(false));
            }
        }

        [Fact]
        public void SelectedResultsMoveUpAsABlockAndAreDeletedOnlyWhenTheUserAgrees()
        {
            BaseMeasurement measurement = AddMeasurement(MeasurementGroup.Meters, MeasurementType.ThdN);
            // The dialog host answers false by default, so the first delete below is declined.
            var dialogs = new WindowlessHost(typeof(IDialogService));
            DialogUtilities.DialogService = (IDialogService)dialogs.GetTransparentProxy();
            using (var results = new ResultCollectionUiModel(measurement.ResultCollection, true))
            {
                ResultBase[] primaries = results.CurrentResults.Select(r => r.PrimaryResult).Take(3).ToArray();
                Assert.Equal(3, primaries.Length);
                // With nothing selected there is nothing to move.
                Assert.False(results.MoveSelectedResultsUpCommand.CanExecute(null));
                results.CurrentResults[1].IsSelected = true;
                results.CurrentResults[2].IsSelected = true;

                // Rows 1 and 2 move up together past row 0, turning the order 0, 1, 2 into 1, 2,
                // 0.
                results.MoveSelectedResultsUpCommand.Execute(null);

                Assert.Equal(new[] { primaries[1], primaries[2], primaries[0] }, measurement.ResultCollection.Where(r => !r.IsSecondary).Take(3));
                // The selected block is now at the top, so it can't move further.
                Assert.False(results.MoveSelectedResultsUpCommand.CanExecute(null));
                // The dialog still answers false here, so nothing is deleted.
                results.DeleteSelectedResultsCommand.Execute(null);
                Assert.Contains(primaries[1], measurement.ResultCollection);
                dialogs.Answer = true;
                results.DeleteSelectedResultsCommand.Execute(null);
                Assert.DoesNotContain(primaries[1], measurement.ResultCollection);
                Assert.DoesNotContain(primaries[2], measurement.ResultCollection);
                // After both selected rows are gone, the unselected result is the first row.
                Assert.Equal(primaries[0], results.CurrentResults[0].PrimaryResult);
            }
        }

        [Fact]
        public void TheDeletePromptNamesTheOneCheckedResultThoughNoRowIsHighlighted()
        {
            BaseMeasurement measurement = AddMeasurement(MeasurementGroup.Meters, MeasurementType.ThdN);
            var dialogs = new WindowlessHost(typeof(IDialogService));
            DialogUtilities.DialogService = (IDialogService)dialogs.GetTransparentProxy();
            using (var results = new ResultCollectionUiModel(measurement.ResultCollection, true))
            {
                ResultBase checkedResult = results.CurrentResults[1].PrimaryResult;
                // The row is checked through IsSelected only.
                results.CurrentResults[1].IsSelected = true;

                results.DeleteSelectedResultsCommand.Execute(null);

                // The text passed as the second argument of the last dialog call must quote the
                // checked result's name.
                Assert.Contains("\"" + checkedResult.ResultKind.Name.Value + "\"", (string)dialogs.LastArgs[1]);
            }
        }

        [Fact]
        public void TheDataSetsGridEnablesTogglesAndClearsTheMeasurementsDataSets()
        {
            BaseMeasurement measurement = AddMeasurement(MeasurementGroup.Meters, MeasurementType.ThdN);
            measurement.ResultCollection.Add(MeasurementResultType.AcquiredWaveform);
            // With appending on, each run adds a data set, so the two runs leave two.
            measurement.ResultCollection.AppendSetting.Value = true;
            Assert.True(measurement.Run());
            Assert.True(measurement.Run());
            // The host answers true, so any confirmation the grid asks for is accepted.
            var dialogs = new WindowlessHost(typeof(IDialogService)) { Answer = true };
            DialogUtilities.DialogService = (IDialogService)dialogs.GetTransparentProxy();
            using (var grid = new DataSets.DataSetsGridUiModel(measurement.ResultCollection))
            {
                Assert.Equal(2, grid.DataSets.Count);
                // All data sets are disabled first.
                grid.DisableAllDataSetsCommand.Execute(null);
                Assert.All(measurement.ResultCollection.DataSets, d => Assert.False(measurement.ResultCollection.GetDataSetEnabled(d)));
                DalleVex.Om.Common.DataSet kept = grid.DataSets[1].DataSet;
                grid.DataSets[1].IsSelected = true;

                // Toggling enables only the selected second data set, so clearing the disabled
                // ones removes the first and keeps the second.
                grid.ToggleEnabledStateOfSelectedDataSetsCommand.Execute(null);
                grid.ClearDisabledDataSetsCommand.Execute(null);

                Assert.Equal(new[] { kept }, measurement.ResultCollection.DataSets);
                Assert.Single(grid.DataSets);
                Assert.True(grid.DataSets[0].IsEnabled);
            }
        }
    }
}
