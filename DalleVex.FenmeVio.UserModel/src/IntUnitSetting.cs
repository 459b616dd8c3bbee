/*
 * Shows an integer setting followed by a space and its unit string, and strips the unit back off
 * typed text.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using DalleVex.Core;
    using DalleVex.Om.Common;

    public class IntUnitSetting : IntSetting
    {
        private readonly Unit _unit;

        public IntUnitSetting(IIntKind_ReadWrite sv, Unit unit)
            : base(sv)
        {
            _unit = unit;
        }

        /// <summary>
        /// String that shows the current unit
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text + " " + UnitServices.GetUnitString(_unit);
            }
            set
            {
                // TrimEnd removes any trailing characters that occur in the unit string, rather
                // than the suffix as a whole. For example, "100 ms" becomes "100 ", which still
                // parses.
                base.Text = value.TrimEnd(UnitServices.GetUnitString(_unit).ToCharArray());
            }
        }
    }
}
