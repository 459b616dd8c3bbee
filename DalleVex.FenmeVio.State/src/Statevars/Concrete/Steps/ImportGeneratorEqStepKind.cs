using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Reads the generator's EQ from a file when the step runs: a relative EQ (levels in dB against
    /// the set level, inverted when asked), or an absolute EQ from a result's data of one input
    /// channel, read by the program.
    /// </summary>
    public class ImportGeneratorEqStepKind : SequenceStepKind
    {
        private static Action<string, string, int, GenEqSettingsKind> _importAbsoluteEq;

        public ImportGeneratorEqStepKind()
        {
            FilePath = Add(new StringKind("FilePath"));
            Invert = Add(new BoolKind("Invert"));
            EqType = Add(new EnumKind<EQType>("EqType", API.EQType.Relative));
            ResultNameForAbsoluteEq = Add(new StringKind("ResultName"));
            InputChannelForAbsoluteEq = Add(new IntKind("InputChannel", 0, 0, GeneratorKind.MaxChannels - 1));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ImportGeneratorEqCurve; }
        }

        /// <summary>The file the EQ is read from.</summary>
        public StringKind FilePath { get; }

        /// <summary>Whether a relative EQ is inverted.</summary>
        public BoolKind Invert { get; }

        /// <summary>Relative or absolute.</summary>
        public EnumKind<EQType> EqType { get; }

        /// <summary>The result of the file whose data is the absolute EQ.</summary>
        public StringKind ResultNameForAbsoluteEq { get; }

        /// <summary>The input channel of that result whose data is the absolute EQ.</summary>
        public IntKind InputChannelForAbsoluteEq { get; }

        /// <summary>Sets how the program reads an absolute EQ (file, result name, channel) into a generator's EQ.</summary>
        public static void SetImportAbsoluteEqFunc(Action<string, string, int, GenEqSettingsKind> importAbsoluteEq)
        {
            _importAbsoluteEq = importAbsoluteEq;
        }

        /// <summary>Reads the step's file into <paramref name="eqSettings"/> as the step says.</summary>
        public void Import(GenEqSettingsKind eqSettings, IReferencedValues unitRefs)
        {
            if (EqType.Value == API.EQType.Absolute)
            {
                if (_importAbsoluteEq == null)
                    throw new InvalidOperationException("The program has not set how absolute EQ files are read.");
                _importAbsoluteEq(FilePath.Value, ResultNameForAbsoluteEq.Value, InputChannelForAbsoluteEq.Value, eqSettings);
                return;
            }
            if (EqCurveFiles.ParseEqFile == null)
                throw new InvalidOperationException("The program has not set how EQ files are read.");
            Unit xUnit = eqSettings.XUnit.Value, yUnit = eqSettings.UnitFor(API.EQType.Relative);
            OmDataArray table = OmDataArray.SortAscending(EqCurveFiles.ParseEqFile(FilePath.Value, xUnit, unitRefs, Invert.Value))
                .ConvertArray(unitRefs, xUnit, xUnit, Unit.dB, yUnit);
            ChangeBatch.Commit(new ScalarChange(eqSettings.Table, table), new ScalarChange(eqSettings.YUnit, yUnit), new ScalarChange(eqSettings.EqType, API.EQType.Relative));
        }
    }
}
