/*
 * Exposes a jitter generator configuration as typed settings built over the state variables of a
 * JitterSettingsKind, and writes that configuration into a report section. The constructor wraps
 * each state variable once and registers some of the wrappers for the report.
 * SerializeReportSettings then adds the enable state and, only when the generator is enabled, the
 * level entries picked by output unit, port and the terminal that defines the UI. The alternate
 * and post-EQ level members have no wrapper, so they read their state variables straight from the
 * stored kind, and the change events attach directly to those state variables. Dispose releases
 * every wrapper, after which the value properties can no longer be read.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class JitterSettings : UserModelSettingsContainer, IJitterGeneratorSettings
    {
        /// <summary>
        /// Kept after construction because the alternate and post-EQ levels, the display units and
        /// every change event are read from it directly rather than through a wrapper.
        /// </summary>
        private readonly JitterSettingsKind _settings;

        public DoubleSetting JitterFrequencySetting { get; private set; }

        public DoubleSetting JitterLevelSecSetting { get; private set; }

        public DoubleSetting JitterLevelUiSetting { get; private set; }

        public EnumSetting<JitterSource> WaveformSetting { get; private set; }

        public BoolSetting EnabledSetting { get; private set; }

        public EnumSetting<JitterApplication> PortSetting { get; private set; }

        public EnumSetting<RefSyncUI> RefSyncUISetting { get; private set; }

        public EnumSetting<JitterGeneratorOutputSignal> JitterLevelUnitSetting { get; private set; }

        public OutputEqSettings EqSettings { get; private set; }

        public ICustomKind_ReadOnly<ReferencedValues> UnitRefs { get; }

        /// <summary>
        /// The same unitRefs instance is given to all DoubleSetting wrappers and to the EQ
        /// settings, and is used again by the level formatting members, so all unit conversions
        /// draw on the same referenced values.
        /// </summary>
        internal JitterSettings(JitterSettingsKind settings, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            _settings = settings;
            UnitRefs = unitRefs;
            EnabledSetting = new BoolSetting(settings.JitterEnableSetting,
                ResourceService.ToResourceString(ResourceString.Enabled),
                ResourceService.ToResourceString(ResourceString.Disabled));
            PortSetting = new EnumSetting<JitterApplication>(settings.OutputPort, settings.IncludeJitterApp);
            AddSettingToReport(ReportLabel.JitterApplication, PortSetting);
            WaveformSetting = new EnumSetting<JitterSource>(settings.JitterSource, settings.IncludeJitterSource);
            AddSettingToReport(ReportLabel.JitterSource, WaveformSetting);
            JitterFrequencySetting = new DoubleSetting(settings.JitterFrequency, unitRefs);
            // Frequency returns JitterFrequencySetting, so this registration depends on the
            // assignment just above it.
            AddSettingToReport(ReportLabel.JitterFrequency, Frequency);
            JitterLevelSecSetting = new DoubleSetting(settings.JitterLevelSec, unitRefs);
            AddSettingToReport(ReportLabel.JitterLevelSec, JitterLevelSecSetting);
            // The UI level, its unit and the RefSyncUI setting are not registered for the report.
            // SerializeReportSettings writes them itself, because which of them appears depends on
            // the unit, the port and the reference terminal.
            JitterLevelUiSetting = new DoubleSetting(settings.JitterLevelUI, unitRefs);
            JitterLevelUnitSetting = new EnumSetting<JitterGeneratorOutputSignal>(settings.JitterLevelUnit);
            RefSyncUISetting = new EnumSetting<RefSyncUI>(settings.JitterRefSyncUI);
            EqSettings = new OutputEqSettings(settings.EqHandle,  settings.EqTable, null, unitRefs,
                settings.EqGraph, settings.EditEqEnabled, settings.SelectEqTable, settings.LoadEqFile,
                ReportLabel.JitterEqLevel);
        }


        protected override string ReportSectionHeader => UserModelResources.Header_JitterGen;

        public override string ToString()
        {
            return "JitterSettings";
        }

        internal override void SerializeReportSettings(ReportSection section)
        {
            // The enable state is written whether or not the generator is enabled; everything
            // else, including the output of the base call, appears only when Enabled is true.
            section.AddSetting(ReportLabel.JitterEnable, Enabled ? ResourceService.ToResourceString(ResourceString.Enabled) : ResourceService.ToResourceString(ResourceString.Disabled));
            if (Enabled)
            {
                base.SerializeReportSettings(section);
                section.AddSetting(ReportLabel.RefSyncUI, RefSyncUISetting);
                // In UI mode on the analog port both UI levels are written, and the two labels
                // swap depending on which terminal defines the UI, so that each label stays tied
                // to a terminal rather than to primary or alternate: with RefSyncUISetting at
                // SyncTerminal, the primary level goes under JitterLevelUiAlt and the alternate
                // level under JitterLevelUi.
                if (JitterLevelUnitSetting.Value == JitterGeneratorOutputSignal.UI)
                {
                    if (PortSetting.Value == JitterApplication.Analog)
                    {
                        if (RefSyncUISetting.Value == RefSyncUI.RefTerminal)
                        {
                            section.AddSetting(ReportLabel.JitterLevelUi, PeakLevelUi);
                            section.AddSetting(ReportLabel.JitterLevelUiAlt, LevelUiAlternate);
                        }
                        else
                        {
                            section.AddSetting(ReportLabel.JitterLevelUiAlt, PeakLevelUi);
                            section.AddSetting(ReportLabel.JitterLevelUi, LevelUiAlternate);
                        }
                    }
                    else
                    {
                        // For a port other than analog in UI mode, only the primary UI level is
                        // written, under the JitterLevelSec label.
                        section.AddSetting(ReportLabel.JitterLevelSec, JitterLevelUiSetting);
                    }
                }
                else
                {
                    // For any unit other than UI, the seconds level is written.
                    section.AddSetting(ReportLabel.JitterLevelSec, JitterLevelSecSetting);
                }

                // The EQ settings are always written here, but the post-EQ level entries below are
                // added only when an EQ handle is set.
                EqSettings.SerializeReportSettings(section, null);
                if (EqSettings.EqHandle.Value != null)
                {
                    // Applies the same terminal-based label swap as the pre-EQ levels, this time
                    // to EqLevel and EqLevelAlternate.
                    if (JitterLevelUnitSetting.Value == JitterGeneratorOutputSignal.UI && 
                        PortSetting.Value == JitterApplication.Analog)
                    {
                        if (RefSyncUISetting.Value == RefSyncUI.RefTerminal)
                        {
                            section.AddSetting(ReportLabel.PostOutputEqLevelUi, EqLevel);
                            section.AddSetting(ReportLabel.PostOutputEqLevelUiAlt, EqLevelAlternate);
                        }
                        else
                        {
                            section.AddSetting(ReportLabel.PostOutputEqLevelUiAlt, EqLevel);
                            section.AddSetting(ReportLabel.PostOutputEqLevelUi, EqLevelAlternate);
                        }
                    }
                    else
                    {
                        // Outside analog UI mode, only EqLevel is written, and it follows the
                        // current output unit (seconds or UI).
                        section.AddSetting(ReportLabel.PostOutputEqLevel, EqLevel);
                    }
                }
            }
        }


        #region Implemented interface IJitterGeneratorSettings


        public JitterSource Waveform
        {
            get => WaveformSetting.Value;
            set => WaveformSetting.Value = value;
        }


        public IDoubleSetting Frequency => JitterFrequencySetting;


        public JitterApplication ApplyTo
        {
            get => PortSetting.Value;
            set => PortSetting.Value = value;
        }


        public IDoubleSetting PeakLevelSec => JitterLevelSecSetting;


        public bool Enabled
        {
            get => EnabledSetting.Value;
            set => EnabledSetting.Value = value;
        }

        /// <summary>
        /// Handlers attach directly to the ValueChanged event of the enable state variable, not
        /// through EnabledSetting, so they receive whatever sender and arguments that state
        /// variable raises.
        /// </summary>
        public event EventHandler EnabledChanged
        {
            add => _settings.JitterEnableSetting.ValueChanged += value;
            remove => _settings.JitterEnableSetting.ValueChanged -= value;
        }

        public IDoubleSetting PeakLevelUi => JitterLevelUiSetting;

        public JitterGeneratorOutputSignal PeakLevelUnit
        {
            get => JitterLevelUnitSetting.Value;
            set => JitterLevelUnitSetting.Value = value;
        }


        public RefSyncUI DefineUIBy
        {
            get => RefSyncUISetting.Value;
            set => RefSyncUISetting.Value = value;
        }

        /// <summary>
        /// Returns the peak UI level as seen from the requested terminal, converted to the
        /// requested unit, and returns NaN unless the port is analog and the level unit is UI. The
        /// stored primary UI level is relative to the terminal chosen by DefineUIBy, and the
        /// alternate level is relative to the other terminal. For example, with DefineUIBy at
        /// SyncTerminal, asking for RefTerminal returns the alternate value and asking for
        /// SyncTerminal returns the primary value. Any other refSync value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public double GetPeakLevelUI(RefSyncUI refSync, string unit)
        {
            return InvokeServices.DoInvoke(() =>
            {
                if (PortSetting.Value != JitterApplication.Analog ||
                    JitterLevelUnitSetting.Value != JitterGeneratorOutputSignal.UI)
                {
                    return double.NaN;
                }

                // The unit string is resolved against the stored unit of the primary UI level, and
                // the result is the conversion target below; both primary and alternate values are
                // converted from that same stored unit.
                var requestedUnit = UnitServices.GetUnitFromStringExact(unit, _settings.JitterLevelUI.Unit, true);
                double level;
                switch (refSync)
                {
                    case RefSyncUI.RefTerminal:
                        level = RefSyncUISetting.Value == RefSyncUI.RefTerminal
                            ? JitterLevelUiSetting.Value
                            : _settings.JitterLevelUIAlternate.Value;
                        break;
                    case RefSyncUI.SyncTerminal:
                        level = RefSyncUISetting.Value == RefSyncUI.SyncTerminal
                            ? JitterLevelUiSetting.Value
                            : _settings.JitterLevelUIAlternate.Value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                return UnitServices.GetDouble(UnitRefs.Value, level, _settings.JitterLevelUI.Unit, requestedUnit);
            });
        }

        /// <summary>
        /// Formats the alternate UI level in its own display unit, reading the state variable
        /// directly because it has no wrapper.
        /// </summary>
        public string LevelUiAlternate => InvokeServices.DoInvoke(() =>
            UnitServices.GetString(UnitRefs.Value, _settings.JitterLevelUIAlternate.Value, 
            _settings.JitterLevelUIAlternate.Unit, _settings.JitterLevelUIAlternate.DisplayUnit.Value));

        /// <summary>
        /// Subscribes the handler to three state variables, so it may be raised by any of them;
        /// remove detaches the handler from all three, so the same delegate must be passed to both.
        /// </summary>
        public event EventHandler LevelUiAlternateChanged
        {
            add
            {
                _settings.JitterLevelUI.ValueChanged += value;
                _settings.JitterLevelUnit.ValueChanged += value;
                _settings.JitterLevelDisplayUnitUI.ValueChanged += value;
            }
            remove
            {
                _settings.JitterLevelUI.ValueChanged -= value;
                _settings.JitterLevelUnit.ValueChanged -= value;
                _settings.JitterLevelDisplayUnitUI.ValueChanged -= value;
            }
        }

        public IEqSettings OutputEq => EqSettings;

        /// <summary>
        /// Picks the post-EQ level that matches PeakLevelUnit and formats it in that level's own
        /// display unit; an output unit other than Seconds or UI throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string EqLevel => InvokeServices.DoInvoke(() =>
        {
            switch (PeakLevelUnit)
            {
                case JitterGeneratorOutputSignal.Seconds:
                    return UnitServices.GetString(UnitRefs.Value, _settings.JitterPostEqLevelSec.Value, _settings.JitterPostEqLevelSec.Unit, _settings.JitterPostEqLevelSec.DisplayUnit.Value);
                case JitterGeneratorOutputSignal.UI:
                    return UnitServices.GetString(UnitRefs.Value, _settings.JitterPostEqLevelUi.Value, _settings.JitterPostEqLevelUi.Unit, _settings.JitterPostEqLevelUi.DisplayUnit.Value);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        });

        /// <summary>
        /// Raised on a change to either post-EQ level or to the unit, since a unit change switches
        /// which of the two levels EqLevel reports.
        /// </summary>
        public event EventHandler EqLevelChanged
        {
            add
            {
                _settings.JitterPostEqLevelSec.ValueChanged += value;
                _settings.JitterPostEqLevelUi.ValueChanged += value;
                _settings.JitterLevelUnit.ValueChanged += value;
            }
            remove
            {
                _settings.JitterPostEqLevelSec.ValueChanged -= value;
                _settings.JitterPostEqLevelUi.ValueChanged -= value;
                _settings.JitterLevelUnit.ValueChanged -= value;
            }
        }

        /// <summary>
        /// Takes the value and stored unit from the alternate post-EQ level, but the display unit
        /// from the pre-EQ alternate level.
        /// </summary>
        public string EqLevelAlternate => InvokeServices.DoInvoke(() =>
            UnitServices.GetString(UnitRefs.Value, _settings.JitterEqLevelUIAlternate.Value, 
                _settings.JitterEqLevelUIAlternate.Unit, _settings.JitterLevelUIAlternate.DisplayUnit.Value));

        /// <summary>
        /// Raised by the same sources as EqLevelChanged plus the UI display unit, and removal
        /// likewise detaches the handler from all four.
        /// </summary>
        public event EventHandler EqLevelAlternateChanged
        {
            add
            {
                _settings.JitterPostEqLevelSec.ValueChanged += value;
                _settings.JitterPostEqLevelUi.ValueChanged += value;
                _settings.JitterLevelUnit.ValueChanged += value;
                _settings.JitterLevelDisplayUnitUI.ValueChanged += value;
            }
            remove
            {
                _settings.JitterPostEqLevelSec.ValueChanged -= value;
                _settings.JitterPostEqLevelUi.ValueChanged -= value;
                _settings.JitterLevelUnit.ValueChanged -= value;
                _settings.JitterLevelDisplayUnitUI.ValueChanged -= value;
            }
        }

        #endregion

        /// <summary>
        /// Dispose managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base container is disposed first, then each wrapper is disposed and cleared.
            // Afterwards Enabled, Waveform and the other value properties would throw, because
            // their wrappers are null. Only EqSettings is guarded with a null check.
            base.Dispose(disposing);
            JitterFrequencySetting.Dispose();
            JitterFrequencySetting = null;
            JitterLevelSecSetting.Dispose();
            JitterLevelSecSetting = null;
            JitterLevelUiSetting.Dispose();
            JitterLevelUiSetting = null;
            EnabledSetting.Dispose();
            EnabledSetting = null;
            WaveformSetting.Dispose();
            WaveformSetting = null;
            JitterLevelUnitSetting.Dispose();
            JitterLevelUnitSetting = null;
            PortSetting.Dispose();
            PortSetting = null;
            RefSyncUISetting.Dispose();
            RefSyncUISetting = null;
            EqSettings?.Dispose();
            EqSettings = null;
        }
    }
}
