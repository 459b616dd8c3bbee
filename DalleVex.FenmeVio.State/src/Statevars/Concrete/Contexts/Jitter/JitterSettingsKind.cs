using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The jitter generator of a jitter sweep: where the jitter is applied, its waveform and
    /// frequency, its peak level in seconds or in unit intervals (UI, counted against the
    /// reference or the sync terminal), and an EQ curve applied to it. The levels against the other
    /// terminal and after the EQ are readings that the instrument part sets.
    /// </summary>
    public class JitterSettingsKind : ContainerKind
    {
        public JitterSettingsKind(string name = "JitterSettings")
            : base(name)
        {
            JitterEnableSetting = Add(new BoolKind("JitterEnable", true));
            OutputPort = Add(new EnumKind<JitterApplication>("JitterOutput", JitterApplication.DigitalOutput));
            JitterSource = Add(new EnumKind<JitterSource>("JitterSource", API.JitterSource.Sine));
            JitterFrequency = Add(new DoubleKind("JitterFrequency", Unit.Hertz, 1000, null, 0));
            JitterLevelUnit = Add(new EnumKind<JitterGeneratorOutputSignal>("JitterLevelUnit", JitterGeneratorOutputSignal.Seconds));
            JitterLevelDisplayUnitSec = Add(new EnumKind<Unit>("JitterLevelDisplayUnitSec", Unit.JitterSeconds));
            JitterLevelSec = Add(new DoubleKind("JitterLevelSec", Unit.JitterSeconds, 1e-9, JitterLevelDisplayUnitSec, 0));
            JitterLevelDisplayUnitUI = Add(new EnumKind<Unit>("JitterLevelDisplayUnitUI", Unit.Ui));
            JitterLevelUI = Add(new DoubleKind("JitterLevelUI", Unit.Ui, 0.1, JitterLevelDisplayUnitUI, 0));
            JitterRefSyncUI = Add(new EnumKind<RefSyncUI>("JitterRefSyncUI", RefSyncUI.RefTerminal));
            EqHandle = Add(new CustomKind<BlobHandle>("EqHandle"));
            EqGraph = Add(new EqGraphKind("EqGraph"));
            JitterLevelUIAlternate = AddTransient(new DoubleKind("JitterLevelUIAlternate", Unit.Ui, 0, JitterLevelDisplayUnitUI));
            JitterPostEqLevelSec = AddTransient(new DoubleKind("JitterPostEqLevelSec", Unit.JitterSeconds, 0, JitterLevelDisplayUnitSec));
            JitterPostEqLevelUi = AddTransient(new DoubleKind("JitterPostEqLevelUi", Unit.Ui, 0, JitterLevelDisplayUnitUI));
            JitterEqLevelUIAlternate = AddTransient(new DoubleKind("JitterEqLevelUIAlternate", Unit.Ui, 0, JitterLevelDisplayUnitUI));
            EqTable = AddTransient(new CustomKind<OmDataArray>("EqTable"));
            EditEqEnabled = AddTransient(new BoolKind("EditEqEnabled"));
        }

        /// <summary>Whether the generator applies jitter at all.</summary>
        public BoolKind JitterEnableSetting { get; }

        /// <summary>Where the jitter is applied.</summary>
        public EnumKind<JitterApplication> OutputPort { get; }

        /// <summary>The waveform of the jitter.</summary>
        public EnumKind<JitterSource> JitterSource { get; }

        public DoubleKind JitterFrequency { get; }

        /// <summary>Whether the peak level is set in seconds or in unit intervals.</summary>
        public EnumKind<JitterGeneratorOutputSignal> JitterLevelUnit { get; }

        public EnumKind<Unit> JitterLevelDisplayUnitSec { get; }

        public DoubleKind JitterLevelSec { get; }

        public EnumKind<Unit> JitterLevelDisplayUnitUI { get; }

        /// <summary>The peak level in UI, counted against the terminal that <see cref="JitterRefSyncUI"/> names.</summary>
        public DoubleKind JitterLevelUI { get; }

        /// <summary>The terminal whose unit interval the UI level counts.</summary>
        public EnumKind<RefSyncUI> JitterRefSyncUI { get; }

        /// <summary>The peak level in UI of the other terminal (a reading).</summary>
        public DoubleKind JitterLevelUIAlternate { get; }

        /// <summary>The peak level after the EQ, in seconds (a reading).</summary>
        public DoubleKind JitterPostEqLevelSec { get; }

        /// <summary>The peak level after the EQ, in UI (a reading).</summary>
        public DoubleKind JitterPostEqLevelUi { get; }

        /// <summary>The peak level after the EQ, in UI of the other terminal (a reading).</summary>
        public DoubleKind JitterEqLevelUIAlternate { get; }

        /// <summary>The EQ curve of the jitter, or null for none.</summary>
        public CustomKind<BlobHandle> EqHandle { get; }

        /// <summary>The curve of <see cref="EqHandle"/> (Hz, ratio); null without one.</summary>
        public CustomKind<OmDataArray> EqTable { get; }

        /// <summary>Whether the EQ curve can be edited: one is chosen.</summary>
        public BoolKind EditEqEnabled { get; }

        /// <summary>The graph the EQ curve is edited on.</summary>
        public EqGraphKind EqGraph { get; }

        private IReferencedValues UnitRefs
        {
            get { return FindAncestor<MeasurementContextKind>()?.UnitReferences?.Value ?? ReferencedValues.Empty; }
        }

        /// <summary>
        /// The ports the jitter can be applied to: the analog output only while the path's output
        /// is analog, the digital output only while it is digital; the reference sync and the
        /// digital input always.
        /// </summary>
        public bool IncludeJitterApp(JitterApplication port)
        {
            OutputDomain output = FindAncestor<MeasurementContextKind>()?.SetupContext?.OutputDomain.Value ?? OutputDomain.None;
            switch (port)
            {
                case JitterApplication.Analog:
                    return output == OutputDomain.Analog;
                case JitterApplication.DigitalOutput:
                    return output == OutputDomain.Digital;
                case JitterApplication.RefSync:
                case JitterApplication.DigitalInput:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The jitter waveforms offered: the named ones.</summary>
        public bool IncludeJitterSource(JitterSource source)
        {
            return Enum.IsDefined(typeof(JitterSource), source);
        }

        /// <summary>Chooses the EQ curve (null for none) and reads its table, in one transaction.</summary>
        public void SelectEqTable(BlobHandle handle)
        {
            OmDataArray table = EqCurveFiles.Read(handle, UnitRefs);
            ChangeBatch.Commit(
                new ScalarChange(EqHandle, handle),
                new ScalarChange(EqTable, table),
                new ScalarChange(EditEqEnabled, handle != null));
        }

        /// <summary>Loads an EQ file into the project and chooses it.</summary>
        public void LoadEqFile(string fileName, bool replaceIfExists, bool invertData, bool renameIfInverted, bool fromApi)
        {
            SelectEqTable(EqCurveFiles.Load(fileName, replaceIfExists, invertData, renameIfInverted, UnitRefs));
        }
    }
}
