/*
 * Builds the view model behind the references panel of the signal path setup. It exposes the
 * setup's reference-level settings for binding, and for each analog and digital input level it
 * shows an example string that converts the current value between two units. It also offers three
 * commands that open the editor's regulation dialog. The constructor subscribes to the project
 * lock, the input connector and sixteen input settings, and turns each change into a
 * PropertyChanged for one derived property so bindings re-read it. The wrapper properties read
 * through the private references field, so Dispose unhooks every handler before it clears that
 * field.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// This class is the UiModel for the references section of the SPS dialog.
    /// </summary>
    public class SignalPathSetupReferencesUiModel : DisposableNotifiableBase
    {
        /// <summary>
        /// Supplies the display unit that each example property passes to ComposeExample, read
        /// again at every evaluation.
        /// </summary>
        private readonly ReferencesKind _refsKind;
        /// <summary>
        /// Referenced values passed as the first argument to both the conversion and the formatting
        /// call in ComposeExample.
        /// </summary>
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
        /// <summary>
        /// Holds the same object as References at construction. The setting wrappers read through
        /// it, and Dispose sets it to null, which also marks the instance as already disposed.
        /// </summary>
        private ReferenceLevels _refs;
        /// <summary>
        /// Kept for the connector subscription and the output-domain checks, and cleared in Dispose
        /// after the connector handler is removed.
        /// </summary>
        private SignalPathSetupMeasurement _setup;

        public SignalPathSetupReferencesUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor spsEditor)
        {
            // A null setup fails here, before any field is set or any event is subscribed.
            _setup = setup ?? throw new ArgumentNullException(nameof(setup));
            _refs = setup.References;
            _unitRefs = setup.ContextRecord.UnitReferences;
            _refsKind = setup.ContextRecord.References;
            References = setup.References;
            RegulationSettings = setup.Regulation;
            Generator = setup.Generator;

            // Each command runs the editor's ShowRegulationDialog and is gated by its matching Can
            // method. Observe is handed the same active flag that method reads, and the acoustic
            // command uses IsAcousticActive rather than an AreRefsActive setting.
            ShowAnalogAutoGenWindowCommand = new BasicCommand(spsEditor.ShowRegulationDialog, CanShowAnalogAutoGenWindowCommand)
                .Observe(References.AnalogOutputRefs.AreRefsActiveSetting);
            ShowDigitalAutoGenWindowCommand = new BasicCommand(spsEditor.ShowRegulationDialog, CanShowDigitalAutoGenWindowCommand)
                .Observe(References.DigitalOutputRefs.AreRefsActiveSetting);
            ShowAcousticAutoGenWindowCommand = new BasicCommand(spsEditor.ShowRegulationDialog, CanShowAcousticAutoGenWindowCommand)
                .Observe(References.AcousticOutputRefs.IsAcousticActive);

            // Check if the project is locked
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLockedOnValueChanged;

            // Watch for input connector changes
            _setup.InputConnector.TypeChanged += InputConnectorTypeChanged;

            // Hook up the value event handlers
            AnalogDbraSetting.ValueChanged += AnalogDbraSettingOnValueChanged;
            // A level and its offset share one handler, so a change to either raises
            // PropertyChanged for the same example string. The dBrB and SPL pairs below follow
            // this pattern, with the calibrator level taking the offset's place for the SPL
            // entries.
            AnalogDbraOffsetSetting.ValueChanged += AnalogDbraSettingOnValueChanged;
            AnalogDbrbSetting.ValueChanged += AnalogDbrbSettingOnValueChanged;
            AnalogDbrbOffsetSetting.ValueChanged += AnalogDbrbSettingOnValueChanged;
            AnalogDbspl1Setting.ValueChanged += AnalogDbspl1SettingOnValueChanged;
            AnalogDbspl1CalibratorSetting.ValueChanged += AnalogDbspl1SettingOnValueChanged;
            AnalogDbspl2Setting.ValueChanged += AnalogDbspl2SettingOnValueChanged;
            AnalogDbspl2CalibratorSetting.ValueChanged += AnalogDbspl2SettingOnValueChanged;

            // The digital settings mirror the analog ones, and each pair notifies one of the
            // Digital example properties.
            DigitalDbraSetting.ValueChanged += DigitalDbraSettingOnValueChanged;
            DigitalDbraOffsetSetting.ValueChanged += DigitalDbraSettingOnValueChanged;
            DigitalDbrbSetting.ValueChanged += DigitalDbrbSettingOnValueChanged;
            DigitalDbrbOffsetSetting.ValueChanged += DigitalDbrbSettingOnValueChanged;
            DigitalDbspl1Setting.ValueChanged += DigitalDbspl1SettingOnValueChanged;
            DigitalDbspl1CalibratorSetting.ValueChanged += DigitalDbspl1SettingOnValueChanged;
            DigitalDbspl2Setting.ValueChanged += DigitalDbspl2SettingOnValueChanged;
            DigitalDbspl2CalibratorSetting.ValueChanged += DigitalDbspl2SettingOnValueChanged;
        }

        /// <summary>
        /// True only when the analog output references are active and the context's output domain
        /// is Analog. For example, active analog references with a Digital output domain leave the
        /// command disabled.
        /// </summary>
        private bool CanShowAnalogAutoGenWindowCommand()
        {
            return (References.AnalogOutputRefs.AreRefsActiveSetting.Value &&
                    _setup.ContextRecord.OutputDomain.Value == OutputDomain.Analog);
        }

        /// <summary>
        /// Applies the same two-part test against the digital references and the Digital output
        /// domain.
        /// </summary>
        private bool CanShowDigitalAutoGenWindowCommand()
        {
            return (References.DigitalOutputRefs.AreRefsActiveSetting.Value &&
                    _setup.ContextRecord.OutputDomain.Value == OutputDomain.Digital);
        }

        /// <summary>
        /// Applies the same test for the acoustic references, using IsAcousticActive and the
        /// Acoustic output domain.
        /// </summary>
        private bool CanShowAcousticAutoGenWindowCommand()
        {
            return (References.AcousticOutputRefs.IsAcousticActive.Value &&
                    _setup.ContextRecord.OutputDomain.Value == OutputDomain.Acoustic);
        }

        /// <summary>
        /// Runs when the shared project lock value changes, so bindings re-read IsProjectLocked,
        /// which reads the lock again.
        /// </summary>
        private void ProjectLockedOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsProjectLocked));
        }

        /// <summary>
        /// Reads the lock through InvokeServices.DoInvoke, the same wrapper that every example
        /// property uses.
        /// </summary>
        public bool IsProjectLocked => InvokeServices.DoInvoke(() =>
            OmManager.Instance.Statebase.ProjectLocked.Value);

        public RegulationSettings RegulationSettings { get; }

        public ReferenceLevels References { get; }

        public ISignalPathSetupGenerator Generator { get; }

        public BasicCommand ShowAnalogAutoGenWindowCommand { get; }

        public BasicCommand ShowDigitalAutoGenWindowCommand { get; }

        public BasicCommand ShowAcousticAutoGenWindowCommand { get; }

        /// <summary>
        /// Read live from the setup's input connector; InputConnectorTypeChanged raises the change
        /// notification for it.
        /// </summary>
        public InputConnectorType InputConnectorType => _setup.InputConnector.Type;

        #region Setting Wrappers
        /// <summary>
        /// The wrappers below hand out the settings held by _refs as they are, so edits made
        /// through a binding land directly in the setup's references. Each wrapper reads _refs at
        /// call time, so the wrappers are usable only until Dispose clears it.
        /// </summary>
        public IDoubleSetting AnalogOutputDbrGSetting => _refs.AnalogOutputReferences.dBrG;

        public IDoubleSetting AnalogOutputDbmSetting => _refs.AnalogOutputReferences.dBm;

        public IDoubleSetting AnalogOutputWattsSetting => _refs.AnalogOutputReferences.Watts;

        public IDoubleSetting DigitalOutputDbrGSetting => _refs.DigitalOutputReferences.dBrG;

        public IDoubleSetting AcousticVoltageRatioSetting => _refs.AcousticOutputRefs.VoltageRatioSetting;

        public IDoubleSetting AcousticReferenceFreqSetting => _refs.AcousticOutputRefs.ReferenceFrequencySetting;

        public IDoubleSetting AnalogDbraSetting => _refs.AnalogInputReferences.dBrA;

        public IDoubleSetting AnalogDbraOffsetSetting => _refs.AnalogInputReferences.dBrAOffset;

        public IDoubleSetting AnalogDbrbSetting => _refs.AnalogInputReferences.dBrB;

        public IDoubleSetting AnalogDbrbOffsetSetting => _refs.AnalogInputReferences.dBrBOffset;

        public IDoubleSetting AnalogDbspl1Setting => _refs.AnalogInputReferences.dBSpl1;

        public IDoubleSetting AnalogDbspl1CalibratorSetting => _refs.AnalogInputReferences.dBSpl1CalibratorLevel;

        public IDoubleSetting AnalogDbspl2Setting => _refs.AnalogInputReferences.dBSpl2;

        public IDoubleSetting AnalogDbspl2CalibratorSetting => _refs.AnalogInputReferences.dBSpl2CalibratorLevel;

        public IDoubleSetting AnalogInputDbmSetting => _refs.AnalogInputReferences.dBm;

        public IDoubleSetting AnalogInputWattsSetting => _refs.AnalogInputReferences.Watts;

        public IDoubleSetting DigitalDbraSetting => _refs.DigitalInputReferences.dBrA;

        public IDoubleSetting DigitalDbraOffsetSetting => _refs.DigitalInputReferences.dBrAOffset;

        public IDoubleSetting DigitalDbrbSetting => _refs.DigitalInputReferences.dBrB;

        public IDoubleSetting DigitalDbrbOffsetSetting => _refs.DigitalInputReferences.dBrBOffset;

        public IDoubleSetting DigitalDbspl1Setting => _refs.DigitalInputReferences.dBSpl1;

        public IDoubleSetting DigitalDbspl1CalibratorSetting => _refs.DigitalInputReferences.dBSpl1CalibratorLevel;

        public IDoubleSetting DigitalDbspl2Setting => _refs.DigitalInputReferences.dBSpl2;

        public IDoubleSetting DigitalDbspl2CalibratorSetting => _refs.DigitalInputReferences.dBSpl2CalibratorLevel;

        /// <summary>
        /// Each example converts the setting's value with the display unit from _refsKind and a
        /// fixed unit, then pairs the setting's own text with the formatted result. The handlers
        /// below raise the change that makes bindings re-read it.
        /// </summary>
        public string AnalogDbraExample => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, AnalogDbraSetting, _refsKind.AnalogInput.dBr.A.DisplayUnit.Value, Unit.dBrA));

        public string AnalogDbrbExample => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, AnalogDbrbSetting, _refsKind.AnalogInput.dBr.B.DisplayUnit.Value, Unit.dBrB));

        public string AnalogDbspl1Example => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, AnalogDbspl1Setting, _refsKind.AnalogInput.dBSpl.A.DisplayUnit.Value, Unit.dBSpl_A));

        public string AnalogDbspl2Example => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, AnalogDbspl2Setting, _refsKind.AnalogInput.dBSpl.B.DisplayUnit.Value, Unit.dBSpl_B));

        /// <summary>
        /// The digital examples pass the DBFS peak and RMS units as the fixed unit, where the
        /// analog ones pass dBrA, dBrB and the dBSpl units.
        /// </summary>
        public string DigitalDbraExample => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, DigitalDbraSetting, _refsKind.DigitalInput.dBr.A.DisplayUnit.Value, Unit.DBFS_Peak_A));

        public string DigitalDbrbExample => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, DigitalDbrbSetting, _refsKind.DigitalInput.dBr.B.DisplayUnit.Value, Unit.DBFS_Peak_B));

        public string DigitalDbspl1Example => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, DigitalDbspl1Setting, _refsKind.DigitalInput.dBSpl.A.DisplayUnit.Value, Unit.DBFS_RMS_A));

        public string DigitalDbspl2Example => InvokeServices.DoInvoke(() =>
            ComposeExample(_unitRefs.Value, DigitalDbspl2Setting, _refsKind.DigitalInput.dBSpl.B.DisplayUnit.Value, Unit.DBFS_RMS_B));

        /// <summary>
        /// Reference frequency setting.
        /// </summary>
        public IDoubleSetting FrequencyRefSetting => _refs.Frequency;
        #endregion

        /// <summary>
        /// Forwards the connector's TypeChanged event as a change of InputConnectorType.
        /// </summary>
        private void InputConnectorTypeChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(InputConnectorType));
        }

        /// <summary>
        /// Called for both the dBrA level and its offset, so the example string refreshes when
        /// either changes.
        /// </summary>
        private void AnalogDbraSettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(AnalogDbraExample));
        }

        private void AnalogDbrbSettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(AnalogDbrbExample));
        }

        /// <summary>
        /// Called for both the first SPL level and its calibrator level.
        /// </summary>
        private void AnalogDbspl1SettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(AnalogDbspl1Example));
        }

        private void AnalogDbspl2SettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(AnalogDbspl2Example));
        }

        /// <summary>
        /// Digital counterpart of the analog dBrA handler, wired to the digital level and its
        /// offset.
        /// </summary>
        private void DigitalDbraSettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(DigitalDbraExample));
        }

        private void DigitalDbrbSettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(DigitalDbrbExample));
        }

        /// <summary>
        /// Called for both the first digital SPL level and its calibrator level.
        /// </summary>
        private void DigitalDbspl1SettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(DigitalDbspl1Example));
        }

        private void DigitalDbspl2SettingOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(DigitalDbspl2Example));
        }

        /// <summary>
        /// Composes an example string based on the passed dB ratio.
        /// </summary>
        /// <param name="unitRefs">The unit references.</param>
        /// <param name="dbrSetting">The dB ratio</param>
        /// <param name="dbrUnit">The dB ratio unit.</param>
        /// <param name="dbrDisplayUnit">The dB ratio display unit.</param>
        private static string ComposeExample(IReferencedValues unitRefs, IDoubleSetting dbrSetting, Unit dbrUnit, Unit dbrDisplayUnit)
        {
            // The numeric value feeds the conversion, while the setting's own Text forms the left
            // side of the result.
            var dbrSettingValue = dbrSetting.Value;
            var dbrSettingText = dbrSetting.Text;
            // The display unit is passed twice to GetString, as both the unit of the converted
            // number and the unit to show it in.
            var dbA = UnitServices.ConvertTo(unitRefs, dbrSettingValue, dbrUnit, dbrDisplayUnit);
            var dbStr = UnitServices.GetString(unitRefs, dbA, dbrDisplayUnit, dbrDisplayUnit, 3);
            // The result has the form "text = formatted value". For example, a setting whose text
            // is T and whose converted value formats as S gives "T = S".
            var comboStr = dbrSettingText + " = " + dbStr;
            return comboStr;
        }

        /// <summary>
        /// Base disposal runs first, and the rest runs only while _refs is still set.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);

            // _refs is set to null at the end of this method, so a second Dispose returns here
            // without unsubscribing twice.
            if (_refs == null)
                return;
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLockedOnValueChanged;

            _setup.InputConnector.TypeChanged -= InputConnectorTypeChanged;

            // The three commands were created in the constructor, so they are disposed here
            // together with the handlers.
            ShowAnalogAutoGenWindowCommand.Dispose();
            ShowDigitalAutoGenWindowCommand.Dispose();
            ShowAcousticAutoGenWindowCommand.Dispose();

            // These removals must run before _refs is cleared, because each wrapper property reads
            // _refs to find the setting to unhook from.
            AnalogDbraSetting.ValueChanged -= AnalogDbraSettingOnValueChanged;
            AnalogDbraOffsetSetting.ValueChanged -= AnalogDbraSettingOnValueChanged;
            AnalogDbrbSetting.ValueChanged -= AnalogDbrbSettingOnValueChanged;
            AnalogDbrbOffsetSetting.ValueChanged -= AnalogDbrbSettingOnValueChanged;
            AnalogDbspl1Setting.ValueChanged -= AnalogDbspl1SettingOnValueChanged;
            AnalogDbspl1CalibratorSetting.ValueChanged -= AnalogDbspl1SettingOnValueChanged;
            AnalogDbspl2Setting.ValueChanged -= AnalogDbspl2SettingOnValueChanged;
            AnalogDbspl2CalibratorSetting.ValueChanged -= AnalogDbspl2SettingOnValueChanged;

            DigitalDbraSetting.ValueChanged -= DigitalDbraSettingOnValueChanged;
            DigitalDbraOffsetSetting.ValueChanged -= DigitalDbraSettingOnValueChanged;
            DigitalDbrbSetting.ValueChanged -= DigitalDbrbSettingOnValueChanged;
            DigitalDbrbOffsetSetting.ValueChanged -= DigitalDbrbSettingOnValueChanged;
            DigitalDbspl1Setting.ValueChanged -= DigitalDbspl1SettingOnValueChanged;
            DigitalDbspl1CalibratorSetting.ValueChanged -= DigitalDbspl1SettingOnValueChanged;
            DigitalDbspl2Setting.ValueChanged -= DigitalDbspl2SettingOnValueChanged;
            DigitalDbspl2CalibratorSetting.ValueChanged -= DigitalDbspl2SettingOnValueChanged;

            // Clearing both fields marks the instance as disposed for the guard above.
            _refs = null;
            _setup = null;
        }
    }
}
