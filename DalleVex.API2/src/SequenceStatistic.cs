using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceStatistic
	{
		internal readonly ISequenceStatistic Instance;
		internal SequenceStatistic(ISequenceStatistic instance) { Instance = instance; }
		public SequenceStatisticType Id
		{
			get { return Instance.Id; }
		}
		public String Name
		{
			get { return Instance.Name; }
		}
		public Boolean Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		public String Value
		{
			get { return Instance.Value; }
		}
	}
}
