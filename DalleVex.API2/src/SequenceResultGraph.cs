using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceResultGraph
	{
		internal readonly ISequenceResultGraph Instance;
		internal SequenceResultGraph(ISequenceResultGraph instance) { Instance = instance; }
		public String Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}
		public Boolean IsValid
		{
			get { return Instance.IsValid; }
		}
		public MeasurementResultType ViewType
		{
			get { return Instance.ViewType; }
		}
		public Boolean Checked
		{
			get { return Instance.Checked; }
			set { Instance.Checked = value; }
		}
		public Boolean IsSource
		{
			get { return Instance.IsSource; }
		}
		public Boolean IsDerived
		{
			get { return Instance.IsDerived; }
		}
	}
}
