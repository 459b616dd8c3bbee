/*
 * Holds one channel-map menu entry: a label with a command, or a label with read-only child
 * entries, depending on the constructor; the other member stays null. Dispose releases a
 * BasicCommand and clears Command but does not dispose children.
 */
#region using

using System.Collections.Generic;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;

#endregion

namespace FenmeVio.UiModel
{
    /// <summary>
    ///     UI model for channel map submenu items.
    /// </summary>
    /// <seealso cref="FenmeVio.UiModel.Common.DisposableNotifiableBase" />
    public class OutputChannelUiModel : DisposableNotifiableBase
    {
        public OutputChannelUiModel(string label, BasicCommand command)
        {
            Label = label;
            Command = command;
        }

        public OutputChannelUiModel(string label, List<OutputChannelUiModel> children)
        {
            Label = label;
            // ReadOnlyCollection wraps the given list without copying, so later changes to that
            // list show through Children.
            Children = new System.Collections.ObjectModel.ReadOnlyCollection<OutputChannelUiModel>(children);
        }

        public IReadOnlyCollection<OutputChannelUiModel> Children { get; }

        public string Label { get; }

        public ICommand Command { get; private set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                (Command as BasicCommand)?.Dispose();
                Command = null;
            }
        }
    }
}
