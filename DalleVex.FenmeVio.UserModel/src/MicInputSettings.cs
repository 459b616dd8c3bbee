/*
 * Presents the microphone-input part of the signal path setup state as a user-facing settings
 * object with two fixed channels, each holding connector, coupling, power and level settings. The
 * constructor wraps values taken from the shared setup context, and each per-channel get/set
 * method checks the index and then reads or writes the matching channel setting inside
 * InvokeServices.DoInvoke. Report serialization writes eight labelled entries for each channel
 * whose connector setting is active, packing them by offset. Dispose releases every channel and
 * wrapped setting and then clears the references.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using SetupState = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathSetupContext;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;
using State = DalleVex.FenmeVio.State;

namespace DalleVex.FenmeVio.UserModel
{
  public class MicInputSettings : UserModelSettingsContainer, IMicInputSettings, IAnalogInputChannelSettings
  {
    private readonly MicInputSettingsKind _settings;
    /// <summary>
    /// Always holds exactly two channels after construction, so every index check below is made
    /// against a count of 2.
    /// </summary>
    private readonly List<MicInputChannel> _channels;

    public BoolSetting TestModeSetting { get; private set; }

    public IReadOnlyList<MicInputChannel> Channels => _channels;

    public TedsCalibrationSettings Teds { get; private set; }
    public TedsSysCheckSettings SysCheck { get; private set; }
    public IntSetting ChannelCountSetting { get; private set; }
    public SingleInputChannelSetting SingleInputChannelSetting { get; private set; }

    internal MicInputSettings(SetupState setup)
    {
      _settings = setup.MicInputSettings;
      ChannelCountSetting = new IntSetting(setup.NumAnalogInputChannels);
      _channels = new List<MicInputChannel>();
      // The channel count is fixed at 2 here, whatever the setup's analog channel count is;
      // ChannelCount clamps the same way.
      for (int i = 0; i < 2; i++)
        _channels.Add(new MicInputChannel(i, _settings, setup.UnitReferences));

      TestModeSetting = new BoolSetting(_settings.TestMode);

      // The analog input index is read once here, so SingleInputChannelSetting stays bound to the
      // input selected at construction time.
      var analogInputSettings = setup.InputSettings[setup.AnalogInputIndex.Value];
      SingleInputChannelSetting = new SingleInputChannelSetting(setup, analogInputSettings.IncludeSingleInputChannel);

      // Teds gets a lambda rather than a value, so it reads the analog input index each time it
      // calls the lambda, not just at construction.
      Teds = new TedsCalibrationSettings(setup, () => setup.AnalogInputIndex.Value);
      // Needs the Teds instance, so Teds must be created first.
      SysCheck = new TedsSysCheckSettings(setup, Teds);
    }

    internal override void SerializeReportSettings(ReportSection section)
    {
      // Inactive channels do not advance the offset, so active channels get packed report labels:
      // if only channel 1 is active, its entries use offset 0.
      var offset = 0;

      foreach (var channel in _channels)
      {
        if (channel.ConnectorSetting.Active)
        {
          // Starts at 1 and is incremented after seven of the eight AddSetting calls, so it ends
          // at 8. With both channels active, the second channel's labels use offset 8.
          int numSettings = 1;

          section.AddSetting(ReportLabel.MicInputChannelName.Offset(offset), channel.DisplayName);
          numSettings++;
          section.AddSetting(ReportLabel.MicInputConnector.Offset(offset), channel.ConnectorSetting);
          numSettings++;

          section.AddSetting(ReportLabel.MicInputDcCoupled.Offset(offset), channel.DcCoupledSetting);
          numSettings++;
          section.AddSetting(ReportLabel.MicInputNormalPower.Offset(offset), channel.UnbalPowerSetting);
          numSettings++;
          section.AddSetting(ReportLabel.MicInputCcpLevel.Offset(offset), channel.CcpSetting);
          numSettings++;
          section.AddSetting(ReportLabel.MicInputDcvLevel.Offset(offset), channel.DcvSetting);
          numSettings++;
          section.AddSetting(ReportLabel.MicInputHighPower.Offset(offset), channel.BalPowerSetting);
          numSettings++;
          section.AddSetting(ReportLabel.MicInputPowerOn.Offset(offset), channel.PowerOnSetting);

          offset += numSettings;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Channels are disposed before the list is cleared, so each one is released while it can
      // still be reached.
      foreach (var channel in _channels)
        channel.Dispose();

      _channels.Clear();

      ChannelCountSetting.Dispose();
      ChannelCountSetting = null;

      TestModeSetting.Dispose();
      TestModeSetting = null;

      SingleInputChannelSetting.Dispose();
      SingleInputChannelSetting = null;

      // Teds is disposed before SysCheck, which was built with a reference to it.
      Teds.Dispose();
      Teds = null;
      SysCheck.Dispose();
      SysCheck = null;

      // The base class is disposed last, after all settings owned here.
      base.Dispose(disposing);
    }

    public MicInputConnectorType GetConnector(int ch) =>
      InvokeServices.DoInvoke(() =>
      {
        // Checks the index against the channel list before it is used, so an out-of-range channel
        // goes through CheckRange instead of reaching the list indexer. The same pattern repeats
        // in every per-channel accessor below.
        UserModelUtils.CheckRange(ch, _channels.Count);
        return _channels[ch].ConnectorSetting.Value;
      });

    public void SetConnector(int ch, MicInputConnectorType connector) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        _channels[ch].ConnectorSetting.Value = connector;
      });

    public MicPowerUnbalanced GetUnbalancedMicPower(int ch) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        return _channels[ch].UnbalPowerSetting.Value;
      });

    public void SetUnbalancedMicPower(int ch, MicPowerUnbalanced micPower) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        _channels[ch].UnbalPowerSetting.Value = micPower;
      });

    public MicPowerBalanced GetBalancedMicPower(int ch) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        return _channels[ch].BalPowerSetting.Value;
      });

    public void SetBalancedMicPower(int ch, MicPowerBalanced micPower) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        _channels[ch].BalPowerSetting.Value = micPower;
      });

    public MicCcpLevel GetCcpLevel(int ch) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        return _channels[ch].CcpSetting.Value;
      });

    public void SetCcpLevel(int ch, MicCcpLevel level) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        _channels[ch].CcpSetting.Value = level;
      });

    public double GetDcvLevel(int ch) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        return _channels[ch].DcvSetting.Value;
      });

    public void SetDcvLevel(int ch, double dcLevel) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        _channels[ch].DcvSetting.Value = dcLevel;
      });

    public bool GetDcCoupled(int ch) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        return _channels[ch].DcCoupledSetting.Value;
      });

    public void SetDcCoupled(int ch, bool dcCoupled) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        _channels[ch].DcCoupledSetting.Value = dcCoupled;
      });

    /// <summary>
    /// Casts the enum to its underlying integer and uses that as the channel index, so the int
    /// overload's range check applies.
    /// </summary>
    public bool GetDcCoupled(InputChannelIndex ch) => GetDcCoupled((int)ch);

    public void SetDcCoupled(InputChannelIndex ch, bool dcCoupled) => SetDcCoupled((int)ch, dcCoupled);

    public SingleInputChannelIndex SingleInputChannel
    {
      get => SingleInputChannelSetting.Value;
      set => SingleInputChannelSetting.Value = value;
    }

    public bool GetMicPowerOn(int ch) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        return _channels[ch].PowerOnSetting.Value;
      });

    public void SetMicPowerOn(int ch, bool powerOn) =>
      InvokeServices.DoInvoke(() =>
      {
        UserModelUtils.CheckRange(ch, _channels.Count);
        _channels[ch].PowerOnSetting.Value = powerOn;
      });

    public int ChannelCount
    {
      // Caps the reported count at the two channels that exist: a setup value of 4 reads back as
      // 2. The setter stores the raw value without capping it.
      get => Math.Min(2, ChannelCountSetting.Value);
      set => ChannelCountSetting.Value = value;
    }

    public bool TestMode
    {
      get => TestModeSetting.Value;
      set => TestModeSetting.Value = value;
    }

    public MicInputFaultStatus GetMicInputFaultStatus =>
      InvokeServices.DoInvoke(() =>
      {
        // Stays None when the fault status object is null or neither flag is set.
        MicInputFaultStatus status = MicInputFaultStatus.None;
        var tifs = State.Facade.OmManager.Instance.TorusInputFaultStatus;
        if (tifs != null)
        {
          if (tifs.MicInputCh1Fault) status = MicInputFaultStatus.MicInputCh1Fault;
          // Runs after the channel 1 check, so if both channel flags are set, the result is
          // MicInputCh2Fault.
          if (tifs.MicInputCh2Fault) status = MicInputFaultStatus.MicInputCh2Fault;
        }
        return status;
      });

    /// <summary>
    /// Exposes the same Teds instance through its interface, so these two views do not hold
    /// separate state.
    /// </summary>
    public ITedsCalibration TedsCalibration => Teds;
    public ITedsSysCheck TedsSysCheck => SysCheck;
  }
}
