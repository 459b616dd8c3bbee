using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceSettings
	{
		internal readonly ISequenceSettings Instance;
		internal SequenceSettings(ISequenceSettings instance) { Instance = instance; }
		public String Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}
		public Boolean RequiresPassword
		{
			get { return Instance.RequiresPassword; }
			set { Instance.RequiresPassword = value; }
		}
		public SequencePassBehavior AllMeasurementsPassedBehavior
		{
			get { return Instance.AllMeasurementsPassedBehavior; }
			set { Instance.AllMeasurementsPassedBehavior = value; }
		}
		public SequenceFailBehavior AnyMeasurementFailedBehavior
		{
			get { return Instance.AnyMeasurementFailedBehavior; }
			set { Instance.AnyMeasurementFailedBehavior = value; }
		}
		public Int32 MaxRetries
		{
			get { return Instance.MaxRetries; }
			set { Instance.MaxRetries = value; }
		}
		public Boolean ClearOperatorResponseVariablesOnRetry
		{
			get { return Instance.ClearOperatorResponseVariablesOnRetry; }
			set { Instance.ClearOperatorResponseVariablesOnRetry = value; }
		}
		public SequenceStatisticsCollection Statistics
		{
			get { return new SequenceStatisticsCollection(Instance.Statistics); }
		}
		public SequenceVariablesCollection Variables
		{
			get { return new SequenceVariablesCollection(Instance.Variables); }
		}
		public Boolean WriteSequenceLogFile
		{
			get { return Instance.WriteSequenceLogFile; }
			set { Instance.WriteSequenceLogFile = value; }
		}
		public String SequenceLogFileName
		{
			get { return Instance.SequenceLogFileName; }
			set { Instance.SequenceLogFileName = value; }
		}
		public SequenceStartAuxControlSettings StartAuxControlSettings
		{
			get { return new SequenceStartAuxControlSettings(Instance.StartAuxControlSettings); }
		}
		public SequenceEndAuxControlSettings EndAuxControlSettings
		{
			get { return new SequenceEndAuxControlSettings(Instance.EndAuxControlSettings); }
		}
		public void MoveUp()
		{
			Instance.MoveUp();
		}
		public void MoveDown()
		{
			Instance.MoveDown();
		}
		public void Activate()
		{
			Instance.Activate();
		}
	}
}
