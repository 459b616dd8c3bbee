using System;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A step that shows the operator a message and waits for an answer (a prompt, an input
    /// prompt, a pass/fail evaluation). The program shows it; the step asks through its static
    /// event.
    /// </summary>
    public abstract class PromptStepKindBase : SequenceStepKind
    {
        protected PromptStepKindBase(string defaultMessage = "")
        {
            Message = Add(new StringKind("Message", defaultMessage));
            ImageHandle = Add(new CustomKind<BlobHandle>("ImageHandle"));
        }

        /// <summary>Makes rich text of a message (text, whether it is rich text already, new format); the program supplies it.</summary>
        public static Func<string, bool, bool, string> TextToRtf { get; set; }

        /// <summary>The message shown to the operator (rich text).</summary>
        public StringKind Message { get; }

        /// <summary>An image of the project shown with the message, or null.</summary>
        public CustomKind<BlobHandle> ImageHandle { get; }
    }
}
