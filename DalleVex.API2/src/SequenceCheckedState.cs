using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceCheckedState 
	{
		internal readonly ISequenceCheckedState Instance;
	
		internal SequenceCheckedState(ISequenceCheckedState instance)
		{
			Instance = instance;
		}
		
		public bool GetCheckedState(string signalPathName)
		{
			return Instance.GetCheckedState(signalPathName);
		}
		public void SetCheckedState(string signalPathName,
			bool checkedState)
		{
			Instance.SetCheckedState(signalPathName,
				checkedState);
		}
		
		public bool GetCheckedState(int signalPathIndex)
		{
			return Instance.GetCheckedState(signalPathIndex);
		}
		public void SetCheckedState(int signalPathIndex,
			bool checkedState)
		{
			Instance.SetCheckedState(signalPathIndex,
				checkedState);
		}
		public bool GetCheckedState(string signalPathName,
			string measurementName)
		{
			return Instance.GetCheckedState(signalPathName,
				measurementName);
		}
		public bool GetCheckedState(string signalPathName,
			string measurementName,
			string stepName)
		{
			return Instance.GetCheckedState(signalPathName,
				measurementName,
				stepName);
		}
		public void SetCheckedState(string signalPathName,
			string measurementName,
			bool checkedState)
		{
			Instance.SetCheckedState(signalPathName,
				measurementName,
				checkedState);
		}
		public void SetCheckedState(string signalPathName,
			string measurementName,
			string stepName,
			bool checkedState)
		{
			Instance.SetCheckedState(signalPathName,
				measurementName,
				stepName,
				checkedState);
		}
		public bool GetCheckedState(int signalPathIndex,
			int measurementIndex)
		{
			return Instance.GetCheckedState(signalPathIndex,
				measurementIndex);
		}
		public void SetCheckedState(int signalPathIndex,
			int measurementIndex,
			bool checkedState)
		{
			Instance.SetCheckedState(signalPathIndex,
				measurementIndex,
				checkedState);
		}
	}
}
