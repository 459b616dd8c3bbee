using System;
using DalleVex.API;
using DalleVex.Core.Services;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Asks the operator for a text; the program shows the prompt and sets the answer.</summary>
    public class ShowInputPromptEventArgs : EventArgs
    {
        public ShowInputPromptEventArgs(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public string Title { get; }

        public string Message { get; }

        public TelviRixDialogResult DialogResult { get; set; }

        public string UserResponse { get; set; }
    }

    /// <summary>
    /// The note a measurement step puts on the data it measures: none, a text the operator is
    /// asked for (<see cref="PromptText"/> is the question), or a fixed text.
    /// </summary>
    public class DataNoteStepSettingsKind : ContainerKind
    {
        public DataNoteStepSettingsKind()
            : base("NoteSettings")
        {
            NoteType = Add(new EnumKind<DataNoteType>("NoteType", DataNoteType.None));
            PromptText = Add(new StringKind("PromptText"));
            CustomText = Add(new StringKind("CustomText"));
        }

        /// <summary>Asks the program to prompt the operator for the note.</summary>
        public static event Action<ShowInputPromptEventArgs> OnShowInputPrompt;

        public EnumKind<DataNoteType> NoteType { get; }

        public StringKind PromptText { get; }

        public StringKind CustomText { get; }

        /// <summary>
        /// The note for the data: the fixed text, the operator's answer to the prompt (null when
        /// the operator cancelled), or empty.
        /// </summary>
        public string GetNote(string title)
        {
            switch (NoteType.Value)
            {
                case DataNoteType.Custom:
                    return CustomText.Value;
                case DataNoteType.Prompt:
                    var args = new ShowInputPromptEventArgs(title, PromptText.Value);
                    OnShowInputPrompt?.Invoke(args);
                    return args.DialogResult == TelviRixDialogResult.OK ? args.UserResponse ?? string.Empty : null;
                default:
                    return string.Empty;
            }
        }
    }
}
