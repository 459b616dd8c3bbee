/*
 * Holds a signal path's reference levels and frequency and keeps three views of them in step. Any
 * change to a double-valued reference recomputes a ReferencedValues snapshot. That snapshot is
 * committed in one batch to RefValues, to the attached setup's UnitReferences and, when this path
 * is active in the current statebase, to the root's UnitReferences. AttachTo binds a setup; until
 * then input lookups return null and only RefValues is updated. After attaching, changes to the
 * output domain and to each input's domain or connector recompute which reference groups are
 * active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The references of a signal path: per input and output domain the levels relative units are
    /// computed from, and the reference frequency. <see cref="RefValues"/> holds them as the
    /// <see cref="ReferencedValues"/> that values are converted with; the setup's UnitReferences
    /// (and the root's, while the path is the active one) follow it. Which domains are in use
    /// follows the setup's inputs and output.
    /// </summary>
    public class ReferencesKind : ContainerKind, ISignalPathSetupPart
    {
        /// <summary>
        /// Null until AttachTo runs. RefKindForInput and UpdateRefValues check for null, and
        /// UpdateActive is only reached through handlers that AttachTo subscribes after setting it.
        /// </summary>
        private SignalPathSetupContext _setup;

        public ReferencesKind()
            : base("References")
        {
            AnalogInput = Add(new AnalogInputKind());
            AnalogOutput = Add(new AnalogOutputKind());
            DigitalInput = Add(new DigitalInputKind());
            DigitalOutput = Add(new OutputKind("DigitalOutput", Unit.FS, 1));
            CurrentOutput = Add(new OutputKind("CurrentOutput", Unit.None, 0.1));
            Frequency = Add(new DoubleKind("Frequency", Unit.Hertz, 1000, Add(new EnumKind<Unit>("FrequencyDisplayUnit", Unit.Hertz)), 0));
            // Computed from the children added just above, so this line must stay after them.
            RefValues = AddTransient(new CustomKind<ReferencedValues>("RefValues", ComputeRefValues()));
            // Subscribes every double-valued scalar descendant present at this point. RefValues is
            // not a double, so it is not watched. Children added after this loop would not trigger
            // an update.
            foreach (ScalarKind reference in ScalarDescendants.Where(s => s.ValueType == typeof(double)))
                reference.ValueChanged += (s, e) => UpdateRefValues();
        }

        public AnalogInputKind AnalogInput { get; }

        public AnalogOutputKind AnalogOutput { get; }

        public DigitalInputKind DigitalInput { get; }

        public OutputKind DigitalOutput { get; }

        public OutputKind CurrentOutput { get; }

        /// <summary>The reference frequency.</summary>
        public DoubleKind Frequency { get; }

        /// <summary>The references as values are converted with (running state).</summary>
        public CustomKind<ReferencedValues> RefValues { get; }

        /// <summary>The references of the domain an input measures in (analog or digital), or null for the others.</summary>
        public InputRefsKind RefKindForInput(int inputIndex)
        {
            // Before AttachTo there is no setup to read an input's domain from.
            if (_setup == null)
                return null;
            // Acoustic domains share the references of their analog or digital counterpart. Any
            // other domain has no input references.
            switch (_setup.InputSettings[inputIndex].InputDomain.Value)
            {
                case InputDomain.Analog:
                case InputDomain.AnalogAcoustic:
                    return AnalogInput;
                case InputDomain.Digital:
                case InputDomain.DigitalAcoustic:
                    return DigitalInput;
                default:
                    return null;
            }
        }

        public void AttachTo(SignalPathSetupContext setup)
        {
            _setup = setup;
            // Handlers are attached to the inputs present now, so inputs added to the setup later
            // would not trigger UpdateActive.
            setup.OutputDomain.ValueChanged += (s, e) => UpdateActive();
            foreach (SignalPathInputConnectorSettingsKind input in setup.InputSettings)
            {
                input.InputDomain.ValueChanged += (s, e) => UpdateActive();
                input.InputConnector.ValueChanged += (s, e) => UpdateActive();
            }
            // Both run immediately so the active flags and the setup's UnitReferences reflect the
            // setup at once, rather than waiting for the first change.
            UpdateActive();
            UpdateRefValues();
        }

        private ReferencedValues ComputeRefValues()
        {
            var refs = new Dictionary<ReferenceID, Tuple<double, Unit>>();
            // Reads the kind's value and unit at call time, so each call snapshots the references
            // as they are then. Assigning by key means a repeated ID keeps its last value.
            void Set(ReferenceID id, DoubleKind kind) => refs[id] = Tuple.Create(kind.Value, kind.Unit);
            Set(ReferenceID.AnalInLevelMax, AnalogInput.dBm);
            Set(ReferenceID.AnalInResistance, AnalogInput.Watts);
            Set(ReferenceID.AnalInRefA, AnalogInput.dBr.A);
            Set(ReferenceID.AnalInRefB, AnalogInput.dBr.B);
            Set(ReferenceID.AnalInOffsetOfRefA, AnalogInput.dBr.AOffset);
            Set(ReferenceID.AnalInOffsetOfRefB, AnalogInput.dBr.BOffset);
            Set(ReferenceID.SpdifInRefA, AnalogInput.dBSpl.A);
            Set(ReferenceID.SpdifInRefB, AnalogInput.dBSpl.B);
            Set(ReferenceID.SpdifInOffsetOfRefA, AnalogInput.dBSpl.AOffset);
            Set(ReferenceID.SpdifInOffsetOfRefB, AnalogInput.dBSpl.BOffset);
            Set(ReferenceID.AnalOutLevelMax, AnalogOutput.dBm);
            Set(ReferenceID.AnalOutGainRatio, AnalogOutput.dBrG);
            Set(ReferenceID.AnalOutResistance, AnalogOutput.Watts);
            Set(ReferenceID.DigInRefOfRefA, DigitalInput.dBr.A);
            Set(ReferenceID.DigInRefOfRefB, DigitalInput.dBr.B);
            Set(ReferenceID.DigInOffsetOfRefA, DigitalInput.dBr.AOffset);
            Set(ReferenceID.DigInOffsetOfRefB, DigitalInput.dBr.BOffset);
            Set(ReferenceID.DigInSplOfRefA, DigitalInput.dBSpl.A);
            Set(ReferenceID.DigInSplOfRefB, DigitalInput.dBSpl.B);
            Set(ReferenceID.DigInSplOfOffsetA, DigitalInput.dBSpl.AOffset);
            Set(ReferenceID.DigInSplOfOffsetB, DigitalInput.dBSpl.BOffset);
            Set(ReferenceID.DigOutRatio, DigitalOutput.dBrG);
            Set(ReferenceID.Frequency, Frequency);
            return new ReferencedValues(refs);
        }

        /// <summary>Brings RefValues, the setup's UnitReferences and, for the active path, the root's in line with the references.</summary>
        private void UpdateRefValues()
        {
            ReferencedValues values = ComputeRefValues();
            // RefValues always changes. The other two targets are added only when they apply, and
            // committing them together keeps all three in step.
            var changes = new List<StatebaseChange> { new ScalarChange(RefValues, values) };
            // Skipped when no setup is attached or when its UnitReferences is not a scalar.
            if (_setup?.UnitReferences is ScalarKind setupRefs)
                changes.Add(new ScalarChange(setupRefs, values));
            CoronaKind root = FindAncestor<CoronaKind>();
            // The root is updated only when this kind sits under the statebase that OmManager
            // currently holds and the active path is this setup's. The explicit null check stops a
            // detached kind, whose _setup?.SignalPath is null, from matching a null active path.
            if (root != null && OmManager.Instance?.Statebase == root && OmManager.Instance.ActiveSignalPath != null
                && OmManager.Instance.ActiveSignalPath == _setup?.SignalPath)
                changes.Add(new ScalarChange(root.UnitReferences, values));
            ChangeBatch.Commit(changes);
        }

        private void UpdateActive()
        {
            // Inputs with connector None are left out, so their domain never activates references.
            // For example, an Analog input with a connector and a Digital input with None activate
            // the analog input references but not the digital ones.
            InputDomain[] inputDomains = _setup.InputSettings
                .Where(i => i.InputConnector.Value != InputConnectorType.None)
                .Select(i => i.InputDomain.Value)
                .ToArray();
            OutputDomain output = _setup.OutputDomain.Value;
            // All flags are set in one batch. An Acoustic output sets IsAcousticActive on the
            // analog output while leaving every AreRefsActive false.
            ChangeBatch.Commit(
                new ScalarChange(AnalogInput.RefsActive, inputDomains.Any(d => d == InputDomain.Analog || d == InputDomain.AnalogAcoustic)),
                new ScalarChange(DigitalInput.RefsActive, inputDomains.Any(d => d == InputDomain.Digital || d == InputDomain.DigitalAcoustic)),
                new ScalarChange(AnalogOutput.AreRefsActive, output == OutputDomain.Analog),
                new ScalarChange(AnalogOutput.IsAcousticActive, output == OutputDomain.Acoustic),
                new ScalarChange(DigitalOutput.AreRefsActive, output == OutputDomain.Digital),
                new ScalarChange(CurrentOutput.AreRefsActive, output == OutputDomain.Current));
        }
    }
}
