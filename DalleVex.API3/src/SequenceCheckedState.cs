/*
 * Exposes to COM callers the checked state of signal paths, measurements and steps held by a
 * wrapped ISequenceCheckedState, forwarding every call unchanged. Overloads address an item either
 * by names or by indexes. The number of arguments picks the level: a path alone, a path plus a
 * measurement, or a path, measurement and step.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="DalleVex.API.ISequenceCheckedState"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceCheckedState
    {
        /// <summary>
        /// The wrapped object. Every member reads or writes through it, so this class keeps no
        /// checked state of its own.
        /// </summary>
        internal ISequenceCheckedState Instance { get; }

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot build one. COM callers
        /// get instances from other wrappers instead.
        /// </summary>
        internal SequenceCheckedState(ISequenceCheckedState instance)
        {
            this.Instance = instance;
        }

        public bool GetCheckedState(string signalPathName) => Instance.GetCheckedState(signalPathName);
        public void SetCheckedState(string signalPathName, bool checkedState) => Instance.SetCheckedState(signalPathName, checkedState);
        public bool GetCheckedState(int signalPathIndex) => Instance.GetCheckedState(signalPathIndex);
        public void SetCheckedState(int signalPathIndex, bool checkedState) => Instance.SetCheckedState(signalPathIndex, checkedState);
        /// <summary>
        /// Step-level queries and updates take names only; no index overloads exist at the step
        /// level.
        /// </summary>
        public bool GetCheckedState(string signalPathName, string measurementName) => Instance.GetCheckedState(signalPathName, measurementName);
        public bool GetCheckedState(string signalPathName, string measurementName, string stepName) => Instance.GetCheckedState(signalPathName, measurementName, stepName);
        public void SetCheckedState(string signalPathName, string measurementName, bool checkedState) => Instance.SetCheckedState(signalPathName, measurementName, checkedState);
        public void SetCheckedState(string signalPathName, string measurementName, string stepName, bool checkedState) => Instance.SetCheckedState(signalPathName, measurementName, stepName, checkedState);
        public bool GetCheckedState(int signalPathIndex, int measurementIndex) => Instance.GetCheckedState(signalPathIndex, measurementIndex);
        public void SetCheckedState(int signalPathIndex, int measurementIndex, bool checkedState) => Instance.SetCheckedState(signalPathIndex, measurementIndex, checkedState);
    }
}
