using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceMeasurement
	{
		internal readonly ISequenceMeasurement Instance;
		internal SequenceMeasurement(ISequenceMeasurement instance) { Instance = instance; }
		/// <summary>
		/// Wraps a measurement's sequence measurement, or gives null when there is none (the
		/// measurement was never added to a sequence).
		/// </summary>
		internal static SequenceMeasurement Wrap(ISequenceMeasurement instance) { return instance == null ? null : new SequenceMeasurement(instance); }
		public Boolean IsValid
		{
			get { return Instance.IsValid; }
		}
		public MeasurementType MeasurementType
		{
			get { return Instance.MeasurementType; }
		}
		public String Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}
		public Int32 Index
		{
			get { return Instance.Index; }
		}
		public Boolean Checked
		{
			get { return Instance.Checked; }
			set { Instance.Checked = value; }
		}
		public SequenceStepCollection SequenceSteps
		{
			get { return new SequenceStepCollection(Instance.SequenceSteps); }
		}
		public Boolean HasSequenceResults
		{
			get { return Instance.HasSequenceResults; }
		}
		public SequenceResultCollection SequenceResults
		{
			get { return new SequenceResultCollection(Instance.SequenceResults); }
		}
		public MeasurementFailureBehavior FailureBehavior
		{
			get { return Instance.FailureBehavior; }
			set { Instance.FailureBehavior = value; }
		}
		public AutoRetryMeasurementFailureBehavior AutoRetryFailureBehavior
		{
			get { return Instance.AutoRetryFailureBehavior; }
			set { Instance.AutoRetryFailureBehavior = value; }
		}
		public Int32 AutoRetryMaxAttempts
		{
			get { return Instance.AutoRetryMaxAttempts; }
			set { Instance.AutoRetryMaxAttempts = value; }
		}
		public SequenceResultGraphCollection ResultGraphs
		{
			get { return new SequenceResultGraphCollection(Instance.ResultGraphs); }
		}
		public void Run()
		{
			Instance.Run();
		}
		public void Show()
		{
			Instance.Show();
		}
	}
}
