/*
 * Builds the channel-map menu and status text for generated signals from an
 * IOutputChannelAssignments object. The constructor subscribes to its two change events, fills
 * MenuItems with four preset commands and sets the first status text. Both event handlers only
 * recompute that text through the base RefreshAssignmentStateText, which calls
 * CreateAssignmentStateText below. Dispose removes both handlers and drops the reference.
 */
#region using

using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Generators;
using FenmeVio.UiModel.Commands;

#endregion

namespace FenmeVio.UiModel
{
    /// <summary>
    ///     This output channel map UI model created for the generated signal types
    ///     <see cref="OutputChannelAssignments"/> dialog is subclassed to define the added menu items and the visual UI for channel assignment.
    /// </summary>
    /// <seealso cref="FenmeVio.UiModel.OutputChannelMapUiModel" />
    /// <remarks>Wave and DTS variants to match</remarks>
    public class GeneratedOutputChannelMapUiModel : OutputChannelMapUiModel
    {
        private IOutputChannelAssignments _assignments;

        public GeneratedOutputChannelMapUiModel(
            IOutputChannelAssignments outputChannelAssignments, IAdvancedSettingsParameters advancedSettingsParams, bool isInAdvancedDialog)
            : base(advancedSettingsParams, isInAdvancedDialog)
        {
            // Null is rejected before the subscriptions below, which would otherwise fail with
            // NullReferenceException.
            _assignments = outputChannelAssignments ?? throw new ArgumentNullException(nameof(outputChannelAssignments));
            _assignments.AssignmentsChanged += OnAssignmentsChanged;
            _assignments.OutputChannelAssignmentsActiveChanged += OnOutputChannelAssignmentsActiveChanged;

            //channel assignments dialog is always active (would not exist unless needed)
            RebuildWaveformUiModels();
            RefreshAssignmentStateText();
        }

        private void OnOutputChannelAssignmentsActiveChanged(object sender, EventArgs e)
        {
            RefreshAssignmentStateText();
        }

        private void OnAssignmentsChanged(object sender, EventArgs e)
        {
            RefreshAssignmentStateText();
        }

        private void RebuildWaveformUiModels()
        {
            ClearMenuItems();
            // Each command only passes a preset to ResetChannelAssignments; the status text is
            // recomputed from ChannelMap when an assignments event arrives.
            MenuItems.Add(new OutputChannelUiModel(Properties.Resources.ChannelAssignment_A_B, new BasicCommand(() => _assignments.ResetChannelAssignments(OutputChannelAssignments.A_B))));
            MenuItems.Add(new OutputChannelUiModel(Properties.Resources.ChannelAssignment_B_A, new BasicCommand(() => _assignments.ResetChannelAssignments(OutputChannelAssignments.B_A))));
            MenuItems.Add(new OutputChannelUiModel(Properties.Resources.ChannelAssignment_All_A, new BasicCommand(() => _assignments.ResetChannelAssignments(OutputChannelAssignments.All_A))));
            MenuItems.Add(new OutputChannelUiModel(Properties.Resources.ChannelAssignment_All_B, new BasicCommand(() => _assignments.ResetChannelAssignments(OutputChannelAssignments.All_B))));

            if (!IsInAdvancedDialog)
            {
                // A null item sits between the presets and the custom entry; ClearMenuItems skips
                // it through item?.Dispose().
                MenuItems.Add(null);
                // Runs the base CustomMapCommand, which opens the channel assignment dialog; this
                // entry is left out inside the advanced dialog.
                MenuItems.Add(new OutputChannelUiModel(Properties.Resources.ChannelAssignment_Custom + Properties.Resources.Ellipsis, new BasicCommand(() => CustomMapCommand.Execute(null))));
            }
        }

        protected override string CreateAssignmentStateText()
        {
            // Splits ChannelMap by position into the values at even indices (0, 2, ...) and at odd
            // indices (1, 3, ...).
            var presetEven = _assignments.ChannelMap.Where((c, i) => i % 2 == 0).Select(ch => ch.Value).ToList();
            var presetOdd = _assignments.ChannelMap.Where((c, i) => i % 2 != 0).Select(ch => ch.Value).ToList();

            // ChannelMap needs at least two entries; with fewer, one list is empty and [0] throws
            // ArgumentOutOfRangeException.
            var firstEven = presetEven[0];
            var firstOdd = presetOdd[0];

            // A mixed value within either group fits no preset, so the text is MapCustom.
            if (presetEven.Any(v => v != firstEven) || presetOdd.Any(v => v != firstOdd))
            {
                return Properties.Resources.MapCustom;
            }

            // Both groups are uniform here: even A with odd B gives MapAB, even A with odd A gives
            // MapAllA.
            if (presetEven[0] == OutputChannelAssignment.A)
            {
                return presetOdd[0] == OutputChannelAssignment.B ? Properties.Resources.MapAB : Properties.Resources.MapAllA;
            }

            // Even side not A: odd A gives MapBA, any other odd value gives MapAllB.
            return presetOdd[0] == OutputChannelAssignment.A ? Properties.Resources.MapBA : Properties.Resources.MapAllB;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _assignments.OutputChannelAssignmentsActiveChanged -= OnOutputChannelAssignmentsActiveChanged;
                _assignments.AssignmentsChanged -= OnAssignmentsChanged;
                _assignments = null;
            }
        }
    }
}
