/*
 * Exposes a sweep's start, stop, step and point settings to COM clients by forwarding every member
 * to a wrapped API.IStartStopSweepParameters. Nothing is cached, so each read or write goes
 * straight to the wrapped object.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class StartStopSweepParameters
    {
        internal StartStopSweepParameters(API.IStartStopSweepParameters instance) => Instance = instance;
        internal API.IStartStopSweepParameters Instance { get; }
        /// <summary>
        /// A new DoubleSetting wrapper is created on every read, so two reads never return the same
        /// reference.
        /// </summary>
        public DoubleSetting Start => new DoubleSetting(Instance.Start);

        public DoubleSetting Stop => new DoubleSetting(Instance.Stop);

        public Int32 NumberOfPoints
        {
            get => Instance.NumberOfPoints;
            set => Instance.NumberOfPoints = value;
        }

        public SweepStepType StepType
        {
            get => (SweepStepType)Instance.StepType;
            // The cast maps by numeric value, so both SweepStepType enums must keep matching
            // member values.
            set => Instance.StepType = (DalleVex.API.SweepStepType)value;
        }

        public DoubleSetting StepSize => new DoubleSetting(Instance.StepSize);

        public double[] SweepPoints
        {
            get => Instance.SweepPoints;
            set => Instance.SweepPoints = value;
        }

        public void ExportSweepPoints(string fileName) => Instance.ExportSweepPoints(fileName);

        public void ImportSweepPoints(string fileName) => Instance.ImportSweepPoints(fileName);
    }
}
