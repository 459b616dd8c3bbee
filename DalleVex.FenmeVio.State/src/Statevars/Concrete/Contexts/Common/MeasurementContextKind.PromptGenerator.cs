using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// What a prompt step that lets the operator adjust the generator edits: this
        /// measurement's generator, or null for a measurement without one.
        /// </summary>
        public PromptGeneratorSettingsEditor GetPromptGeneratorSettingsEditorIfAvailable()
        {
            GeneratorKind generator = RunGenerator;
            return generator == null ? null : new PromptGeneratorSettingsEditor(this, generator);
        }
    }

    /// <summary>
    /// The generator of a measurement as a prompt step edits it: its settings (levels among them),
    /// and turning it on (it plays on the instrument while the prompt shows) or off.
    /// </summary>
    public class PromptGeneratorSettingsEditor
    {
        private readonly MeasurementContextKind _context;

        internal PromptGeneratorSettingsEditor(MeasurementContextKind context, GeneratorKind generator)
        {
            _context = context;
            GenRecord = generator;
        }

        /// <summary>The generator's settings.</summary>
        public GeneratorKind GenRecord { get; }

        /// <summary>Turns the generator on (it starts playing, not waiting) or off (it stops).</summary>
        public void SetGeneratorState(bool on, MeasurementProgressEventHandler progress)
        {
            if (GenRecord.On.Value != on)
                ChangeBatch.Commit(new ScalarChange(GenRecord.On, on));
            if (on)
                _context.StartGenerator(progress, false);
            else
                OmManager.Instance.StopGenerator();
        }
    }
}
