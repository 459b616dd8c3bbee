using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.HwPrimitives.CoronaDown;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The analog sine generator that runs beside the measurements.</summary>
        public AnalogOutputMonitorKind AnalogOutputMonitor { get; } = new AnalogOutputMonitorKind();

        /// <summary>The PDM interface's monitor.</summary>
        public PdmMonitorKind PdmMonitor { get; } = new PdmMonitorKind();

        /// <summary>The 16-channel PDM interface's monitor.</summary>
        public Pdm16MonitorKind Pdm16Monitor { get; } = new Pdm16MonitorKind();

        /// <summary>The scope monitor: each input's waveform and meters.</summary>
        public ScopeMonitorKind ScopeMonitor { get; } = new ScopeMonitorKind();

        /// <summary>The FFT spectrum monitor: each input's spectrum.</summary>
        public FFTSpectrumMonitorKind FftSpectrumMonitor { get; } = new FFTSpectrumMonitorKind();

        /// <summary>The bench mode: its signal path and measurements.</summary>
        public BenchModeKind BenchMode { get; } = new BenchModeKind();

        /// <summary>The PSIO interface's monitor.</summary>
        public PsioMonitorKind PsioMonitor { get; } = new PsioMonitorKind();

        /// <summary>The message of the transducer interface's (ATA's) fault, or None.</summary>
        [RunningState]
        public EnumKind<ResourceString> AtaFaultMessage { get; } = new EnumKind<ResourceString>("AtaFaultMessage", ResourceString.None);

        /// <summary>The message of a fault of the Torus module's microphone inputs, or None.</summary>
        [RunningState]
        public EnumKind<ResourceString> TorusInputFaultMessage { get; } = new EnumKind<ResourceString>("TorusInputFaultMessage", ResourceString.None);

        /// <summary>The message of a fault of the Torus module's generator amplifiers, or None.</summary>
        [RunningState]
        public EnumKind<ResourceString> TorusGenFaultMessage { get; } = new EnumKind<ResourceString>("TorusGenFaultMessage", ResourceString.None);

        /// <summary>The message of a fault of the Veles module's generator outputs, or None.</summary>
        [RunningState]
        public EnumKind<ResourceString> VelesFaultMessage { get; } = new EnumKind<ResourceString>("VelesFaultMessage", ResourceString.None);

        /// <summary>The message of a fault of the Veles module's analyzer inputs, or None.</summary>
        [RunningState]
        public EnumKind<ResourceString> VelesInputFaultMessage { get; } = new EnumKind<ResourceString>("VelesInputFaultMessage", ResourceString.None);

        /// <summary>
        /// Shows the faults the instrument's modules report (none where a module is missing): a
        /// message per module, or None while it has no fault. One transaction.
        /// </summary>
        internal void SetFaultMessages(AtaStatusEventArgs ata, TorusGenGetFaultsStatusEventArgs torusGen, TorusMicGetFaultsStatusEventArgs torusMic,
            VelesGenGetFaultsStatusEventArgs velesGen, VelesAnlGetFaultsStatusEventArgs velesAnl)
        {
            ResourceString ataMessage = ata == null ? ResourceString.None
                : ata.OverHeated ? ResourceString.AtaFaultOverheated
                : ata.VoltageFault ? ResourceString.AtaFaultVoltage
                : ata.OverloadA || ata.OverloadB ? ResourceString.AtaFaultOverload
                : ResourceString.None;
            ChangeBatch.Commit(
                new ScalarChange(AtaFaultMessage, ataMessage),
                new ScalarChange(TorusGenFaultMessage, torusGen != null && torusGen.Any ? ResourceString.TorusGenFault : ResourceString.None),
                new ScalarChange(TorusInputFaultMessage, torusMic != null && torusMic.Any ? ResourceString.TorusInputFault : ResourceString.None),
                new ScalarChange(VelesFaultMessage, velesGen != null && velesGen.Any ? ResourceString.VelesOutputOverload : ResourceString.None),
                new ScalarChange(VelesInputFaultMessage, velesAnl != null && velesAnl.Any ? ResourceString.VelesInputProtect : ResourceString.None));
        }

        /// <summary>
        /// One reading of the PDM monitor (the idle work's): codes can be sent where the instrument
        /// has the PDM module, and the watched control code is observed while the monitor watches
        /// for it and the instrument's PDM receiver sees it (its value and count, bit order and edge).
        /// </summary>
        internal void ReadPdmMonitor()
        {
            PdmMonitorKind monitor = PdmMonitor;
            bool observed = monitor.MonitorControlCode.Value && OmManager.Instance.PdmControlCodeObserved((byte)monitor.ControlCodeValue.Value,
                monitor.ControlCodeCount.Value, monitor.ControlCodeMsbFirst.Value, (int)monitor.ControlCodeReceiveEdge.Value);
            ChangeBatch.Commit(new ScalarChange(monitor.OutputControlCodes.Active, OmManager.Instance.HardwareInfo.IsPdmPresent), new ScalarChange(monitor.ControlCodeObserved, observed));
        }

        /// <summary>
        /// One reading of the scope monitor (the idle work's, while the signal monitors are on): each
        /// active input of the signal path shown (the bench's in bench mode, whose monitor panel
        /// shows the scope) is acquired on its channels, and its results take the waveform and the
        /// readings of its level, THD+N ratio and frequency meters, in their base units, in one change.
        /// </summary>
        internal void ReadScopeMonitor()
        {
            SignalPathSetupContext setup = MonitoredSetup;
            if (setup == null)
                return;
            var changes = new List<StatebaseChange>();
            foreach (ScopeMonitorResultsCollectionKind results in ScopeMonitor.Results.Where(r => r.IsActive.Value))
            {
                OmDataChannelCollection acquired = setup.AcquireReading(channels: setup.InputSettings[results.InputIndex].NumTraces.Value);
                changes.Add(new ScalarChange(results.MonitorWaveformResultConfig.Data, setup.Waveform(acquired, null, 0)));
                changes.AddRange(new[] { results.LevelMeter, results.ThdNRatioMeter, results.FrequencyMeter }.Select(meter => BenchModeKind.MeterReadingChange(setup, acquired, meter)));
            }
            ChangeBatch.Commit(changes);
        }

        /// <summary>The latest spectra of each input (as many as its averages, since its averaging was reset), by input index.</summary>
        private readonly List<OmDataChannelCollection>[] _fftMonitorSpectra = Enumerable.Range(0, InputSettingsArrayKind.InputCount).Select(i => new List<OmDataChannelCollection>()).ToArray();

        /// <summary>The window each input's held spectra were taken through, by input index.</summary>
        private readonly WindowType[] _fftMonitorWindows = new WindowType[InputSettingsArrayKind.InputCount];

        /// <summary>
        /// One reading of the FFT monitor (the idle work's, while the signal monitors are on): each
        /// active input of the signal path shown is acquired, its spectrum taken by the monitor's
        /// FFT length and window, and the power average of its latest spectra (as many as its
        /// averages, since the averaging was reset or the FFT length or window changed) shown.
        /// </summary>
        internal void ReadFftMonitor()
        {
            SignalPathSetupContext setup = MonitoredSetup;
            if (setup == null)
                return;
            var changes = new List<StatebaseChange>();
            foreach (FftMonitorResultKind spectrum in FftSpectrumMonitor.SpectrumResults.Where(s => s.IsInputActive.Value))
            {
                List<OmDataChannelCollection> held = _fftMonitorSpectra[spectrum.InputIndex];
                WindowType window = spectrum.WindowType.Value;
                OmDataChannelCollection latest = setup.MonitorSpectrum(spectrum);
                if (spectrum.Data.Value == null || held.Count > 0 && (held[0][0].Length != latest[0].Length || _fftMonitorWindows[spectrum.InputIndex] != window))
                    held.Clear();
                _fftMonitorWindows[spectrum.InputIndex] = window;
                held.Add(latest);
                held.RemoveRange(0, Math.Max(0, held.Count - spectrum.Averages.Value));
                OmDataArray[] averaged = Enumerable.Range(0, latest.ChannelCount).Select(ch => new OmDataArray(latest[ch].XValues.ToArray(),
                    Enumerable.Range(0, latest[ch].Length).Select(k => Math.Sqrt(held.Average(h => h[ch].YValues[k] * h[ch].YValues[k]))).ToArray())).ToArray();
                changes.Add(new ScalarChange(spectrum.Data, new OmDataChannelCollectionList(new[] { new OmDataChannelCollection(latest, averaged, latest.XUnit, latest.YUnit) })));
            }
            ChangeBatch.Commit(changes);
        }

        /// <summary>
        /// One metadata reading of the digital input (the idle work's, while the signal monitors
        /// are on), which the status bits, audio info frame and HDMI monitors show: of the signal
        /// path shown (<see cref="SignalPathSetupContext.ReadDigitalMetadata"/>), timed from the first.
        /// </summary>
        internal void ReadDigitalMetadata()
        {
            SignalPathSetupContext setup = MonitoredSetup;
            if (setup != null)
                _digitalMetadata.Value = setup.ReadDigitalMetadata(_metadataClock.Elapsed.TotalSeconds);
        }

        private readonly System.Diagnostics.Stopwatch _metadataClock = System.Diagnostics.Stopwatch.StartNew();

        /// <summary>The signal path the monitors show: the bench's in bench mode, whose monitor panel shows them, else the active one.</summary>
        private SignalPathSetupContext MonitoredSetup
        {
            get { return OperatingMode.Value == TelviRixOperatingMode.BenchMode ? BenchMode.SignalPaths.ActiveSignalPath.Value?.SignalPathSetup : ActiveSetup; }
        }

        /// <summary>
        /// The monitors' inputs follow the active signal path: an input's results are active while
        /// it has a connector there.
        /// </summary>
        private void InitializeMonitorInputsMirror()
        {
            SignalPathSetupContext followed = null;
            EventHandler update = (s, e) =>
            {
                SignalPathSetupContext setup = ActiveSetup;
                if (setup == null)
                    return;
                var changes = new List<StatebaseChange>();
                for (int i = 0; i < InputSettingsArrayKind.InputCount; i++)
                {
                    bool active = setup.InputSettings[i].EffectiveInputConnector.Value != InputConnectorType.None;
                    changes.Add(new ScalarChange(ScopeMonitor.Results[i].IsActive, active));
                    changes.Add(new ScalarChange(FftSpectrumMonitor.SpectrumResults[i].IsInputActive, active));
                }
                ChangeBatch.Commit(changes);
            };
            EventHandler follow = (s, e) =>
            {
                if (followed != null)
                {
                    foreach (SignalPathInputConnectorSettingsKind input in followed.InputSettings)
                        input.EffectiveInputConnector.ValueChanged -= update;
                }
                followed = ActiveSetup;
                if (followed != null)
                {
                    foreach (SignalPathInputConnectorSettingsKind input in followed.InputSettings)
                        input.EffectiveInputConnector.ValueChanged += update;
                }
                update(s, e);
            };
            SignalPaths.ActiveSignalPath.ValueChanged += follow;
            SignalPaths.ListChanged += follow;
            follow(this, EventArgs.Empty);
        }
    }
}
