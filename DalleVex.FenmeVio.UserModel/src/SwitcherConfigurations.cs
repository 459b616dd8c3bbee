using System;
using System.Text;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// This Class serves as a base class for the Input/Output switcher collections
    /// </summary>
    public abstract class BaseSwitcherConfiguration : MarshalByRefObject
    {
        /// <summary>
        /// Shared state object read and written by the name, file and report members.
        /// </summary>
        protected readonly SwitchersConfigurationKind switcherKind;

        /// <summary>
        /// Get a switcher's channel A selection configuration
        /// </summary>
        /// <param name="address">Switcher address to get</param>
        /// <returns>The Switcher's channel A selection value</returns>
        /// <param name="config">The Configuration to get channel A on the switcher</param>
        public static SwitcherChannelSelection GetChannelA(SwitcherAddress address, SwitchersConfigurationKind config)
        {
            // The address enum value is used directly as the array index, so SwitcherAddress
            // values must match array positions.
            return (SwitcherChannelSelection)config.Array[(int)address].ChA.Value;
        }

        /// <summary>
        /// Writes channel A directly on the state object; callers go through InvokeServices for
        /// thread marshalling.
        /// </summary>
        public static void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection, SwitchersConfigurationKind config)
        {
            config.Array[(int)address].ChA.Value = (AllSwitcherChannelSelection)channelSelection;
        }

        /// <summary>
        /// Get a switcher's channel B selection configuration
        /// </summary>
        /// <param name="address">Switcher address to get</param>
        /// <returns>The Switcher's channel B selection value</returns>
        /// <param name="config">The Configuration to get channel B on the switcher</param>
        public static SwitcherChannelSelection GetChannelB(SwitcherAddress address, SwitchersConfigurationKind config)
        {
            return (SwitcherChannelSelection)config.Array[(int)address].ChB.Value;
        }

        /// <summary>
        /// Set a switcher's channel B selection configuration
        /// </summary>
        /// <param name="address">Switcher address to set</param>
        /// <param name="ChBnnelSelection">What to set the channel B selection to</param>
        /// <param name="config">The Configuration to use to set channel B on the switcher</param>
        public static void SetChannelB(SwitcherAddress address, SwitcherChannelSelection ChBnnelSelection, SwitchersConfigurationKind config)
        {
            config.Array[(int)address].ChB.Value = (AllSwitcherChannelSelection)ChBnnelSelection;
        }

        /// <summary>
        /// Gets or sets the name of the switcher configuration
        /// </summary>
        public string Name
        {
            get { return InvokeServices.DoInvoke(() => switcherKind.Name.Value); }
            set { InvokeServices.DoInvoke(() => switcherKind.Name.Value = value); }
        }

        protected BaseSwitcherConfiguration(SwitchersConfigurationKind config)
        {
            this.switcherKind = config;
        }

        /// <summary>
        /// Opens a switcher configuration from a file
        /// </summary>
        /// <param name="fileName">Name of the file to open</param>
        public void Open(string fileName)
        {
            // A new SaveFile from the subclass is created for each load and bound to the same
            // configuration state.
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(() =>
                this.GetFile(switcherKind).Load(fileName)
                    ));
        }

        /// <summary>
        /// Saves the switcher configuration to a file
        /// </summary>
        /// <param name="fileName">Name of the file to create or overwrite</param>
        public void Save(string fileName)
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(() =>
                this.GetFile(switcherKind).Save(fileName)));
        }

        protected abstract SaveFile GetFile(SwitchersConfigurationKind config);

        /// <summary>
        /// Gets the file extension for a particular type of switcher configuration
        /// </summary>
        public string FileExtension
        {
            // Builds a file object only to read its extension, so the subclass's GetFile decides
            // the extension.
            get { return GetFile(switcherKind).FileExtension; }
        }

        protected abstract ReportLabel SectionHeader { get; }
        protected abstract string BaseAddrLabel { get; }

        public void SerializeReportSettings(ReportSection section)
        {
            // Nothing is reported when the switcher configuration is disabled.
            if (switcherKind.Enabled.Value)
            {
                // The name header is written once, just before the first address that has a
                // channel in use; if no address is in use the section gets no entries.
                bool header = false;
                for (int addr = 0; addr < switcherKind.Array.Length; addr++)
                {
                    if (switcherKind.Array[addr].ChA.Value != AllSwitcherChannelSelection.NotInUse
                        || switcherKind.Array[addr].ChB.Value != AllSwitcherChannelSelection.NotInUse)
                    {
                        if (!header)
                        {
                            section.AddSetting(SectionHeader, Name);
                            header = true;
                        }
                        // The label enum member is found by name, for example "OutSwitcherAddr3"
                        // for address 3; Enum.Parse throws ArgumentException if no ReportLabel
                        // member of that name exists.
                        var reportedValue =
                            (ReportLabel)Enum.Parse(typeof(ReportLabel), string.Format(BaseAddrLabel, addr));
                        // Both channels are reported even when only one of them is in use.
                        var labelValue = string.Format(
                            DalleVex.FenmeVio.UserModel.Properties.UserModelResources.ReportValue_Switcher,
                            ResourceService.GetString(switcherKind.Array[addr].ChA.Value),
                            ResourceService.GetString(switcherKind.Array[addr].ChB.Value));
                        section.AddSetting(reportedValue, labelValue);
                    }
                }
            }
        }
    }
    /// <summary>
    /// This class is used to configure the output switcher options
    /// </summary>
    public class OutputSwitcherConfigCollection : BaseSwitcherConfiguration, IOutputSwitcherConfigurationCollection
    {
        public SwitchersConfigurationKind Config { get; }

        internal OutputSwitcherConfigCollection(SwitchersConfigurationKind config) : base(config)
        {
            this.Config = config;
        }

        /// <inheritdoc />
        public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
        {
            return InvokeServices.DoInvoke(() => BaseSwitcherConfiguration.GetChannelA(address, this.Config));
        }

        /// <inheritdoc />
        public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
        {
            InvokeServices.DoInvoke(() => BaseSwitcherConfiguration.SetChannelA(address, channelSelection, this.Config));
        }

        /// <inheritdoc />
        public OutputSwitcherChannelBSelection GetChannelB(SwitcherAddress address)
        {
            return InvokeServices.DoInvoke(() => OutputSwitcherConfigCollection.GetOutputChannelB(address, this.Config));
        }

        public static OutputSwitcherChannelBSelection GetOutputChannelB(SwitcherAddress address, SwitchersConfigurationKind config)
        {
            // Channel B is stored as the shared selection type and cast to the output-specific
            // enum; the cast does not check that the value is defined in the target enum.
            return (OutputSwitcherChannelBSelection)config.Array[(int)address].ChB.Value;
        }

        /// <inheritdoc />
        public void SetChannelB(SwitcherAddress address, OutputSwitcherChannelBSelection channelSelection)
        {
            InvokeServices.DoInvoke(() => OutputSwitcherConfigCollection.SetOutputChannelB(address, channelSelection, this.Config));
        }

        public static void SetOutputChannelB(SwitcherAddress address, OutputSwitcherChannelBSelection channelSelection, SwitchersConfigurationKind config)
        {
            config.Array[(int)address].ChB.Value = (AllSwitcherChannelSelection)channelSelection;
        }

        protected override SaveFile GetFile(SwitchersConfigurationKind config)
        {
            return new SwitcherOutputFile(config);
        }

        protected override ReportLabel SectionHeader
        {
            get { return ReportLabel.OutputSwitcher; }
        }

        protected override string BaseAddrLabel
        {
            // Format pattern whose result must name a ReportLabel member, since
            // SerializeReportSettings parses it with Enum.Parse.
            get { return "OutSwitcherAddr{0}"; }
        }
    }
    /// <summary>
    /// This class is used to configure the input switcher options
    /// </summary>
    public class InputSwitcherConfigCollection : BaseSwitcherConfiguration, IInputSwitcherConfigurationCollection
    {
        public SwitchersConfigurationKind Config { get; }

        internal InputSwitcherConfigCollection(SwitchersConfigurationKind config) : base(config)
        {
            this.Config = config;
        }

        /// <inheritdoc />
        public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
        {
            return InvokeServices.DoInvoke(() => BaseSwitcherConfiguration.GetChannelA(address, this.Config));
        }

        /// <inheritdoc />
        public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
        {
            InvokeServices.DoInvoke(() => BaseSwitcherConfiguration.SetChannelA(address, channelSelection, this.Config));
        }

        /// <inheritdoc />
        public SwitcherChannelSelection GetChannelB(SwitcherAddress address)
        {
            return InvokeServices.DoInvoke(() => BaseSwitcherConfiguration.GetChannelB(address, this.Config));
        }

        /// <inheritdoc />
        public void SetChannelB(SwitcherAddress address, SwitcherChannelSelection channelSelection)
        {
            InvokeServices.DoInvoke(() => BaseSwitcherConfiguration.SetChannelB(address, channelSelection, this.Config));
        }

        protected override SaveFile GetFile(SwitchersConfigurationKind config)
        {
            return new SwitcherInputFile(config);
        }

        protected override ReportLabel SectionHeader
        {
            get { return ReportLabel.InputSwitcher; }
        }

        protected override string BaseAddrLabel
        {
            // Format pattern whose result must name a ReportLabel member, since
            // SerializeReportSettings parses it with Enum.Parse.
            get { return "InSwitcherAddr{0}"; }
        }
    }

}
