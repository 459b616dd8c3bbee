/*
 * Binds a multitone generator to a panel of setting rows. Connect keeps the generator and builds a
 * choice row whose list, current value and setter are lambdas over it. It then subscribes to the
 * generator's signal-definition event so that row is refilled, and adds the level and offset rows.
 * Disconnect removes the subscription and drops both references before the base teardown.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the multitone generator: the multitone signal it plays (the list is read again
    /// when the signal definition changes), the level and the offset.
    /// </summary>
    internal class MultitoneGeneratorControl : SettingRowsGeneratorControl
    {
        private MultitoneGenerator _generator;
        private ComboBox _signal;

        public void Connect(MultitoneGenerator generator)
        {
            _generator = generator;
            // The lambdas capture the parameter, not the _generator field, so they still reach the
            // same generator after Disconnect clears the field.
            _signal = AddChoice(Resources.GeneratorSignalLabel, () => generator.MultitoneSignalNames,
                () => generator.MultitoneSignal, name => generator.MultitoneSignal = name);
            _generator.SignalDefinitionChanged += GeneratorSignalDefinitionChanged;
            AddLevelAndOffset(Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive,
                generator.OffsetCh1, generator.OffsetControlActive);
        }

        private void GeneratorSignalDefinitionChanged(object sender, EventArgs e)
        {
            Refill(_signal);
        }

        public override void Disconnect()
        {
            if (_generator != null)
            {
                _generator.SignalDefinitionChanged -= GeneratorSignalDefinitionChanged;
                _generator = null;
            }
            _signal = null;
            base.Disconnect();
        }
    }
}
