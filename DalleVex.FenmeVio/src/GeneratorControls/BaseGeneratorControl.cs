using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Base of the generator settings panels that GeneratorControlFactory builds for a generator.
    /// A panel is connected by its own Connect overload; Disconnect releases its bindings, and
    /// GetControl names the box that shows a regulated value so regulation can mark it.
    /// </summary>
    internal class BaseGeneratorControl : UserControl, IConnectableControl
    {
        /// <summary>
        /// Releases the panel's bindings to the generator. Panels clear their own settings and
        /// handlers, then call the base; Dispose calls it as well, so it runs when Connect never ran.
        /// </summary>
        public virtual void Disconnect()
        {
            // The base binds nothing itself; what its subclasses bound through EventBindings on
            // the panel goes with it.
            EventBindings.Clear(this);
        }

        /// <summary>
        /// The box showing the value that a regulation source drives; null when this panel has none.
        /// </summary>
        public virtual Control GetControl(RegulationSource source)
        {
            return null;
        }

        /// <summary>
        /// Applies the generator's level and offset active flags to the panel. A panel with such
        /// flags overrides it and calls the base first.
        /// </summary>
        protected virtual void ApplyLevelControlActive()
        {
            // The base panel has no level or offset box of its own: nothing to enable or unbind.
        }

        /// <summary>
        /// Binds the level and offset boxes to their settings while their active flag is true (a
        /// missing flag counts as true); an inactive box is unbound and its label greyed.
        /// </summary>
        protected static void ApplyLevelAndOffsetActive(IBoolKind_ReadOnly levelControlActive, SettingComboBox levelBox, Label levelLabel, IDoubleSetting level,
            IBoolKind_ReadOnly offsetControlActive, SettingComboBox offsetBox, Label offsetLabel, IDoubleSetting offset)
        {
            ApplyActive(levelControlActive, levelBox, levelLabel, level);
            ApplyActive(offsetControlActive, offsetBox, offsetLabel, offset);
        }

        protected static void ApplyActive(IBoolKind_ReadOnly active, SettingComboBox box, Label label, IDoubleSetting setting)
        {
            bool isActive = active == null || active.Value;
            box.Setting = isActive ? setting : null;
            box.Enabled = isActive;
            label.Enabled = isActive;
        }

        Control IConnectableControl.UserControl => this;
    }
}
