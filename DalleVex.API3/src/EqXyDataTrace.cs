using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a data trace on an EQ XY Graph.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class EqXyDataTrace
	{
		// The implementation object
		internal IEqXyDataTrace Instance { get; private set; }

		// Constructor.  Only the API may create these.
		internal EqXyDataTrace(IEqXyDataTrace instance) { Instance = instance; }

		/// <summary>The type of data to which this trace is bound.</summary>
		/// <returns>An enumeration specifying the kind of data to which this trace is bound.</returns>
		/// <exception cref="TelviRixOperationException">If the set value is not and invalid value.</exception>
		/// <seealso cref="SourceDataSetType"/>
		/// <seealso cref="SourceDataSet"/>
		public MeterDataSetType DataSetType
		{
			// Every member is a thin pass-through, so validation and exceptions come from the
			// engine. This wrapper holds no state beyond the implementation object.
			get { return (MeterDataSetType)Instance.DataSetType; }
			set { Instance.DataSetType = (DalleVex.API.MeterDataSetType)value; }
		}

		/// <summary>The channel index to which this trace is bound.</summary>
		/// <returns>The channel index to which this trace is bound.</returns>
		/// <exception cref="TelviRixOperationException">If the value is not a valid derived result trace channel index.</exception>
		public InputChannelIndex Channel
		{
			// The setter forwards any InputChannelIndex value. Whether it is a valid derived
			// result channel is decided by the engine.
			get { return (InputChannelIndex)Instance.Channel; }
			set { Instance.Channel = (DalleVex.API.InputChannelIndex)value; }
		}

		/// <summary>Identifies the trace source data for which to get or set a channel index to which this trace is bound.
		/// The interpretation of this index depends upon the SourceDataSetType and DataSetType properties.</summary>
		/// <returns>The trace source data index to which this trace is bound.</returns>
		/// <seealso cref="SourceDataSetType"/>
		/// <seealso cref="DataSetType"/>
		public int SourceDataSet
		{
			// How this index is read depends on SourceDataSetType and DataSetType. Setting those
			// after this one may change what the stored index refers to.
			get { return Instance.SourceDataSet; }
			set { Instance.SourceDataSet = value; }
		}

		/// <summary>The kind of trace source data which this trace is bound.
		/// The interpretation of the SourceDataSet property depends upon the value of this property.</summary>
		/// <returns>An enumeration specifying the kind of source data to which this trace is bound.</returns>
		/// <seealso cref="SourceDataSet"/>
		public SourceDataType SourceDataSetType
		{
			// Changing this property changes how an existing SourceDataSet value is interpreted,
			// so set it before SourceDataSet.
			get { return (SourceDataType)Instance.SourceDataSetType; }
			set { Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value; }
		}

		/// <summary>Reads and writes the name of the derived data trace.</summary>
		/// <returns>A string containing the name of trace.</returns>
		/// <exception cref="TelviRixArgumentException">If a trace with that name exists.</exception>
		/// <seealso cref="Delete"/>
		public string Name
		{
			// The trace object is cast to IDerivedDataTrace for naming and deletion. The cast
			// throws InvalidCastException if the engine's trace does not also implement that
			// interface.
			get { return ((IDerivedDataTrace)Instance).Name; }
			// A duplicate name is rejected by the engine. The wrapper does not check for it.
			set { ((IDerivedDataTrace)Instance).Name = value; }
		}

		/// <summary>Removes this data trace from the data trace collection.</summary>
		public void Delete()
		{ 
			((IDerivedDataTrace)Instance).Delete();
		}

		/// <summary>
		/// Returns a list of available user eq names. This value is an array containing the eq names. If no eq
		/// names are found then the array will be empty.
		/// </summary>
		/// <returns>
		/// User eq names in an array of strings or empty if no eq names are found.
		/// </returns>
		public string[] EqNames { get { return ((IEqSettings)Instance).EqNames; } }

		/// <summary>
		/// Gets or sets the eq name. Specify the name of the user eq to apply to the measurement.
		/// </summary>
		/// <returns>
		/// The name of the user eq.
		/// </returns>
		/// <exception cref="TelviRixOperationException">The eq name does not exist on the TelviRix system.</exception>
		/// <seealso cref="LoadEqFromFile(string, bool, bool)"/>
		public string Eq
		{
			// The EQ members reuse the same trace object through IEqSettings. Each cast is done on
			// every call, so the trace must implement IEqSettings for these members to work.
			get { return ((IEqSettings)Instance).Eq; }
			set { ((IEqSettings)Instance).Eq = value; }
		}

		/// <summary>
		/// Defines settings for an Equalization (EQ) filter. Returns a list of frequency values based on the measurement.
		/// </summary>
		/// <returns>
		/// A list of frequency values in an array of doubles.
		/// </returns>
		public double[] FrequencyValues { get { return ((IEqSettings)Instance).FrequencyValues; } }

		/// <summary>
		/// Defines settings for an Equalization (EQ) filter. Returns a list of level values based on the measurement.
		/// </summary>
		/// <returns>
		/// A list of level values in an array of doubles.
		/// </returns>
		public double[] LevelValues { get { return ((IEqSettings)Instance).LevelValues; } }

		/// <summary>
		/// Loads an eq from the specified file. Specify to invert the eq values.
		/// </summary>
		/// <param name="fileName">
		/// The name and path of the eq to load.
		/// </param>
		/// <param name="invertData">
		/// True to invert the eq values; otherwise, false to import the values in the file as they are.
		/// </param>
		/// <param name="replaceIfExists">
		/// True to replace the input and if a channel with a duplicate name exists;
		/// false to throw an exception if the input and a channel with a duplicate name exists.
		/// </param>
		/// <exception cref="TelviRixArgumentException">The inverted eq name already exists.</exception>
		/// <seealso cref="LoadEqFromFile(string, bool, bool, bool)"/>
		/// <seealso cref="FrequencyValues"/>
		/// <seealso cref="LevelValues"/>
		public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
		{
			// Call into the engine
			((IEqSettings)Instance).LoadEqFromFile(fileName, invertData, replaceIfExists);
		}

		/// <summary>
		/// Loads an eq from the specified file. Specify to invert the eq values.
		/// </summary>
		/// <param name="fileName">
		/// The name and path of the eq to load.
		/// </param>
		/// <param name="invertData">
		/// True to invert the eq values; otherwise, false to import the values in the file as they are.
		/// </param>
		/// <param name="renameIfInverted">
		/// True to add an "Inverted" suffix to the eq name when inverting the eq values;
		/// false to maintain the original eq name and ignore the invertData.
		/// </param>
		/// <param name="replaceIfExists">
		/// True to replace the input and if a channel with a duplicate name exists;
		/// false to throw an exception if the input and a channel with a duplicate name exists.
		/// </param>
		/// <exception cref="TelviRixArgumentException">The inverted eq name already exists.</exception>
		/// <seealso cref="LoadEqFromFile(string, bool, bool)"/>
		/// <seealso cref="FrequencyValues"/>
		/// <seealso cref="LevelValues"/>
		public void LoadEqFromFile(string fileName, bool invertData, bool renameIfInverted, bool replaceIfExists)
		{
			// Call into the engine
			((IEqSettings)Instance).LoadEqFromFile(fileName, invertData, renameIfInverted, replaceIfExists);
		}
	}
}
