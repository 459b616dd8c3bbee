using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceResultXyGraphLimit
	{
		internal readonly ISequenceResultXyGraphLimit Instance;
		internal SequenceResultXyGraphLimit(ISequenceResultXyGraphLimit instance) { Instance = instance; }
		public Boolean PassedLimitCheck
		{
			get { return Instance.PassedLimitCheck; }
		}
		public Int32 ChannelCount
		{
			get { return Instance.ChannelCount; }
		}
		public Double[] GetXValues(InputChannelIndex ch)
		{
			return Instance.GetXValues(ch);
		}
		public Double[] GetYValues(InputChannelIndex ch)
		{
			return Instance.GetYValues(ch);
		}
		public Double[] GetXValues(Int32 ch)
		{
			return Instance.GetXValues(ch);
		}
		public Double[] GetYValues(Int32 ch)
		{
			return Instance.GetYValues(ch);
		}
		public Boolean PassedLimitCheckOnChannel(InputChannelIndex ch)
		{
			return Instance.PassedLimitCheckOnChannel(ch);
		}
		public Boolean PassedLimitCheckOnChannel(Int32 ch)
		{
			return Instance.PassedLimitCheckOnChannel(ch);
		}
		public Boolean HasLimitOnChannel(InputChannelIndex ch)
		{
			return Instance.HasLimitOnChannel(ch);
		}
		public Boolean HasLimitOnChannel(Int32 ch)
		{
			return Instance.HasLimitOnChannel(ch);
		}
	}
}
