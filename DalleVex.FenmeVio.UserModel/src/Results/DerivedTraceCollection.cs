/*
 * Base for indexed collections of derived-result traces backed by an IDataConfigCollection's
 * config array, with each operation run through InvokeServices.DoInvoke. Remove copies the array,
 * drops one entry after a range check and writes the shorter array back, while enumeration
 * snapshots every item through the subclass indexer into a list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
	abstract class DerivedTraceCollection<T> : MarshalByRefObject, IDerivedDataTraceCollection
	{
		private readonly IDataConfigCollection _collection;

		protected DerivedTraceCollection(IDataConfigCollection collection)
		{
			_collection = collection;
		}

		public int Count => InvokeServices.DoInvoke(() => _collection.GetConfigArray().Length);

		public abstract T this[int index] { get; }


		public void Remove(int index)
			=> InvokeServices.DoInvoke(() =>
			{
				var newConfigs = new List<IDataConfig>(_collection.GetConfigArray());
				UserModelUtils.CheckRange(index, newConfigs.Count);
				newConfigs.RemoveAt(index);
				_collection.SetConfigArray(newConfigs.ToArray());
			});

		public IEnumerator GetEnumerator()
			=> InvokeServices.DoInvoke(() =>
			{
				var list = new List<T>();
				// Count is evaluated again on every pass, and each evaluation reads the config
				// array afresh through DoInvoke.
				for (int index = 0; index < Count; index++)
				{
					list.Add(this[index]);
				}
				return new TelviRixListEnumerator<T>(list);
			});
	}
}
