using System.CodeDom.Compiler;
using System.Collections;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class Sequence : IEnumerable 
	{
		internal readonly ISequence Instance;
	
		internal Sequence(ISequence instance)
		{
			Instance = instance;
		}
		
		public SequenceReport Report
		{
			get { return new SequenceReport(Instance.Report); }
		}
		public SequenceCompletedStatus Status
		{
			get { return Instance.Status; }
		}
		public string StatusMessage
		{
			get { return Instance.StatusMessage; }
		}
		public bool Passed
		{
			get { return Instance.Passed; }
		}
		public int Count
		{
			get { return Instance.Count; }
		}
		public SignalPath this[int index]
		{
			get { return new SignalPath(Instance[index]); }
		}
		public SignalPath this[string index]
		{
			get { return new SignalPath(Instance[index]); }
		}
		public FailedSequenceResultCollection FailedResults
		{
			get { return new FailedSequenceResultCollection(Instance.FailedResults); }
		}
		public SequenceSignalPathResultCollection Results
		{
			get { return new SequenceSignalPathResultCollection(Instance.Results); }
		}
		
		public bool ShowPassFailMessage
		{
			get { return Instance.ShowPassFailMessage; }
			set { Instance.ShowPassFailMessage = value; }
		}
		public string PassMessage
		{
			get { return Instance.PassMessage; }
			set { Instance.PassMessage = value; }
		}
		public string FailMessage
		{
			get { return Instance.FailMessage; }
			set { Instance.FailMessage = value; }
		}
		public SequenceAuxControlInputSettings AuxControlInForDialogButtons
		{
			get { return new SequenceAuxControlInputSettings(Instance.AuxControlInForDialogButtons); }
		}
		public DoubleSetting DigitalInterfaceSyncDelay
		{
			get { return new DoubleSetting(Instance.DigitalInterfaceSyncDelay); }
		}
		public DoubleSetting SampleRateChangeDelay
		{
			get { return new DoubleSetting(Instance.SampleRateChangeDelay); }
		}
		public DoubleSetting OpenScoDelay
		{
			get { return new DoubleSetting(Instance.OpenScoDelay); }
		}
		public DoubleSetting CloseScoDelay
		{
			get { return new DoubleSetting(Instance.CloseScoDelay); }
		}
		public System.TimeSpan ExecutionTime
		{
			get { return Instance.ExecutionTime; }
		}
		public SequenceDataOutput DataOutput
		{
			get { return new SequenceDataOutput(Instance.DataOutput); }
		}
		public System.DateTime LastStartTime
		{
			get { return Instance.LastStartTime; }
		}
		public SequenceCollection Sequences
		{
			get { return new SequenceCollection(Instance.Sequences); }
		}
		public bool ProductionTest
		{
			get { return Instance.ProductionTest; }
			set { Instance.ProductionTest = value; }
		}
		public bool ShowApplicationWindow
		{
			get { return Instance.ShowApplicationWindow; }
			set { Instance.ShowApplicationWindow = value; }
		}
		public ProductionTestSettings ProductionTestSettings
		{
			get { return new ProductionTestSettings(Instance.ProductionTestSettings); }
		}
		public SequenceStepCollectionBase PreSequenceSteps
		{
			get { return new SequenceStepCollectionBase(Instance.PreSequenceSteps); }
		}
		public SequenceStepCollectionBase PostSequenceSteps
		{
			get { return new SequenceStepCollectionBase(Instance.PostSequenceSteps); }
		}
		
		public void Run()
		{
			Instance.Run();
		}
		public void Run(string deviceId)
		{
			Instance.Run(deviceId);
		}
		
		public void RunProductionTestSequence(string sequenceName,
			string password)
		{
			Instance.RunProductionTestSequence(sequenceName,
				password);
		}
		
		public void StartFromMeasurement(string signalPathName,
			string measurementName)
		{
			Instance.StartFromMeasurement(signalPathName,
				measurementName);
		}
		
		public SignalPath GetSignalPath(int index)
		{
			return new SignalPath(Instance.GetSignalPath(index));
		}
		public SignalPath GetSignalPath(string signalPathName)
		{
			return new SignalPath(Instance.GetSignalPath(signalPathName));
		}
		public SequenceMeasurement GetMeasurement(int signalPathIndex,
			int measurementIndex)
		{
			return new SequenceMeasurement(Instance.GetMeasurement(signalPathIndex, measurementIndex));
		}
		public SequenceMeasurement GetMeasurement(string signalPathName,
			string measurementName)
		{
			return new SequenceMeasurement(Instance.GetMeasurement(signalPathName, measurementName));
		}
		public void LoadPassImage(string fileName, bool replaceIfExists)
		{
			Instance.LoadPassImage(fileName, replaceIfExists);
		}
		public void ClearPassImage()
		{
			Instance.ClearPassImage();
		}
		public void LoadFailImage(string fileName, bool replaceIfExists)
		{
			Instance.LoadFailImage(fileName, replaceIfExists);
		}
		public void ClearFailImage()
		{
			Instance.ClearFailImage();
		}
		public SequenceCheckedState GetCheckedState()
		{
			return new SequenceCheckedState(Instance.GetCheckedState());
		}
		
		public void ApplyCheckedState(SequenceCheckedState checkedState)
		{
			Instance.ApplyCheckedState(checkedState.Instance);
		}
		
		public IEnumerator GetEnumerator()
			{for (int i = 0; i < Count; i++) yield return this[i];}
	}
}
