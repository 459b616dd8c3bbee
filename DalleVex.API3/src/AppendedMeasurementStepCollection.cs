using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace DalleVex.API3
{
/// <summary>Interface to appended measurement sequence step collection</summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class AppendedMeasurementStepCollection : IEnumerable
{
	/// <summary>
	/// Wrapped collection; Count, indexer and Add forward directly.
	/// </summary>
	internal API.IAppendedMeasurementStepCollection Instance { get; private set; }

	internal AppendedMeasurementStepCollection(API.IAppendedMeasurementStepCollection instance)
	{
		Instance = instance;
	}

	public int Count
	{
		get { return Instance.Count; }
	}

	public AppendedMeasurementStep this[int index]
	{
		// A new step wrapper is built on each access, so the same index yields distinct objects.
		get { return new AppendedMeasurementStep(Instance[index]); }
	}

	public AppendedMeasurementStep Add()
	{
		return new AppendedMeasurementStep(Instance.Add());
	}

	/// <summary>
	/// Enumerates through the indexer, so items come back as AppendedMeasurementStep wrappers.
	/// </summary>
	public IEnumerator GetEnumerator()
	{
		for (int i = 0; i < Count; i++)
			yield return this[i];
	}
}
}
