/*
 * Exposes automatic generator-level regulation to COM clients as a thin pass-through over one
 * internal instance, which the internal constructor stores and every member uses. Enum properties
 * are cast between the API3 enums and the internal enums in both directions, and setting-valued
 * properties are rewrapped on each read. The wrapper keeps no state beyond the wrapped instance.
 */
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

		/// <summary>
		/// Being internal, this constructor cannot be called by COM clients; they only get
		/// instances handed out by code with internal access.
		/// </summary>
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
			// Enum casts convert by numeric value only, so an API3 value whose number is 2 becomes
			// whichever internal member has the number 2; the two enums need matching values for
			// the mapping to hold.
			get { return (RegulationTargetChannel)this.Instance.TargetChannelType; }
			set { this.Instance.TargetChannelType = (DalleVex.API.RegulationTargetChannel)value; }
		}

		public DalleVex.API3.RegulationTargetValueType TargetValueType
		{
			get { return (RegulationTargetValueType)this.Instance.TargetValueType; }
			set { this.Instance.TargetValueType = (DalleVex.API.RegulationTargetValueType)value; }
		}

		public DalleVex.API3.RegulationTarget TargetType
		{
			get { return (RegulationTarget)this.Instance.TargetType; }
			set { this.Instance.TargetType = (DalleVex.API.RegulationTarget)value; }
		}

		public DalleVex.API3.DoubleSetting TargetValue
		{
			// StartValue, StopValue and TargetValue are each wrapped in a new DoubleSetting on
			// every read.
			get { return new DalleVex.API3.DoubleSetting(this.Instance.TargetValue); }
		}

		public DalleVex.API3.RegulationSource AdjustSource
		{
			get { return (RegulationSource)this.Instance.AdjustSource; }
			set { this.Instance.AdjustSource = (DalleVex.API.RegulationSource)value; }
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
			get { return (InputChannelIndex)this.Instance.TargetChannel; }
			set { this.Instance.TargetChannel = (DalleVex.API.InputChannelIndex)value; }
		}

		/// <summary>
		/// The step count is forwarded unchanged, with no range check here.
		/// </summary>
		public int InitialSteps
		{
			get { return this.Instance.InitialSteps; }
			set { this.Instance.InitialSteps = value; }
		}

		/// <summary>
		/// Uses the same numeric cast in both directions as the other enum properties.
		/// </summary>
		public DalleVex.API3.TelviRixInputSelection RegulationInput
		{
			get { return (TelviRixInputSelection)this.Instance.RegulationInput; }
			set { this.Instance.RegulationInput = (DalleVex.API.TelviRixInputSelection)value; }
		}
	}
}
