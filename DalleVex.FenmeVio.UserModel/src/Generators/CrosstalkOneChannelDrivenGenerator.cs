/*
 * Sine generator for the one-channel-driven crosstalk measurement. It keeps the output-channel
 * setting it is given and hands the same object to its control parameters.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using Stv = DalleVex.FenmeVio.State.Statebase.Statevars;


namespace DalleVex.FenmeVio.UserModel.Generators
{
    ///<summary></summary>
    public class CrosstalkOneChannelDrivenGenerator : ContinuousSineWithArbGenerator, ICrosstalkOneChannelDrivenGenerator
    {
        internal CrosstalkOneChannelDrivenGenerator(CrosstalkOneChannelDrivenContext context, IGeneratorOnOff parent, OutputChannelSetting sourceChannelSetting)
            : base(context.SetupContext, context.Generator, null, parent)
        {
            SourceChannelSetting = sourceChannelSetting;
            // The same instance is stored here and in ControlParams. A change made through the
            // measurement's OneToOneSourceChannel is therefore seen by both.
            ControlParams.SourceChannelSetting = sourceChannelSetting;
        }

        ///<summary></summary>
        public OutputChannelSetting SourceChannelSetting { get; }
    }
}
