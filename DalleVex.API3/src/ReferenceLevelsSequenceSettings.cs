/*
 * Lets COM clients read and set reference-level sequence settings by forwarding two read-write
 * properties and one read-only list to an internal IReferenceLevelsSequenceSettings.
 */
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.API.Internal;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ReferenceLevelsSequenceSettings
	{
		internal IReferenceLevelsSequenceSettings Instance { get; }

		internal ReferenceLevelsSequenceSettings(IReferenceLevelsSequenceSettings instance)
		{
			this.Instance = instance;
		}

		public bool AutoSetGeneratorLevel
		{
			get { return this.Instance.AutoSetGeneratorLevel; }
			set { this.Instance.AutoSetGeneratorLevel = value; }
		}

		public string[] SignalPaths
		{
			get { return this.Instance.SignalPaths; }
		}

		public string CopyReferencesFromSignalPath
		{
			get { return this.Instance.CopyReferencesFromSignalPath; }
			// The name is passed straight through with no check against SignalPaths.
			set { this.Instance.CopyReferencesFromSignalPath = value; }
		}
	}
}
