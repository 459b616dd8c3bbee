/*
 * Integer setting that reports a fixed minimum and maximum through IMinMaxIntSetting; the limits
 * are set only in the constructors. These properties are separate from the state variable's own
 * Min and Max, which the increment and decrement commands check.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using DalleVex.FenmeVio.UserModelServices;
    using DalleVex.Om.Common;

    public class MinMaxIntSetting : IntSetting, IMinMaxIntSetting
    {
        public MinMaxIntSetting(IIntKind_ReadWrite sv, int? min, int? max)
            : base(sv)
        {
            // A missing limit becomes the int extreme, so a null maximum reports int.MaxValue.
            Minimum = min ?? int.MinValue;
            Maximum = max ?? int.MaxValue;
        }

        /// <summary>
        /// This overload takes a read-only variable with a caller-supplied setter and always uses
        /// decimal display.
        /// </summary>
        public MinMaxIntSetting(IIntKind_ReadOnly sv, Action<int> setValue, int min, int max)
            : base(sv, setValue, false)
        {
            Minimum = min;
            Maximum = max;
        }

        public MinMaxIntSetting(IIntKind_ReadWrite sv, bool displayHex, int min, int max)
            : base(sv, displayHex)
        {
            Minimum = min;
            Maximum = max;
        }

        /// <summary>
        /// Occurs when the range(<see cref="Minimum"/>-<see cref="Maximum"/>) of the setting has changed
        /// </summary>
        public event EventHandler RangeChanged;

        private void OnRangeChanged()
        {
            if (RangeChanged != null)
            {
                RangeChanged(this, EventArgs.Empty);
            }
        }


        public int Maximum { get; private set; }
        public int Minimum { get; private set; }
    }
}
