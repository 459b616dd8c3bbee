using System;
using System.Diagnostics;
using System.Threading;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The work of each kind of step when the sequence runs it.</summary>
    public partial class SequencerKind
    {
        /// <summary>
        /// Does what the step is for, through the state and instrument calls its panel or dialog uses (a step of a
        /// measurement, <paramref name="context"/>, acts on that measurement; null before and after the measurements).
        /// A step that sets control outputs shows its message and then waits its delay.
        /// </summary>
        private void DoStepWork(SequenceStepKind step, MeasurementContextKind context, MeasurementProgressEventHandler progress)
        {
            CoronaKind root = FindAncestor<CoronaKind>();
            switch (step)
            {
                case ImportResultDataStepKind import:
                    import.Import(progress);
                    break;
                case ImportLimitsDataStepKind limits:
                    limits.ImportLimits(progress);
                    break;
                case ExportResultDataStepKind export:
                    export.Export(progress);
                    break;
                case ShellStepKind shell:
                    shell.Execute();
                    break;
                case SetAuxControlOutputStepKind aux:
                    root.SetGpoFromAuxControl(aux.AuxControl);
                    ShowMessage(aux.Message.Value, progress);
                    break;
            }
            if (step is DelayStepKind delay)
                Wait(delay.Delay.Value / 1000, () => !_cancelRequested(), progress);
            ThrowIfCancelled();
        }

        private static void ShowMessage(string message, MeasurementProgressEventHandler progress)
        {
            if (!string.IsNullOrEmpty(message))
                progress?.Invoke(0, message);
        }

        /// <summary>Waits <paramref name="seconds"/>, or less where <paramref name="goOn"/> turns false, reporting the wait's progress.</summary>
        private static void Wait(double seconds, Func<bool> goOn, MeasurementProgressEventHandler progress)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < seconds && goOn())
            {
                progress?.Invoke(Math.Min(100, 100 * watch.Elapsed.TotalSeconds / seconds), ResourceService.GetString(ResourceString.WaitingForHardware));
                Thread.Sleep(Math.Min(100, (int)Math.Ceiling((seconds - watch.Elapsed.TotalSeconds) * 1000)));
            }
        }
    }
}
