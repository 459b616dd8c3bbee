/*
 * Exposes the HDMI input options of a signal path: CEC forwarding, bit depth, CEC logical address,
 * the aux-out EDID flag and the EDID choice. The constructor wraps state variables from the setup
 * context in setting objects, and the plain properties read and write through those wrappers. The
 * EDID choice is a string: two resource-string entries stand for "no EDID blob", told apart by the
 * UseAuxOutEdid state variable, and any other name is looked up among the stored EDID blobs.
 * AvailableEdids lists those two entries first and then the blob names, so any item from it can be
 * written back to SelectedEdid. Dispose nulls every wrapper and field, so no member may be used
 * after it.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using ResStrings = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// HDMI 2.0 input settings
    /// </summary>
    public class Hdmi2InputSettings : MarshalByRefObject, IHdmi2InputSettings
    {
        #region Variables

        /// <summary>
        /// Selected EDID blob from the context's Hdmi2Input; a null value means no blob, and the
        /// aux-out flag then decides which name SelectedEdid reports.
        /// </summary>
        private ICustomKind_ReadWrite<BlobHandle> _edidHandle;
        /// <summary>
        /// Kept for SelectedEdid, AvailableEdids and LoadEdid, which read the Hdmi2Input state when
        /// they are called; UseAuxOutEdidSetting wraps the same UseAuxOutEdid state variable that
        /// SelectedEdid writes directly.
        /// </summary>
        private Hdmi2InputKind _settings;
        #endregion

        #region IHdmi2InputSettings Implementation

        /// <summary>
        /// DisableCEC setting
        /// </summary>
        public BoolSetting DisableCecSetting { get; private set; }

        /// <summary>
        /// Bit Depth
        /// </summary>
        public IntSetting DigitalInputBitDepthSetting { get; private set; }


        /// <summary>
        /// Cec Logical AddressSetting
        /// </summary>
        public EnumSetting<CecDeviceType> CecLogicalAddressSetting { get; private set; }

        /// <summary>
        /// Indicates where to use the aux out EDID or not
        /// </summary>
        public BoolSetting UseAuxOutEdidSetting { get; private set; }

        /// <summary>
        /// DisableCEC
        /// </summary>
        public bool DisableCECForwarding
        {
            get { return DisableCecSetting.Value; }
            set { DisableCecSetting.Value = value; }
        }

        /// <summary>
        /// Bit Depth
        /// </summary>
        public int BitDepth
        {
            get { return DigitalInputBitDepthSetting.Value; }
            set { DigitalInputBitDepthSetting.Value = value; }
        }

        /// <summary>
        /// source Logical address
        /// </summary>
        public CecDeviceType CecLogicalAddress
        {
            get { return CecLogicalAddressSetting.Value; }
            set { CecLogicalAddressSetting.Value = value; }
        }

        /// <summary>
        /// Gets or sets whether to use the aux output EDID.
        /// </summary>
        public bool UseAuxOutEdid
        {
            get { return UseAuxOutEdidSetting.Value; }
            set { UseAuxOutEdidSetting.Value = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Creates an instance of this object
        /// </summary>
        public Hdmi2InputSettings(SignalPathSetupContext context)
        {
            _settings = context.Hdmi2Input;

            DisableCecSetting = new BoolSetting(_settings.DisableCecForwarding);
            // Bit depth comes from the context itself, not from its Hdmi2Input part.
            DigitalInputBitDepthSetting = new IntSetting(context.DigitalInputBitDepth);
            CecLogicalAddressSetting = new EnumSetting<CecDeviceType>(_settings.LogicalAddr, null);
            UseAuxOutEdidSetting = new BoolSetting(_settings.UseAuxOutEdid);
            _edidHandle = _settings.EdidHandle;
        }
        #endregion

        #region Methods.

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            DisableCecSetting.Dispose();
            DisableCecSetting = null;
            DigitalInputBitDepthSetting.Dispose();
            DigitalInputBitDepthSetting = null;
            CecLogicalAddressSetting.Dispose();
            CecLogicalAddressSetting = null;
            UseAuxOutEdidSetting?.Dispose();
            UseAuxOutEdidSetting = null;
            _edidHandle = null;
            _settings = null;
        }

        #endregion

        /// <summary>
        /// Returns the name of the selected EDID.
        /// </summary>
        public string SelectedEdid
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // With no blob selected, the text depends on the aux-out flag; with a blob
                    // selected, its name is returned whatever the flag says.
                    if (_edidHandle.Value == null)
                    {
                        if (_settings.UseAuxOutEdid.Value)
                        {
                            return (ResourceString.UseAuxOutEdid.ToResourceString());
                        }
                        else
                        {
                            return (ResourceString.ArbitraryStereoEdid.ToResourceString());
                        }
                    }
                    return _edidHandle.Value.Name;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Stays null for both special entries and for a name that matches no blob. For
                    // example, writing "foo" with no matching blob clears the flag and the handle,
                    // and SelectedEdid then reads back the ArbitraryStereoEdid text.
                    BlobHandle blobHandle = null; ;

                    // Ordinal comparison, so only an exact, case-sensitive match of the resource
                    // text selects a special entry.
                    if (String.CompareOrdinal(value, ResourceString.ArbitraryStereoEdid.ToResourceString()) == 0)
                    {
                        _settings.UseAuxOutEdid.Value = false;
                    }
                    else if (String.CompareOrdinal(value, ResourceString.UseAuxOutEdid.ToResourceString()) == 0)
                    {
                        _settings.UseAuxOutEdid.Value = true;
                    }
                    else
                    {
                        _settings.UseAuxOutEdid.Value = false;
                        // Takes the first EDID blob whose MatchesName returns true and stops
                        // searching.
                        foreach (BlobHandle bh in BlobStore.Instance.GetBlobsOfType(BlobType.Edid))
                        {
                            if (bh.MatchesName(value))
                            {
                                blobHandle = bh;
                                break;
                            }
                        }
                    }
                    // Written in all three branches, so choosing either special entry also clears
                    // any previously selected blob.
                    _edidHandle.Value = blobHandle;
                });
            }
        }

        /// <summary>
        /// Returns the names of all available EDIDs.
        /// </summary>
        public string[] AvailableEdids
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                 {
                     List<string> strings = new List<string>();
                     // The two special entries come before the blob names, so a blob name is never
                     // at index 0 or 1.
                     strings.Add(ResourceString.ArbitraryStereoEdid.ToResourceString());
                     strings.Add(ResourceString.UseAuxOutEdid.ToResourceString());
                     strings.AddRange(BlobStore.Instance.GetBlobsOfType(BlobType.Edid).Select(bh => bh.Name));
                     return strings.ToArray();
                 });
            }
        }

        /// <summary>
        /// Loads the EDID from the file.
        /// </summary>
        public void LoadEdid(string filename, bool replace)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The filename and replace flag go straight to the Hdmi2Input state's
                // LoadEdidFile.
                _settings.LoadEdidFile(filename, replace);
            });
        }

        /// <summary>
        /// Serializes report settings.
        /// </summary>
        public void SerializeReportSettings(ReportSection section)
        {
            // With the aux-out flag set, the label is taken from ResourceString.UseAuxOutEdid
            // through GetString rather than from SelectedEdid; otherwise SelectedEdid supplies a
            // blob name or the ArbitraryStereoEdid text. The bit depth and aux-out settings are
            // not written as separate report lines.
            string edidSetting = UseAuxOutEdidSetting.Value ? ResourceString.UseAuxOutEdid.GetString() : SelectedEdid;

            /* EDID */
            section.AddSetting(ResStrings.EDID_Label, edidSetting);
            /* DisableCec */
            section.AddSetting(ResStrings.DisableCec_Label, DisableCecSetting);
            /* Cec Logical Address */
            section.AddSetting(ResStrings.HdmiCECLogicalAddress_Label, CecLogicalAddressSetting);
        }
    }
}
