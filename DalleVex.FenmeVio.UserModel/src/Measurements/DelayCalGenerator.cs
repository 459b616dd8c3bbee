/*
 * Wraps a base generator for delay calibration, passing null as the third base argument. It
 * exposes the caller's boolean state as a ScopeFriendlyWaveformSetting, which it creates and later
 * disposes, and it reports itself as not bit-exact.
 */
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DelayCalGenerator : BaseGenerator //BaseGenerator
    {
        public DelayCalGenerator(SignalPathSetupContext setup, GeneratorKind gen, IBoolKind_ReadWrite scopeFriendlyWaveform) : base(setup, gen, null)
        {
            ScopeFriendlyWaveformSetting = new BoolSetting(scopeFriendlyWaveform);
        }


        public BoolSetting ScopeFriendlyWaveformSetting { get; private set; }


        protected override bool IsBitExact
        {
            get
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The setting is created in the constructor, so it is disposed and cleared here before
            // the base generator's own disposal runs.
            ScopeFriendlyWaveformSetting.Dispose();
            ScopeFriendlyWaveformSetting = null;

            base.Dispose(disposing);
        }
    }
}
