/*
 * Presents the analog input channel configuration of a signal path setup as setting objects and
 * per-channel accessors over the state held in SignalPathSetupContext. The constructor wraps the
 * state variables in setting objects and builds one AnalogInputChannelMapping per stored mapping.
 * It also subscribes to the analog input index and to that input's connector channel count, so
 * that either change raises ChannelCountChanged. The indexed accessors run inside
 * InvokeServices.DoInvoke and pass the channel through UserModelUtils.CheckRangeWithOffset before
 * reading or writing that channel's state. SerializeReportSettings writes the current values into
 * a report section, and Dispose removes the subscriptions and disposes the wrappers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// Channel settings for the analog input picked by the context's AnalogInputIndex; most values
    /// live in the context, and this object only wraps and forwards them.
    /// </summary>
    public class AnalogInputChannelSettings : MarshalByRefObject, IAnalogInputSettings, IAnalogInputChannelSettings, IDisposable
    {
        private SignalPathSetupContext _setup;
        /// <summary>
        /// Connector channel count of the currently selected input. It is swapped out whenever
        /// AnalogInputIndex changes, so the subscription always follows the selection.
        /// </summary>
        private IIntKind_ReadOnly _numTraces;
        public TedsCalibrationSettings Teds { get; private set; }
        public TedsSysCheckSettings SysCheck { get; private set; }
        public IntSetting NumChannelsSetting { get; private set; }
        public EnumSetting<AnalogInputTermination> TerminationSetting { get; private set; }
        public SingleInputChannelSetting SingleInputChannelSetting { get; private set; }
        public BoolSetting UseBrModuleSetting { get; private set; }
        public BoolSetting ResidualOnlySetting { get; private set; }
        public List<AnalogInputChannelMapping> Channels { get; private set; }
        public BoolSetting TrackFirstChannelSetting { get; private set; }
        internal AnalogInputChannelSettings(SignalPathSetupContext setup)
        {
            _setup = setup;
            // The index handler is attached before the count is read, so later index changes move
            // the count subscription to the newly selected input.
            _setup.AnalogInputIndex.ValueChanged += AnalogInputIndexOnValueChanged;
            _numTraces = _setup.InputSettings[_setup.AnalogInputIndex.Value].NumConnectorChs;
            _numTraces.ValueChanged += NumTracesOnValueChanged;
            this.NumChannelsSetting = new IntSetting(this._setup.NumAnalogInputChannels);
            TrackFirstChannelSetting = new BoolSetting(setup.AnalogInputChannelMappings.TrackFirst);

            // The shared termination setting is bound to channel 0's termination and filtered by
            // the context's IncludeTermination.
            this.TerminationSetting = new EnumSetting<AnalogInputTermination>(setup.AnalogInputChannelMappings[0].Termination, setup.IncludeTermination);
            this.SingleInputChannelSetting = new SingleInputChannelSetting(setup, setup.InputSettings[setup.AnalogInputIndex.Value].IncludeSingleInputChannel);
            this.UseBrModuleSetting = new BoolSetting(setup.UseBrModule);
            this.ResidualOnlySetting = new BoolSetting(setup.ResidualOnly);

            // One wrapper is built per stored mapping, not per ChannelCount, so Channels can hold
            // more entries than are in use.
            Channels = new List<AnalogInputChannelMapping>(_setup.AnalogInputChannelMappings.Length);
            for (int i = 0; i < _setup.AnalogInputChannelMappings.Length; i++)
                Channels.Add(new AnalogInputChannelMapping(_setup.AnalogInputChannelMappings[i]));

            // A lambda is passed instead of the current index, so Teds reads the index at call
            // time and sees later changes.
            this.Teds = new TedsCalibrationSettings(setup, () => _setup.AnalogInputIndex.Value);
            this.SysCheck = new TedsSysCheckSettings(setup, this.Teds);
        }
        /// <summary>
        /// Subscriptions are forwarded straight to the mapping collection, so handlers receive that
        /// collection's sender rather than this object.
        /// </summary>
        public event EventHandler ActiveChanged
        {
            add => _setup.AnalogInputChannelMappings.ActiveChanged += value;
            remove => _setup.AnalogInputChannelMappings.ActiveChanged -= value;
        }
        /// <summary>
        /// Unlike the getters below, this indexes the mapping directly, with no range check and no
        /// DoInvoke.
        /// </summary>
        public bool IsChannelActive(int ch)
        {
            return _setup.AnalogInputChannelMappings[ch].ConnectorType.IsActive(ActiveRuleType.UseSelectedApplication);
        }
        public bool IsDcCoupledActive(int ch)
        {
            return _setup.AnalogInputChannelMappings[ch].DCCoupled.IsActive(ActiveRuleType.UseSelectedApplication);
        }

        public bool TrackFirstChannel => TrackFirstChannelSetting.Value;

        public event EventHandler TrackFirstChannelChanged
        {
            add => _setup.AnalogInputChannelMappings.TrackFirst.ValueChanged += value;
            remove => _setup.AnalogInputChannelMappings.TrackFirst.ValueChanged -= value;
        }
        public bool IsLoopbackValid(InputChannelIndex ch)
        {
            return IsLoopbackValid((int)ch);
        }
        /// <summary>
        /// Passes ch, the selected single input channel as offset and ChannelCount to the range
        /// check, then reads the channel's loopback flag on the invoke path.
        /// </summary>
        public bool IsLoopbackValid(int ch)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRangeWithOffset(ch, (int)SingleInputChannel, ChannelCount);
                return _setup.AnalogInputChannelMappings[ch].IsLoopbackValid.Value;
            });
        }
        public int ChannelCount
        {
            get => NumChannelsSetting.Value;
            set => NumChannelsSetting.Value = value;
        }

        /// <summary>
        /// ChannelCount reads NumChannelsSetting, yet this fires whenever the selected input's
        /// connector channel count changes, so listeners re-query the count.
        /// </summary>
        private void NumTracesOnValueChanged(object sender, EventArgs e)
        {
            ChannelCountChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Detaches from the old input's count before attaching to the new one; without the detach,
        /// changes on a deselected input would still raise ChannelCountChanged.
        /// </summary>
        private void AnalogInputIndexOnValueChanged(object sender, EventArgs e)
        {
            _numTraces.ValueChanged -= NumTracesOnValueChanged;
            _numTraces = _setup.InputSettings[_setup.AnalogInputIndex.Value].NumConnectorChs;
            _numTraces.ValueChanged += NumTracesOnValueChanged;
            ChannelCountChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ChannelCountChanged;

        public AnalogConnectorType GetConnectorType(InputChannelIndex ch)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRangeWithOffset((int)ch, (int)SingleInputChannel, ChannelCount);
                return _setup.AnalogInputChannelMappings[(int)ch].ConnectorType.Value;
            });
        }

        public void SetConnectorType(InputChannelIndex ch, AnalogConnectorType connectorType)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRangeWithOffset((int)ch, (int)SingleInputChannel, ChannelCount);
                _setup.AnalogInputChannelMappings[(int)ch].ConnectorType.Value = connectorType;
            });
        }

        /// <summary>
        /// The int overloads cast to InputChannelIndex and reuse the range-checked path.
        /// </summary>
        public AnalogConnectorType GetConnectorType(int ch)
        {
            return GetConnectorType((InputChannelIndex)ch);
        }

        public void SetConnectorType(int ch, AnalogConnectorType connectorType)
        {
            SetConnectorType((InputChannelIndex)ch, connectorType);
        }

        /// <summary>
        /// Reads the active state without a range check, like IsChannelActive.
        /// </summary>
        public bool GetTerminationActive(int ch)
        {
            return _setup.AnalogInputChannelMappings[ch].Termination.IsActive(ActiveRuleType.UseSelectedApplication);
        }

        public AnalogInputTermination GetTermination(InputChannelIndex ch)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRangeWithOffset((int)ch, (int)SingleInputChannel, ChannelCount);
                return _setup.AnalogInputChannelMappings[(int)ch].Termination.Value;
            });
        }
        /// <summary>
        /// The range check uses the requested index, and the write is redirected afterwards. With
        /// TrackFirst on, SetTermination(3, x) writes channel 0, while GetTermination(3) still
        /// returns channel 3's own stored value.
        /// </summary>
        public void SetTermination(InputChannelIndex ch, AnalogInputTermination termination)
        {
            InvokeServices.DoInvoke(() =>
            {
                int chIdx = (int)ch;
                UserModelUtils.CheckRangeWithOffset(chIdx, (int)SingleInputChannel, ChannelCount);
                if (_setup.AnalogInputChannelMappings.TrackFirst.Value)
                    chIdx = 0;
                _setup.AnalogInputChannelMappings[chIdx].Termination.Value = termination;
            });
        }
        public AnalogInputTermination GetTermination(int ch)
        {
            return GetTermination((InputChannelIndex)ch);
        }
        public void SetTermination(int ch, AnalogInputTermination termination)
        {
            SetTermination((InputChannelIndex)ch, termination);
        }
        public bool GetDcCoupled(InputChannelIndex ch)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRangeWithOffset((int)ch, (int)SingleInputChannel, ChannelCount);
                return _setup.AnalogInputChannelMappings[(int)ch].DCCoupled.Value;
            });
        }

        public void SetDcCoupled(InputChannelIndex ch, bool dcCoupled)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRangeWithOffset((int)ch, (int)SingleInputChannel, ChannelCount);
                _setup.AnalogInputChannelMappings[(int)ch].DCCoupled.Value = dcCoupled;
            });
        }

        public bool GetDcCoupled(int ch)
        {
            return GetDcCoupled((InputChannelIndex)ch);
        }

        public void SetDcCoupled(int ch, bool dcCoupled)
        {
            SetDcCoupled((InputChannelIndex)ch, dcCoupled);
        }

        public SingleInputChannelIndex SingleInputChannel { get { return SingleInputChannelSetting.Value; } set { SingleInputChannelSetting.Value = value; } }
        public bool UseHighPerformanceSineAnalyzer { get { return UseBrModuleSetting.Value; } set { UseBrModuleSetting.Value = value; } }
        public bool ResidualOnly { get { return ResidualOnlySetting.Value; } set { ResidualOnlySetting.Value = value; } }

        public ITedsCalibration TedsCalibration => Teds;
        public ITedsSysCheck TedsSysCheck => SysCheck;
        /// <summary>
        /// A lazy iterator: the hardware info is read and the cases are checked only when
        /// enumeration starts. Auto and AutoLoad can appear for either connector type, FixedLoad
        /// only for unbalanced and AutoBalanced only for balanced. Connector types other than these
        /// two yield nothing. Because balanced and unbalanced exclude each other, each term is
        /// yielded at most once.
        /// </summary>
        public IEnumerable<AnalogInputTermination> GetTerminationChoices(AnalogConnectorType connectorType)
        {
            var hwInfo = OmManager.Instance.HardwareInfo;
            var unbalanced = connectorType == AnalogConnectorType.UnBalanced;
            var balanced = connectorType == AnalogConnectorType.Balanced;
            foreach (AnalogInputTermination term in Enum.GetValues(typeof(AnalogInputTermination)))
            {
                switch (term)
                {
                    case AnalogInputTermination.Auto:
                    case AnalogInputTermination.AutoLoad:
                        if (unbalanced && hwInfo.IsSupportedAnalogUnbalInputTerm(term))
                            yield return term;
                        if (balanced && hwInfo.IsSupportedAnalogBalInputTerm(term))
                            yield return term;
                        break;
                    case AnalogInputTermination.FixedLoad:
                        if (unbalanced && hwInfo.IsSupportedAnalogUnbalInputTerm(term))
                            yield return term;
                        break;
                    case AnalogInputTermination.AutoBalanced:
                        if (balanced && hwInfo.IsSupportedAnalogBalInputTerm(term))
                            yield return term;
                        break;
                    default:
                        // Any enum member outside the four handled ones throws during enumeration,
                        // not when the method is called.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// Goes through the range-checked GetConnectorType(int), so an out-of-range index fails
        /// here as well.
        /// </summary>
        private string GetConnectorName(int ch)
        {
            return string.Format(Properties.UserModelResources.AnalogConnectorFormat, ResourceService.GetString(GetConnectorType(ch)));
        }

        [SuppressMessage("ReSharper", "UseFormatSpecifierInFormatString")]
        internal void SerializeReportSettings(ReportSection section, bool dcCoupledForTrackFirst)
        {
            // In single-channel mode only the selected input channel and its termination are
            // reported, and the SingleInputChannel value cast to int is used as the channel index.
            if (ChannelCount == 1) //Single Analog Channel settings report
            {
                section.AddSetting(ReportLabel.Ch, SingleInputChannel.ToString());
                section.AddSetting(ReportLabel.Termination, ResourceService.GetString(this.GetTermination((int)this.SingleInputChannel)));
            }
            else
            {
                // With tracking on, only channel 0's termination is reported, because
                // SetTermination writes every channel's value to channel 0.
                if (TrackFirstChannel)
                    section.AddSetting(ReportLabel.Termination, ResourceService.GetString(GetTermination(0)));
                else
                {
                    // Labels are 1-based: i = 0 produces the label for channel 1.
                    for (int i = 0; i < ChannelCount; i++)
                    {
                        section.AddSetting(ReportLabel.InputConnectorType, ResourceService.GetString(ReportLabel.InputConnectorTypeChn, i + 1), GetConnectorName(i), null);
                        section.AddSetting(ReportLabel.Termination, ResourceService.GetString(ReportLabel.TerminationChn, i + 1), ResourceService.GetString(GetTermination(i)), null);
                        // The coupling is written as a resource text for DC or AC, not as a
                        // boolean.
                        section.AddSetting(ReportLabel.DcCoupled, ResourceService.GetString(ReportLabel.DcCoupled, i + 1),
                                                         GetDcCoupled(i) ? Properties.UserModelResources.InputDcCoupled : Properties.UserModelResources.InputAcCoupled, null);
                    }
                }
            }

            // The high performance sine analyzer line is added in every channel mode, but only
            // when the hardware has the BR filter.
            if (OmManager.Instance.HardwareInfo.HasBrFilter)
                section.AddSetting(ReportLabel.UseBrModule, UseHighPerformanceSineAnalyzer ? ResourceString.On.ToResourceString() : ResourceString.Off.ToResourceString());
        }

        #region IDisposable Support
        /// <summary>
        /// Subscriptions are removed before the settings are disposed, so no change events reach
        /// this object during teardown.
        /// </summary>
        public void Dispose()
        {
            if (_setup != null)
            {
                _setup.AnalogInputIndex.ValueChanged -= AnalogInputIndexOnValueChanged;
                _setup = null;
            }
            if (_numTraces != null)
            {
                _numTraces.ValueChanged -= NumTracesOnValueChanged;
                _numTraces = null;
            }
            NumChannelsSetting.Dispose();
            NumChannelsSetting = null;
            TerminationSetting.Dispose();
            TerminationSetting = null;
            SingleInputChannelSetting.Dispose();
            SingleInputChannelSetting = null;
            UseBrModuleSetting.Dispose();
            UseBrModuleSetting = null;
            ResidualOnlySetting.Dispose();
            ResidualOnlySetting = null;
            TrackFirstChannelSetting.Dispose();
            TrackFirstChannelSetting = null;
            foreach (AnalogInputChannelMapping channel in Channels)
                channel.Dispose();
            Channels.Clear();
            Channels = null;
            Teds?.Dispose();
            Teds = null;
            SysCheck?.Dispose();
            SysCheck = null;
        }
        #endregion
    }
    /// <summary>
    /// Setting wrappers for one stored channel mapping; it keeps the underlying kind so the
    /// connector type filter can read the loopback state.
    /// </summary>
    public class AnalogInputChannelMapping : IDisposable
    {
        private AnalogInputChannelSettingsKind _mappingKind;
        public int Channel { get; }
        public EnumSetting<AnalogConnectorType> ConnectorTypeSetting { get; }
        public EnumSetting<AnalogInputTermination> TerminationSetting { get; }
        public BoolSetting DcCouplingSetting { get; }
        public AnalogInputChannelMapping(AnalogInputChannelSettingsKind mappings)
        {
            _mappingKind = mappings ?? throw new ArgumentNullException(nameof(mappings));
            this.Channel = mappings.Channel;
            // Choices are filtered through IncludeConnectorType, which depends on this channel's
            // loopback state.
            this.ConnectorTypeSetting = new EnumSetting<AnalogConnectorType>(mappings.ConnectorType, IncludeConnectorType);
            this.TerminationSetting = new TerminationEnumSetting(mappings.Termination, mappings.TermList);
            this.DcCouplingSetting = new BoolSetting(mappings.DCCoupled);
        }

        /// <summary>
        /// Daisy is offered only while this channel's loopback is valid; every other connector type
        /// always passes.
        /// </summary>
        private bool IncludeConnectorType(AnalogConnectorType val)
        {
            return val != AnalogConnectorType.Daisy || _mappingKind.IsLoopbackValid.Value;
        }
        /// <summary>
        /// Disposes only the wrappers; the underlying mapping kind belongs to the context and is
        /// just released.
        /// </summary>
        public void Dispose()
        {
            ConnectorTypeSetting?.Dispose();
            TerminationSetting?.Dispose();
            DcCouplingSetting?.Dispose();
            _mappingKind = null;
        }
    }
    /// <summary>
    /// Termination setting whose offered choices come from a changing list of terminations instead
    /// of a fixed include filter, which is why the base gets null.
    /// </summary>
    public class TerminationEnumSetting : EnumSetting<AnalogInputTermination>
    {
        private ICustomKind_ReadOnly<AnalogInputTermination[]> _termList;

        public TerminationEnumSetting(IEnumKind_ReadWrite<AnalogInputTermination> stateVar, ICustomKind_ReadOnly<AnalogInputTermination[]> termList) : base(stateVar, null)
        {
            _termList = termList;
            _termList.ValueChanged += OnTermListChanged;
        }

        /// <summary>
        /// Raises the text-changed notification when the allowed list changes, so views re-read
        /// Values.
        /// </summary>
        private void OnTermListChanged(object sender, EventArgs e)
        {
            OnTextChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Rebuilt on each access from the current list, turned into resource strings in list
        /// order.
        /// </summary>
        public override string[] Values => InvokeServices.DoInvoke(() => _termList.Value.Select(val => ResourceService.GetString(val)).ToArray());

        public override string Text
        {
            get => base.Text;
            // Matches the text ordinally against each allowed term's resource string and sets the
            // first match. Text that matches no term leaves the value unchanged and raises no
            // error; the return only leaves the lambda.
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    foreach (AnalogInputTermination term in _termList.Value)
                        if (string.CompareOrdinal(value, ResourceService.GetString(term)) == 0)
                        {
                            SetValue(term);
                            return;
                        }
                });
            }
        }
        /// <summary>
        /// The base is disposed before the term list subscription is removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_termList != null)
                _termList.ValueChanged -= OnTermListChanged;
            _termList = null;
        }
    }
}
