/*
 * Wraps each field of a SwitcherSweepSettingsKind in a typed setting object and registers it with
 * the base container under a report label. The plain properties then read and write through those
 * settings. IsActive comes from a separate read-only flag instead, and that flag's ValueChanged
 * event is passed on as a PropertyChanged for "IsActive". Dispose removes that subscription,
 * disposes each setting, sets it to null and then calls the base class.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
  public class SwitcherSweepSettings : UserModelSettingsContainer, DalleVex.API.ISwitcherSweepSettings, INotifyPropertyChanged
  {
    #region Public Settings 

    public EnumSetting<SwitcherSweepType> SwitcherTypeSetting { get; private set; }

    public EnumSetting<SwitcherSweepChannelType> ChannelTypeSetting { get; private set; }

    public IntSetting ChannelOffsetSetting { get; private set; }

    public IntSetting StartSetting { get; private set; }

    public IntSetting StopSetting { get; private set; }

    public IntSetting StepSizeSetting { get; private set; }

    public BoolSetting ResetStateSetting { get; private set; }

    #endregion

    #region Private Fields

    /// <summary>
    /// This flag is passed in from outside and supplies IsActive, and this class only subscribes to
    /// it and never disposes it.
    /// </summary>
    private readonly IBoolKind_ReadOnly _switcherSettingsActive;

    #endregion

    #region Constructor

    internal SwitcherSweepSettings(SwitcherSweepSettingsKind settings, IBoolKind_ReadOnly switcherSettingsActive) 
    {
      _switcherSettingsActive = switcherSettingsActive;
      // The flag holds a reference to this object through the handler until Dispose removes it.
      _switcherSettingsActive.ValueChanged += OnActiveChanged;

      SwitcherTypeSetting = new EnumSetting<SwitcherSweepType>(settings.SwitcherType);
      // Each setting is registered for the report right after it is created, with its own
      // ReportLabel.
      AddSettingToReport(ReportLabel.SwitcherType, SwitcherTypeSetting);

      ChannelTypeSetting = new EnumSetting<SwitcherSweepChannelType>(settings.ChannelType);
      AddSettingToReport(ReportLabel.SwitcherChannelType, ChannelTypeSetting);

      ChannelOffsetSetting = new IntSetting(settings.ChannelOffset);
      AddSettingToReport(ReportLabel.SwitcherChannelOffset, ChannelOffsetSetting);

      StartSetting = new IntSetting(settings.Start);
      AddSettingToReport(ReportLabel.SwitcherStart, StartSetting);

      StopSetting = new IntSetting(settings.Stop);
      AddSettingToReport(ReportLabel.SwitcherStop, StopSetting);

      StepSizeSetting = new IntSetting(settings.StepSize);
      AddSettingToReport(ReportLabel.SwitcherStepsize, StepSizeSetting);

      // The Yes and No resource strings are passed to the setting along with the initial value.
      ResetStateSetting = new BoolSetting(settings.ResetState, UserModelResources.Yes, UserModelResources.No);
      AddSettingToReport(ReportLabel.SwitcherResetState, ResetStateSetting);
    }

    #endregion

    #region Private methods

    private void OnActiveChanged(object sender, System.EventArgs e)
    {
      // The name is passed explicitly because [CallerMemberName] would otherwise supply
      // "OnActiveChanged".
      OnPropertyChanged("IsActive");
    }

    #endregion

    #region Public Notifications

    #region OnPropertyChanged interface

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // No event is raised when there are no subscribers.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    #endregion

    #region Public Access
    /// <summary>
    /// IsActive has no setter, so it changes only through the external flag, and listeners learn of
    /// changes through PropertyChanged.
    /// </summary>
    public bool IsActive
    {
      get { return _switcherSettingsActive.Value; }
    }

    /// <summary>
    /// The setters below write straight into the setting objects and raise no PropertyChanged from
    /// this class.
    /// </summary>
    public bool ResetState
    {
      get { return ResetStateSetting.Value; }
      set { ResetStateSetting.Value = value; }
    }

    public SwitcherSweepType SwitcherType
    {
      get { return SwitcherTypeSetting.Value; }
      set { SwitcherTypeSetting.Value = value; }
    }

    public SwitcherSweepChannelType Channel
    {
      get { return ChannelTypeSetting.Value; }
      set { ChannelTypeSetting.Value = value; }
    }

    public int ChannelOffset
    {
      get { return ChannelOffsetSetting.Value; }
      set { ChannelOffsetSetting.Value = value; }
    }

    /// <summary>
    /// StartAddress and StopAddress are backed by StartSetting and StopSetting.
    /// </summary>
    public int StartAddress
    {
      get { return StartSetting.Value; }
      set { StartSetting.Value = value; }
    }

    public int StopAddress
    {
      get { return StopSetting.Value; }
      set { StopSetting.Value = value; }
    }

    public int StepSize
    {
      get { return StepSizeSetting.Value; }
      set { StepSizeSetting.Value = value; }
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      // Unsubscribing first keeps the flag from calling OnActiveChanged once teardown has started.
      _switcherSettingsActive.ValueChanged -= OnActiveChanged;

      SwitcherTypeSetting.Dispose();
      // Once a setting is set to null, its matching property accessor throws
      // NullReferenceException.
      SwitcherTypeSetting = null;

      ChannelTypeSetting.Dispose();
      ChannelTypeSetting = null;

      ChannelOffsetSetting.Dispose();
      ChannelOffsetSetting = null;

      StartSetting.Dispose();
      StartSetting = null;

      StopSetting.Dispose();
      StopSetting = null;

      StepSizeSetting.Dispose();
      StepSizeSetting = null;

      ResetStateSetting.Dispose();
      ResetStateSetting = null;

      // The base container is disposed last, after every setting has been released.
      base.Dispose(disposing);
    }

    #endregion
  }
}
