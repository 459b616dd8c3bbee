using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements;

/// <summary>
/// Settings associated with nested sweep
/// </summary>
public class NestedSweepSettings : UserModelSettingsContainer, DalleVex.API.INestedSweepSettings, INotifyPropertyChanged
{
    #region Fields

    /// <summary>
    /// The Nested Sweep Settings
    /// </summary>
    private NestedSweepSettingsKind _nestedSweepSettings;

    #endregion

    #region Properties

    /// <summary>
    /// Source selection
    /// </summary>
    public EnumSetting<NestedSweepParameterType> SourceSetting { get; private set; }

    /// <summary>
    /// Nested Sweep Source Parameters
    /// </summary>
    public BasicSweepParameters SourceParams { get; private set; }

    /// <summary>
    /// Switcher Setup Settings
    /// </summary>
    public SwitcherSweepSettings SwitcherSweepSettings { get; private set; }

    /// <summary>
    /// Dcx Sweep Settings
    /// </summary>
    public DcxSweepSettings DcxSweepSettings { get; private set; }

    /// <summary>
    /// Available sweep sources
    /// </summary>
    public ObservableCollection<NestedSweepParameterType> SweepSources { get; private set; }

    #endregion

    #region Constructor

    /// <summary>
    /// Creates the nested sweep settings
    /// </summary>
    /// <param name="nestedSweepSettings">The nested sweep settings state</param>
    /// <param name="unitRefs">The unit references</param>
    internal NestedSweepSettings(NestedSweepSettingsKind nestedSweepSettings, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
    {
        // Assigned before anything else because the unit delegate passed at construction and
        // UpdateSweepSources both read this field.
        _nestedSweepSettings = nestedSweepSettings;
        SourceSetting = new EnumSetting<NestedSweepParameterType>(nestedSweepSettings.Source2, nestedSweepSettings.IsSweep2SourceValid);
        AddSettingToReport(ReportLabel.NestedSweepSource, SourceSetting);
        SourceParams = new BasicSweepParameters(nestedSweepSettings.Source2SweepParams, unitRefs, GetSweepParamsUnit, ReportLabel.Start, ReportLabel.Stop);
        SwitcherSweepSettings = new SwitcherSweepSettings(nestedSweepSettings.SwitcherSweepSettings, nestedSweepSettings.SwitcherSettingsActive);
        DcxSweepSettings = new DcxSweepSettings(nestedSweepSettings.DcxSweepSettings);
        SweepSources = new ObservableCollection<NestedSweepParameterType>();
        // Filled once here, before subscribing, so the list already matches the state's valid
        // sources and CanNestSweep reflects them from the start.
        UpdateSweepSources();
        ((IScalarKind)_nestedSweepSettings.ValidSweepSources).ValueChanged += OnSweepSourcesChanged;
    }

    #endregion

    #region CanNestSweep

    /// <summary>
    /// Indicates that it is possible to nest sweeps
    /// </summary>
    public bool CanNestSweep => SweepSources.Count > 1;

    #endregion

    #region OnSweepSourcesChanged

    /// <summary>
    /// Will be called when the sweepsource changes
    /// </summary>
    private void OnSweepSourcesChanged(object? sender, EventArgs e)
    {
        UpdateSweepSources();
        // Raised after the refill because CanNestSweep is derived from SweepSources.Count. With
        // zero or one valid source it is false; nesting needs at least two.
        OnPropertyChanged("CanNestSweep");
    }

    #endregion

    #region UpdateSweepSources

    /// <summary>
    /// Updates the list of valid sweep sources
    /// </summary>
    private void UpdateSweepSources()
    {
        // The same collection instance is cleared and refilled rather than replaced, so anything
        // bound to SweepSources stays attached; observers see a reset followed by one add per
        // source.
        SweepSources.Clear();
        foreach (var item in _nestedSweepSettings.ValidSweepSources.Value)
        {
            SweepSources.Add(item);
        }
    }

    #endregion

    #region SweepSettingsActive

    /// <summary>
    /// Indicates if the Sweep Settings are active
    /// </summary>
    public IBoolKind_ReadOnly SweepSettingsActive => _nestedSweepSettings.SweepSettingsActive;

    #endregion

    #region SwitcherSettingsActive

    /// <summary>
    /// Indicates if the Switcher Settings are active
    /// </summary>
    public IBoolKind_ReadOnly SwitcherSettingsActive => _nestedSweepSettings.SwitcherSettingsActive;

    #endregion

    #region DcxSweepSettingsActive

    /// <summary>
    /// Indicates if the Dcx Sweep Settings are active
    /// </summary>
    public IBoolKind_ReadOnly DcxSweepSettingsActive => _nestedSweepSettings.DcxSweepSettingsActive;

    #endregion

    #region SerializeReportSettings

    /// <summary>
    /// Serializes the report settings to the section
    /// </summary>
    /// <param name="section">The report section to serialize to</param>
    internal override void SerializeReportSettings(ReportSection section)
    { 
        base.SerializeReportSettings(section);

        // SourceSetting was registered with AddSettingToReport, so the base call covers it; the
        // three child containers are written by these explicit calls.
        SourceParams.SerializeReportSettings(section);
        SwitcherSweepSettings.SerializeReportSettings(section);
        DcxSweepSettings.SerializeReportSettings(section);
    }

    #endregion

    #region GetSweepParamsUnit

    /// <summary>
    /// Returns the unit that we should display in
    /// </summary>
    /// <returns>Unit</returns>
    private Unit GetSweepParamsUnit()
    {
        // Read on every call rather than cached, so a change of display unit shows up the next
        // time the start/stop values are shown. Source2SweepParams must be a SweepParamsBase or
        // the cast throws.
        return ((SweepParamsBase)_nestedSweepSettings.Source2SweepParams).FromToDisplayUnit.Value;
    }

    #endregion

    #region Source

    /// <summary>
    /// Selects the sweep source to be used as the nested sweep
    /// </summary>
    public NestedSweepParameterType Source
    {
        get
        {
            return SourceSetting.Value;
        }

        set
        {
            SourceSetting.Value = value;
        }
    } 
    #endregion
    #region Sources

    /// <summary>
    /// Returns the valid sources for the sweep
    /// </summary>
    public NestedSweepParameterType[] Sources => InvokeServices.DoInvoke<NestedSweepParameterType[]>(() => _nestedSweepSettings.ValidSources);

    #endregion
    #region Source2Changed

    /// <summary>
    /// Triggered when the second sweep source changes
    /// </summary>
    public event EventHandler? Source2Changed
    {
        add
        {
            // Subscriptions are forwarded to SourceSetting, so handlers fire on its ValueChanged
            // and receive whatever sender it passes.
            SourceSetting.ValueChanged += value;
        }

        remove
        {
            SourceSetting.ValueChanged -= value;
        }
    } 
    #endregion

    #region SourceParameters

    /// <summary>
    /// Interface to the start/stop sweep parameters for the nested sweep.
    /// </summary>
    public IStartStopSweepParameters SourceParameters => SourceParams;

    #endregion

    #region SwitcherSweep

    /// <summary>
    /// Interface to the switcher sweep settings for the nested sweep.
    /// </summary>
    public DalleVex.API.ISwitcherSweepSettings SwitcherSweep => SwitcherSweepSettings;

    #endregion
    #region DcxSweep

    /// <summary>
    /// Interface to the DCX sweep settings for the nested sweep.
    /// </summary>
    public DalleVex.API.IDcxSweepSettings DcxSweep => DcxSweepSettings;

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        // Child settings are released regardless of the disposing flag, then nulled so they cannot
        // be used afterwards.
        SourceSetting.Dispose();
        SourceSetting = null!;
        SourceParams.Dispose();
        SourceParams = null!;
        SwitcherSweepSettings.Dispose();
        SwitcherSweepSettings = null!;
        DcxSweepSettings.Dispose();
        DcxSweepSettings = null!;

        // Detaching the handler stops the state from calling UpdateSweepSources on this object
        // after disposal and from keeping it reachable through the event.
        if (_nestedSweepSettings is not null)
        {
            ((IScalarKind)_nestedSweepSettings.ValidSweepSources).ValueChanged -= OnSweepSourcesChanged;
        }

        _nestedSweepSettings = null!;

        // The base runs last, after this object's own resources and subscription are released.
        base.Dispose(disposing);
    }

    #endregion

    #region INotifyPropertyChanged

    /// <summary>
    /// Raised when a property value changes
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Raises the PropertyChanged event
    /// </summary>
    /// <param name="propertyName">The name of the changed property</param>
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // With no subscribers this does nothing.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Sets the field and raises PropertyChanged if the value changed
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        // Uses the default comparer, so a reference type without its own Equals is compared by
        // reference. An equal value leaves the field unchanged and raises no event.
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    #endregion
}
