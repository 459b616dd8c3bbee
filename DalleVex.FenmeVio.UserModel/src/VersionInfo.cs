/*
 * Exposes version, hardware and licensing facts about the connected TelviRix through IVersionInfo,
 * reading them from the OmManager singleton each time a member is read rather than caching them.
 * Most members run their work inside InvokeServices.DoInvoke. Demo mode cuts the
 * instrument-specific members short with fixed answers. Option questions go to
 * IsOptionPresent(TelviRixOption), which maps each option to a hardware flag, an installed
 * software option or a license. The string overload parses into that enum. The expiration members
 * search the options not yet expired at the instrument clock, with DateTime.MaxValue meaning no
 * expiration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.PpcLib;
using DalleVex.Om.PpcLib.Modules;
using SecuritySupport.KeyBoxOptionInfo;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>Version Information</summary>
    public class VersionInfo : MarshalByRefObject, IVersionInfo
    {
        /// <summary>
        /// Application object used only by IsValidBluetoothAddress, to reach the signal path setup.
        /// </summary>
        private IApplication TelviRix { get; }
        /// <summary>
        /// Host services used only by SoftwareVersion, for the executable path and the full version
        /// string.
        /// </summary>
        private readonly IAPxAppUiServices _appHost;

        public VersionInfo(IApplication telvirix, IAPxAppUiServices host)
        {
            TelviRix = telvirix;
            _appHost = host;
        }

        /// <summary>
        /// Returns the version string of the software
        /// </summary>
        public string SoftwareVersion => InvokeServices.DoInvoke(
            () =>
                FileVersionInfo.GetVersionInfo(_appHost.ApplicationFullyQualifiedFileName).IsPrivateBuild
                    ? $"{_appHost.ApplicationFullVersion}.{UserModelResources.PrivateBuild}"
                    : _appHost.ApplicationFullVersion);

        /// <summary>
        /// Returns additional version information of software
        /// </summary>
        public string AdditionalVersionInfo
        {
            // Builds one line per AssemblyMetadataAttribute on the executing assembly, joining
            // key, ':$' and value, so key A with value 1 gives the line 'A:$1'. With no such
            // attributes the result is an empty string. Unlike most members here, it does not go
            // through InvokeServices.DoInvoke.
            get
            {
                StringBuilder stringbuilder = new StringBuilder();
                // Passing false skips inherited attributes, so only attributes declared on this
                // assembly are listed, in the order reflection returns them.
                foreach (AssemblyMetadataAttribute attribute in Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyMetadataAttribute), false))
                {
                    stringbuilder.AppendLine(attribute.Key + ":$" + attribute.Value);
                }
                return stringbuilder.ToString();
            }
        }

        /// <summary>
        /// The HwModel of the TelviRix
        /// </summary>
        public HwModel HwModel => 
            InvokeServices.DoInvoke(() => OmManager.Instance.HardwareInfo.Model);

        /// <summary>
        /// TelviRix's Insturment ID from PPC OM
        /// </summary>
        public string InstrumentID
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // In demo mode there is no instrument module to ask, so the localized DemoMode
                    // text is returned in place of an ID.
                    if (!OmManager.Instance.IsDemoMode)
                    {
                        var instInfo = GetInstrumentModule();
                        if (instInfo != null)
                        {
                            return instInfo.InstrumentId;
                        }
                        // Outside demo mode, a missing module detail is raised as an internal
                        // error rather than returned as an empty ID.
                        throw new InternalError("Could not find instrument ID");
                    } 
                    return UserModelResources.DemoMode;
                });
            }
        }

        /// <summary>
        /// Returns the instrument module detail from OmManager, or null in demo mode, so callers
        /// must handle null as InstrumentID and AdjustmentDate do. AdjustmentDate relies on this
        /// check for demo mode, having none of its own.
        /// </summary>
        private static ModuleDetail GetInstrumentModule()
        {
            if (!OmManager.Instance.IsDemoMode)
                return OmManager.Instance.InstrumentModuleDetail;
            return null;
        }

        /// <summary>
        /// TelviRix's last calibration date
        /// </summary>
        public string AdjustmentDate
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var instInfo = GetInstrumentModule();
                    // Needs both a module and a recorded adjustment date. ToShortDateString
                    // formats by the current culture, and any other case gets the localized
                    // unknown-date text.
                    if (instInfo != null && instInfo.AdjustDate.HasValue)
                    {
                        return instInfo.AdjustDate.Value.ToShortDateString();
                    }
                    return ResourceService.GetString(ResourceString.UnknownDate);
                });
            }
        }

        /// <summary>
        /// Instrument Modules available on the TelviRix
        /// </summary>
        public IInstrumentModuleCollection Modules
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // A new collection is created on every read, so two reads never return the
                    // same instance.
                    var list = new InstrumentModuleCollection();
                    return list;
                });
            }
        }

        /// <summary>
        /// Returns if user calibration is enabled
        /// </summary>
        public bool IsCalibrationEnabled
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // Demo mode reports calibration as disabled; otherwise the answer is whether
                    // the hardware adjustment data can be saved.
                    if (!OmManager.Instance.IsDemoMode)
                    {
                        return OmManager.Instance.HwAdjust.CanSave;
                    }
                    return false;
                });
            }
        }

        /// <summary>
        /// Returns if the Telvirix has been Programmed (Xmit) with a Bluetooth Address
        /// </summary>
        public bool IsValidBluetoothAddress
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // Demo mode and, below, instruments without the Bluetooth host module are both
                    // reported as valid without touching the signal path.
                    if (OmManager.Instance.IsDemoMode)
                    {
                        return true;
                    }

                    // Goes through the interface so the option switch decides; BluetoothHostModule
                    // there means AzulVersion is greater than 0.
                    if (!((IVersionInfo)this).IsOptionPresent(TelviRixOption.BluetoothHostModule))
                    {
                        return true;
                    }

                    // switch to Xmit to avoid connection/disconnecting to BT
                    var signalPathSetup = TelviRix.SignalPathSetup;
                    // Both current connector types are read so the code can tell whether Bluetooth
                    // is already selected on either side before changing anything.
                    OutputConnectorType oldConnector = signalPathSetup.OutputConnector.Type;
                    InputConnectorType oldInput = signalPathSetup.InputConnector.Type;
                    // The output is switched only when neither side already uses Bluetooth;
                    // otherwise the address flag is read with the setup left as it is.
                    if (oldConnector != OutputConnectorType.Bluetooth &&
                        oldInput != InputConnectorType.Bluetooth)
                    {
                        signalPathSetup.OutputConnector.Type = OutputConnectorType.Bluetooth;
                    }

                    // The flag is read while Bluetooth output is selected and must be captured
                    // before the output type is restored on the next line.
                    var confirmed = OmManager.Instance.Statebase.Bluetooth.IsBluetoothAddressProgrammedCorrectly;
                    // The saved output type is written back whether or not it was changed, so the
                    // output connector ends as it was before the property was read.
                    signalPathSetup.OutputConnector.Type = oldConnector;
                    return confirmed;
                });
            }
        }

        /// <summary>
        /// Returns if the specified option is installed in the TelviRix
        /// </summary>
        public bool IsOptionPresent(TelviRixOption option)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // Each option maps to one answer from the hardware info, an installed software
                // option, a license flag or another service. For example, AnalogOutputModule is
                // present exactly when IsAnalogOutPresent is true. Any value with no case below
                // throws ArgumentOutOfRangeException.
                var hwInfo = OmManager.Instance.HardwareInfo;
                switch (option)
                {
                    // non-expiring model options
                    case TelviRixOption.AnalogInputModule: return hwInfo.IsAnalogInPresent;
                    case TelviRixOption.AnalogOutputModule: return hwInfo.IsAnalogOutPresent;
                    case TelviRixOption.AudioAnalyzerModule: return hwInfo.IsViderePresent;
                    case TelviRixOption.AudioMeterModule: return hwInfo.IsHdmiArcPresent;
                    case TelviRixOption.DigitalAudioModule: return hwInfo.IsSiriusPresent;
                    case TelviRixOption.HdmiModule: return hwInfo.HasSpdif;
                    case TelviRixOption.HdmiExtendedModule: return hwInfo.SupportsDigitalOutputPro;
                    case TelviRixOption.SampleRateConverter: return hwInfo.IsAg52Present;
                    case TelviRixOption.MidBandwidth: return hwInfo.SupportsHighBandwidth;
                    // Any nonzero AzulVersion counts for the host module, while the V2 option
                    // needs exactly 2, so version 2 satisfies both and version 1 only this one.
                    case TelviRixOption.BluetoothHostModule: return hwInfo.AzulVersion > 0;
                    case TelviRixOption.BluetoothHostModuleV2: return hwInfo.AzulVersion == 2;
                    case TelviRixOption.PdmAnalyzerModule: return hwInfo.IsPdmPresent;
                    case TelviRixOption.Bluetooth5Module: return hwInfo.SupportsBluetoothWidebandSpeech;
                    case TelviRixOption.HdmiCecModule: return hwInfo.HasCecPing;
                    case TelviRixOption.FastDac: return hwInfo.SupportsJitter;
                    case TelviRixOption.DelayModule: return hwInfo.IsADIO;
                    // Needs both flags: SupportsJitter alone answers FastDac, and this option also
                    // requires IsSiriusPresent.
                    case TelviRixOption.WordJitterInjectModule: return hwInfo.IsSiriusPresent && hwInfo.SupportsJitter;

                    // DataFoundry has no statement of its own and falls through the empty case
                    // labels to the installed-software-option check shared with the auxiliary
                    // modules.
                    case TelviRixOption.DataFoundry:

                    // auxiliary modules
                    case TelviRixOption.AdaptiveSpeedIncrease:
                    case TelviRixOption.AtaTestStation:
                    case TelviRixOption.Aux2ChSwitcher:
                    case TelviRixOption.Aux4ChSwitcher:
                    case TelviRixOption.AuxDalleVexSerialInterface:
                    case TelviRixOption.AuxFiscoAnalog:
                    case TelviRixOption.AuxGpibInterface:
                    case TelviRixOption.AuxGpioInterface:
                    case TelviRixOption.AuxInputLevelLimiting:
                    case TelviRixOption.AuxInputResponseSwitcherAnalog:
                    case TelviRixOption.AuxInputResponseSwitcherUsbHs:
                    case TelviRixOption.AuxMultiInputModuleAnalog:
                    case TelviRixOption.AuxMultiInputModuleUsbHs:
                    case TelviRixOption.AuxMultiOutputModuleAnalog:
                    case TelviRixOption.AuxMultiOutputModuleUsbHs:
                    case TelviRixOption.AuxSidePanelGpio:
                    case TelviRixOption.AuxSolderStationPadAudioSp:
                    case TelviRixOption.AuxSwitchBox:
                    case TelviRixOption.AuxTekscanFscan:
                    case TelviRixOption.AuxTekscanFscanAxialDrive:
                    case TelviRixOption.AuxTekscanRadialDrive:
                    case TelviRixOption.AuxUsbHsProtocol:
                    case TelviRixOption.AuxUsbHsProtocolPlus:
                    case TelviRixOption.AuxUsbHsProtocolPlusPlus:
                        // Each of these options is checked by its own enum value.
                        return hwInfo.IsSoftwareOptionInstalled(option);

                    // Each hidden pair answers from one shared installed option, so both values of
                    // a pair give the same result.
                    case TelviRixOption.HdmiExtendedModuleHidden:
                    case TelviRixOption.AuxD2DModuleHidden:
                        return hwInfo.IsSoftwareOptionInstalled(TelviRixOption.AuxD2DModuleHidden);

                    case TelviRixOption.Hdmi2p1ModuleHidden:
                    case TelviRixOption.AuxHdmi2p1ModuleHidden:
                        return hwInfo.IsSoftwareOptionInstalled(TelviRixOption.AuxHdmi2p1ModuleHidden);

                    // expirable model options
                    case TelviRixOption.Pesq: return hwInfo.IsSoftwareOptionInstalled(TelviRixOption.Pesq)
                                || OmManager.IsPesqLicenseAvailable;
                    // Pesq and Polqa count as present when the option is installed on the hardware
                    // or when OmManager reports a license available, so either source is enough.
                    case TelviRixOption.Polqa: return hwInfo.IsSoftwareOptionInstalled(TelviRixOption.Polqa)
                                || OmManager.IsPolqaLicenseAvailable;

                    case TelviRixOption.DcxInputOption: return hwInfo.IsDcxPresent;
                    // The chassis question is handed to the measurement restrictions service along
                    // with the hardware info.
                    case TelviRixOption.FourSlotChassis: return MeasurementRestrictionsManager.Instance.IsBenchModeCurrentlyAllowed(hwInfo);

                    case TelviRixOption.PdmExtraFeaturesModule: return hwInfo.PdmSupportsJitter;
                    case TelviRixOption.PdmVLowReference: return hwInfo.PdmSupportsLowVoltage;
                    case TelviRixOption.PdmVExtendedReference: return hwInfo.PdmExtendedVdd;

                    case TelviRixOption.TelviRix701:
                        {
                            // Starts from hardware support, then also requires an ATA status that
                            // reports online, and with no ATA status object the option is absent.
                            // E.g. supported hardware with OnLine false gives true & false =
                            // false.
                            bool flag = hwInfo.TelviRix1701Supported;
                            if (OmManager.Instance.ATAStatus != null)
                            {
                                flag &= OmManager.Instance.ATAStatus.OnLine;
                            }
                            else
                            {
                                flag = false;
                            }
                            return flag;
                        }

                    case TelviRixOption.EAG: return hwInfo.IsEagPresent;

                    case TelviRixOption.ADCMeasurements: return hwInfo.AllowAdcTest;

                    case TelviRixOption.MultiChannelPdmOut: return hwInfo.IsMultiChPdmPresent;
                    case TelviRixOption.Cmrr: return hwInfo.SupportsCmrr;
                    case TelviRixOption.IecCmrr: return hwInfo.SupportsCmrrIec;
                    case TelviRixOption.HdmiCecModuleN2: return hwInfo.IsVidere2Present;
                    case TelviRixOption.LowFrequencyReferoutArea: return hwInfo.SupportsDars;
                    case TelviRixOption.ExternalSyncAdc: return hwInfo.SupportsExtSync;

                    case TelviRixOption.ExternalTriggerOut: return hwInfo.SupportsExtTrig;

                    case TelviRixOption.DigitalReferenceLoad: return hwInfo.IsSellwoodPresent;

                    case TelviRixOption.PsioConnectionDetected:
                        // Reads the current PSIO connection status from OmManager rather than a
                        // hardware info flag.
                        return OmManager.Instance.PsioConnectionStatus;

                    case TelviRixOption.BluetoothHostModule2: return hwInfo.IsBluetooth5Present;
                    default:
                        // Reached by any value without a case above, including numeric strings the
                        // string overload parsed that name no member.
                        throw new ArgumentOutOfRangeException(nameof(option));
                }
            });
        }

        /// <summary>
        /// Returns if the specified option is installed in the TelviRix
        /// </summary>
        public bool IsOptionPresent(string option)
        {
            TelviRixOption res;
            // Parsing ignores case, so 'pesq' and 'PESQ' both select Pesq; a string that does not
            // parse raises InvalidOption rather than ArgumentOutOfRangeException.
            if (!Enum.TryParse(option, true, out res))
            {
                throw APError.InvalidOption.MakeException();
            }

            // Calls the enum overload through the interface, so its switch decides the answer.
            return ((IVersionInfo)this).IsOptionPresent(res);
        }

        /// <summary>
        /// Returns if the option has an expiration date
        /// </summary>
        public bool DoesOptionHaveExpiration(TelviRixOption option)
        {
            return InvokeServices.DoInvoke(() =>
            {
                OptionInfo optionRow;
                // Only options not yet expired at the instrument's real-time clock are in this
                // table, so an expired option finds no row and reports no expiration.
                var optionTable = OmManager.Instance.HardwareInfo.GetNonExpiredOptions(OmManager.Instance.GetRTC(true));
                // Only Pesq, Polqa and ADCMeasurements are looked up, each by a fixed code with
                // the TelviRix option type; every other option yields no row.
                switch (option)
                {
                    case TelviRixOption.Pesq:
                        optionRow = optionTable.FirstOrDefault(q => q.Code == 4 && q.Type == OptionType.TelviRix);
                        break;
                    case TelviRixOption.Polqa:
                        optionRow = optionTable.FirstOrDefault(q => q.Code == 9 && q.Type == OptionType.TelviRix);
                        break;
                    case TelviRixOption.ADCMeasurements:
                        optionRow = optionTable.FirstOrDefault(q => q.Code == 107 && q.Type == OptionType.TelviRix);
                        break;
                    default:
                        optionRow = null;
                        break;
                }
                // DateTime.MaxValue marks a row without expiration, so true needs a found row
                // whose date is anything else.
                return optionRow != null && optionRow.ExpirationDate != DateTime.MaxValue;
            });
        }

        /// <summary>
        /// Returns the expiration date of an option on this TelviRix
        /// </summary>
        /// <param name="option">
        /// The type of option to look up
        /// </param>
        /// <returns>
        /// Expiration date of the option
        /// </returns>
        public DateTime GetOptionExpiration(TelviRixOption option)
        {
            return InvokeServices.DoInvoke(() =>
            {
                OptionInfo optionRow;
                // Same table and lookups as DoesOptionHaveExpiration, so this returns a date other
                // than MaxValue exactly when that method returns true.
                var optionTable = OmManager.Instance.HardwareInfo.GetNonExpiredOptions(OmManager.Instance.GetRTC(true));
                switch (option)
                {
                    case TelviRixOption.Pesq:
                        optionRow = optionTable.FirstOrDefault(q => q.Code == 4 && q.Type == OptionType.TelviRix);
                        break;
                    case TelviRixOption.Polqa:
                        optionRow = optionTable.FirstOrDefault(q => q.Code == 9 && q.Type == OptionType.TelviRix);
                        break;
                    case TelviRixOption.ADCMeasurements:
                        optionRow = optionTable.FirstOrDefault(q => q.Code == 107 && q.Type == OptionType.TelviRix);
                        break;
                    default:
                        optionRow = null;
                        break;
                }
                // Options with no matching unexpired row, and options not looked up, report
                // DateTime.MaxValue, the same value that means no expiration.
                return optionRow == null ? DateTime.MaxValue : optionRow.ExpirationDate;
            });
        }

        /// <summary>
        /// Returns the number of analog input channels on the TelviRix
        /// </summary>
        public int MaxAnalogInputChannelCount => OmManager.Instance.HardwareInfo.MaxAnalogInputChannels;

        /// <summary>
        /// Returns the number of analog output channels on the TelviRix
        /// </summary>
        public int MaxAnalogOutputChannelCount => OmManager.Instance.HardwareInfo.MaxAnalogOutputChannels;

        /// <summary>
        /// Returns whether the current measurement type is licensed for use
        /// </summary>
        public bool IsMeasurementLicensed(MeasurementType measurementType)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // A measurement counts as licensed when the restrictions service names no required
                // option, that is, returns null or an empty string.
                var requiredOption = MeasurementRestrictionsManager.Instance.GetRequiredOption(measurementType, false,
                    OmManager.Instance.HardwareInfo);
                return string.IsNullOrEmpty(requiredOption);
            });
        }

        /// <summary>
        /// Returns the expiration date of a measurement type on this TelviRix
        /// </summary>
        /// <param name="measurementType">
        /// The type of measurement to lookup
        /// </param>
        /// <returns>
        /// Expiration date of the measurement type
        /// </returns>
        public DateTime GetMeasurementExpiration(MeasurementType measurementType)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // The four Cmrr types are flagged here and resolved in the second switch; every
                // other measurement type takes the ADCMeasurements branch.
                bool checkRtxOption = false;

                switch (measurementType)
                {
                    case MeasurementType.CmrrI:
                    case MeasurementType.CmrrIX:
                    case MeasurementType.CmrrO:
                    case MeasurementType.CmrrOX:
                        checkRtxOption = true;
                        break;

                    default:
                        break;
                }

                // Same unexpired-option table as the option methods, built from the instrument
                // clock.
                IEnumerable<OptionInfo> optionTable = OmManager.Instance.HardwareInfo.GetNonExpiredOptions(OmManager.Instance.GetRTC(true));

                if (checkRtxOption)
                {
                    switch (measurementType)
                    {
                        case MeasurementType.CmrrI:
                        case MeasurementType.CmrrIX:
                            // The first matching row supplies the date; with no match, ?. yields
                            // null and ?? turns it into DateTime.MaxValue.
                            return optionTable.FirstOrDefault(q => q.Type == OptionType.TelviRix && q.Code == 4)?.ExpirationDate ?? DateTime.MaxValue;
                        case MeasurementType.CmrrO:
                        case MeasurementType.CmrrOX:
                            return optionTable.FirstOrDefault(q => q.Type == OptionType.TelviRix && q.Code == 9)?.ExpirationDate ?? DateTime.MaxValue;
                        default:
                            break;
                    }
                }
                else
                {
                    // For types other than Cmrr, a date is looked up only when ADCMeasurements is
                    // installed; otherwise the type has no expiration.
                    if (OmManager.Instance.HardwareInfo.IsSoftwareOptionInstalled(TelviRixOption.ADCMeasurements))
                    {
                        return optionTable.FirstOrDefault(q => q.Type == OptionType.TelviRix && q.Code == 107)?.ExpirationDate ?? DateTime.MaxValue;
                    }
                }

                // Reached when no row or installed option applied, and MaxValue means no
                // expiration.
                return DateTime.MaxValue;
            });
        }

        /// <summary>
        /// Returns if the user application is 64 bit.
        /// </summary>
        public bool Is64BitProcess => Environment.Is64BitProcess;

        /// <summary>
        /// Returns the KeyBoxInfo
        /// </summary>
        public IAPxKeyBoxInfo TelviRixKeyBoxInfo => InvokeServices.DoInvoke(() => new KeyBoxInfo());

        /// <summary>
        /// Returns the license information for the current TelviRix hardware
        /// </summary>
        public string TelviRixLicenseInfo
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The 'is var' pattern always matches, so it only names the result; the main
                    // modules are searched first, then the auxiliary modules.
                    if (OmManager.Instance.GetModuleDetails(false) is var modules)
                    {
                        foreach (var module in modules)
                        {
                            // The first module whose name equals the localized TelviRix module
                            // name supplies the about-box text that is returned.
                            if (module.Name == ResourceService.ToResourceString(ResourceString.TelviRixModule))
                                return OmManager.Instance.GetModuleAboutBoxInfo(module);
                        }
                    }

                    if (OmManager.Instance.GetAuxModuleDetails() is var auxModules)
                    {
                        foreach (var module in auxModules)
                        {
                            if (module.Name == ResourceService.ToResourceString(ResourceString.TelviRixModule))
                                return OmManager.Instance.GetModuleAboutBoxInfo(module);
                        }
                    }

                    // With no module of that name in either list, an empty string is returned
                    // rather than null.
                    return string.Empty;
                });
            }
        }

        /// <summary>
        /// Returns if the application has an expiration date
        /// </summary>
        public bool ApplicationHasExpiration =>
            InvokeServices.DoInvoke(() => OmManager.Instance.AppExpiration < DateTime.MaxValue);

        /// <summary>
        /// Returns the IVersionInfo.ApplicationExpiration value.
        /// </summary>
        public DateTime ApplicationExpiration =>
            InvokeServices.DoInvoke(() => OmManager.Instance.AppExpiration);
    }

}
