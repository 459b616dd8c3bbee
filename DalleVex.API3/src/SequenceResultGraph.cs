/*
 * Exposes one result graph of a measurement to COM through a wrapped ISequenceResultGraph. Its
 * name and checked flag can be changed, while validity, the source and derived flags and the view
 * type can only be read.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceResultGraph"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceResultGraph
    {
        internal ISequenceResultGraph Instance { get; }

        internal SequenceResultGraph(ISequenceResultGraph instance)
        {
            this.Instance = instance;
        }

        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }
        public bool IsValid => Instance.IsValid;
        /// <summary>
        /// ViewType is converted by the ToEnum extension rather than by a cast. It runs the other
        /// way from the ToMeasurementResultType conversion that SequenceResultCollection uses.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();
        public bool Checked
        {
            get => Instance.Checked;
            set => Instance.Checked = value;
        }
        public bool IsSource => Instance.IsSource;
        public bool IsDerived => Instance.IsDerived;
    }
}
