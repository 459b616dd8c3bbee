using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.API.Internal;

namespace DalleVex.API3
{
	/// <summary>
	/// COM wrapper for automatic generator-level regulation, forwarding all members to the wrapped
	/// instance.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ReferenceLevelsAutoGeneratorLevelSetter
	{
		internal IReferenceLevelsAutoGeneratorLevelSetter Instance { get; }

		internal ReferenceLevelsAutoGeneratorLevelSetter(IReferenceLevelsAutoGeneratorLevelSetter instance)
		{
			this.Instance = instance;
		}

		public bool SetGeneratorLevel()
		{
			// The bool result comes straight from the wrapped instance, and no exception
			// translation is done here.
			return this.Instance.SetGeneratorLevel();
		}

		public DalleVex.API3.RegulationTargetChannel TargetChannelType
		{
			get { return this.Instance.TargetChannelType; }
			set { this.Instance.TargetChannelType = value; }
		}

		public DalleVex.API3.RegulationTargetValueType TargetValueType
		{
			get { return this.Instance.TargetValueType; }
			set { this.Instance.TargetValueType = value; }
		}

		public DalleVex.API3.RegulationTarget TargetType
		{
			get { return this.Instance.TargetType; }
			set { this.Instance.TargetType = value; }
		}

		public DalleVex.API3.DoubleSetting TargetValue
		{
			// StartValue, StopValue and TargetValue are each wrapped in a new DoubleSetting on
			// every read.
			get { return new DalleVex.API3.DoubleSetting(this.Instance.TargetValue); }
		}

		public DalleVex.API3.RegulationSource AdjustSource
		{
			get { return this.Instance.AdjustSource; }
			set { this.Instance.AdjustSource = value; }
		}

		public DalleVex.API3.DoubleSetting StartValue
		{
			get { return new DalleVex.API3.DoubleSetting(this.Instance.StartValue); }
		}

		public DalleVex.API3.DoubleSetting StopValue
		{
			get { return new DalleVex.API3.DoubleSetting(this.Instance.StopValue); }
		}

		public DalleVex.API3.InputChannelIndex TargetChannel
		{
			get { return this.Instance.TargetChannel; }
			set { this.Instance.TargetChannel = value; }
		}

		public int InitialSteps
		{
			get { return this.Instance.InitialSteps; }
			set { this.Instance.InitialSteps = value; }
		}

		public DalleVex.API3.TelviRixInputSelection RegulationInput
		{
			get { return this.Instance.RegulationInput; }
			set { this.Instance.RegulationInput = value; }
		}
	}
}
