namespace DalleVex.FenmeVio.UserModel.Generators
{
    using DalleVex.API;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.Core;
    using DalleVex.Om.Common;
    using System;

    /// <summary>
    /// GeneratorChannelDoubleSetting is for the other settings avaialble to the generator like amplitude etc. which have an additional setting on them called Force Clip.
    /// </summary>
    internal class GeneratorChannelDoubleSetting : DoubleSetting
    {
        /// <summary>
        /// Null when the setting was built without an EQ type; then Text always falls through to
        /// the base.
        /// </summary>
        private readonly IEnumKind_ReadWrite<EQType> _eqType;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneratorChannelDoubleSetting"/> class.
        /// </summary>
        /// <param name="sv">The SV Access wrapper for the underlying Amplitude state var / span item.</param>
        /// <param name="clippingSV">The clipping SV to describe the clipping value.</param>
        /// <param name="forceClip">The force clip access wrapper to an underlying Bool setting.</param>
        /// <param name="eqType">The EqType state var</param>
        /// <param name="unitReferences">The reference states that are used to calculate dynamic range.</param>
        public GeneratorChannelDoubleSetting(IDoubleKind_ReadWrite sv, IDoubleKind_ReadWrite clippingSV, IBoolKind_ReadWrite forceClip, ICustomKind_ReadOnly<ReferencedValues> unitReferences, IEnumKind_ReadWrite<EQType> eqType = null)
            : base(sv, clippingSV, unitReferences)
        {
            ForceClip = forceClip;
            _eqType = eqType;
            if (_eqType != null)
            {
                // Text depends on the EQ type, so a type change must raise a text change even
                // though the value did not change.
                _eqType.ValueChanged += EqTypeOnValueChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (_eqType != null)
            {
                // Unsubscribed whether or not disposing is true, because the EQ type item holds a
                // reference to this setting.
                _eqType.ValueChanged -= EqTypeOnValueChanged;
            }

            base.Dispose(disposing);
        }

        private void EqTypeOnValueChanged(object sender, EventArgs eventArgs)
        {
            OnTextChanged(this, EventArgs.Empty);
        }

        public override string Text
        {
            get
            {
                // For a U-shaped EQ the displayed text is a fixed resource string, not the value;
                // the setter still writes to the base value.
                if (_eqType != null && _eqType.Value == EQType.Ushaped)
                {
                    return ResourceService.ToResourceString(ResourceString.GenEq_Offset_Ushaped_Text);
                }

                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
