using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Controls an Equalization (EQ) Settings.  Defines a filter that is applied to the measurement or generator output,
	/// the result of which is called an Equalized (EQ) Result.  This class choose the EQ settings to apply and the
	/// name to display on the result view.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class EqSettings 
	{
		// The implementation object
		internal IEqSettings Instance { get; private set; }

		// Constructor.  Only the API may create these.
		internal EqSettings(IEqSettings instance) { Instance = instance; }

		/// <summary>
		/// Returns a list of available user eq names. This value is an array containing the eq names. If no eq
		/// names are found then the array will be empty.
		/// </summary>
		/// <returns>
		/// User eq names in an array of strings or empty if no eq names are found.
		/// </returns>
		public string[] EqNames { get { return Instance.EqNames; } }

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
			// Both accessors pass straight through to the engine. A name that is not among EqNames
			// is rejected there, not in this wrapper.
			get { return Instance.Eq; }
			// No null or empty check is made here, so whatever the engine does with such a name is
			// what the COM client sees.
			set { Instance.Eq = value; }
		}

		/// <summary>
		/// Defines settings for an Equalization (EQ) filter. Returns a list of frequency values based on the measurement.
		/// </summary>
		/// <returns>
		/// A list of frequency values in an array of doubles.
		/// </returns>
		public double[] FrequencyValues { get { return Instance.FrequencyValues; } }

		/// <summary>
		/// Defines settings for an Equalization (EQ) filter. Returns a list of level values based on the measurement.
		/// </summary>
		/// <returns>
		/// A list of level values in an array of doubles.
		/// </returns>
		public double[] LevelValues { get { return Instance.LevelValues; } }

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
			Instance.LoadEqFromFile(fileName, invertData, replaceIfExists);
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
			Instance.LoadEqFromFile(fileName, invertData, renameIfInverted, replaceIfExists);
		}
	}
}
