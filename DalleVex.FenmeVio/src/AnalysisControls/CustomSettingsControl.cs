using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// The properties of the custom processing loaded into the analyzer, one row per property,
    /// captioned with the property's name. A property that asks to be invisible while inactive is
    /// hidden then; the others are disabled.
    /// </summary>
    internal class CustomSettingsControl : SettingsTableControl
    {
        public CustomSettingsControl()
        {
            Name = "CustomSettingsControl";
        }

        /// <summary>
        /// Builds a row for each property until Disconnect; the setup context lists the channels
        /// of a channel property.
        /// </summary>
        public void Connect(CustomProcessingProperties properties, SignalPathSetupContext setupContext)
        {
            foreach (var name in properties.PropertyNames)
            {
                var setting = properties.GetSetting(name);
                var binding = properties.GetInvisibleWhenInactive(name) ? EventBindings.Type.Visible : EventBindings.Type.Enabled;
                if (setting is InputChannelSetting channel)
                    Bind(AddChannel(name, channel, setupContext), setting, binding);
                else
                    AddSetting(name, setting, binding);
            }
        }
    }
}
