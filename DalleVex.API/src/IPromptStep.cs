using DalleVex.API.Attributes;
using System.Windows.Forms.Design;

namespace DalleVex.API
{
    /// <summary>
    /// Sequence element that opens a panel, pops freeform text and/or user selected input fields up on the 
    /// display, and waits for the user to respond. Please do not use a <see cref="IPromptStep"/> as a
    /// safety indicator because the sequence may be interrupted in more ways than the user accidentally
    /// executing the prompt step. This safety indicator is intended as a barrier to prevent unplanned 
    /// and unintended access to the location where the TelviRix is working.
    /// </summary>
    public interface IPromptStep : IPromptStepBase
    {
        /// <summary>
        /// Controls whether the user is even allowed to respond. If not set, you must incorporate a timeout. If both are
        /// specified, then the user may press "OK" before the timeout. The display will close when the timeout occurs. If 
        /// neither show Ok nor show Cancel are set, you must also have a timeout set.
        /// </summary>
        bool ShowOK { get; set; }

        /// <summary>
        /// Controls whether the dialog displays a Cancel button for the user to press.
        /// </summary>
        bool ShowCancel { get; set; }

        /// <summary>
        ///  Controls whether the generator controls are editable at this step.
        /// </summary>
        bool EditGeneratorSettingsEnabled { get; set; }

        /// <summary>
        /// Settings for setting the A reference level that is sent to the dialog.
        /// </summary>
        TelviRixInputSelection ReferenceInput { get; set; }

        /// <summary>
        ///  Controls whether the generator's level will be set at this step (Sequence Step) to the dBrA value.
        /// </summary>
        bool SetdBrA { get; set; }

        /// <summary>
        /// Gives the control over which <see cref="IAcousticInputReferences">acoustic reference input</see> is used to set the generator level when showing the Set Generator dialog through the Prompt Step.
        /// </summary>
        InputChannelIndex dBrAChannel { get; set; }
        /// <summary>
        ///  Controls whether the generator's level will be set at this step (Sequence Step) to the dBrB value.
        /// </summary>
        bool SetdBrB { get; set; }
        /// <summary>
        /// Gives the control over which <see cref="IAnalogInputReferences">analog reference input</see> is used to set the generator level when showing the Set Generator dialog through the Prompt Step.
        /// </summary>
        InputChannelIndex dBrBChannel { get; set; }
        /// <summary>
        ///  Controls whether the generator's level will be set at this step (Sequence Step) to the the dBSPL1 value.
        /// </summary>
        bool SetdBSpl1 { get; set; }
        /// <summary>
        /// Gives the control over which <see cref="IAcousticInputReferences">acoustic reference input</see> is used to set the generator level when showing the Set Generator dialog through the Prompt Step.
        /// </summary>
        InputChannelIndex dBSpl1Channel { get; set; }
        /// <summary>
        ///  Controls whether the generator's level will be set at this step (Sequence Step) to the the dBSPL2 value.
        /// </summary>
        bool SetdBSpl2 { get; set; }
        /// <summary>
        /// Gives the control over which <see cref="IAcousticInputReferences">acoustic reference input</see> is used to set the generator level when showing the Set Generator dialog through the Prompt Step.
        /// </summary>
        InputChannelIndex dBSpl2Channel { get; set; }
        /// <summary>
        ///  Controls whether the generator's level will be set at this step (Sequence Step) to the the dBrG value.
        /// </summary>
        bool SetdBrG { get; set; }
        /// <summary>
        /// Gives the control over which <see cref="IAnalogOutputReferences">analog output reference</see> is used to set the generator level when showing the Set Generator dialog through the Prompt Step.
        /// </summary>
        OutputChannelIndex dBrGChannel { get; set; }

        /// <summary>
        /// The list of input fields to be displayed in the prompt dialog along with the
        /// instructions.
        /// </summary>
        IPromptInputCollection Inputs { get; }
    }
}
