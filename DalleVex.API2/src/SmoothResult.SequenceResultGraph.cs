/*
 * Passes sequence-result members to the instance, cast to ISequenceResultGraph. Name and Checked
 * are the only settable members here. Their setters write straight through to the inner object,
 * and no value is kept in this wrapper.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public string Name { get => ((ISequenceResultGraph)this.Instance).Name; set => ((ISequenceResultGraph)this.Instance).Name = value; }
		public bool IsValid => ((ISequenceResultGraph)this.Instance).IsValid;
		public MeasurementResultType ViewType => ((ISequenceResultGraph)this.Instance).ViewType;
		public bool Checked { get => ((ISequenceResultGraph)this.Instance).Checked; set => ((ISequenceResultGraph)this.Instance).Checked = value; }
		public bool IsSource => ((ISequenceResultGraph)this.Instance).IsSource;
		public bool IsDerived => ((ISequenceResultGraph)this.Instance).IsDerived;
	}
}
