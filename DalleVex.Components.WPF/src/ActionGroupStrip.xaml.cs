/*
 * Wraps a sequence's settings as a labeled action option; the label and default flag are fixed
 * when it is built, while Run is assigned afterwards.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.Components.WPF;
using FenmeVio.UiModel;

namespace DalleVex.Components.WPF
{
    public class ActionOption
    {
        public readonly ISequenceSettings Sequence;

        public ActionOption(ISequenceSettings sequence, bool isDefault)
        {
            // The name is copied once, so Label does not follow later changes to it.
            Label = sequence.Name;
            IsDefault = isDefault;
            Sequence = sequence;
        }

        public string Label { get; }
        public bool IsDefault { get; }
        public ICommand Run { get; set; }
    }
}
