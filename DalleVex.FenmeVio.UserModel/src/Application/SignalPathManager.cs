/*
 * Keeps a list of SignalPathProxy objects that mirrors a SignalPathCollectionKind state record in
 * the same order. The constructor subscribes to the record's insert, remove and move events and
 * builds one proxy per existing element. Each handler patches the proxy list at the reported index
 * and then raises the matching ItemInserted, ItemRemoved or ItemMoved event. AddSignalPath,
 * DeleteSignalPath and Move act on the record, not on the list, so the list follows through those
 * handlers. Dispose disposes every proxy and unsubscribes from the record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Application
{
	public class SignalPathManager : MarshalByRefObject, IDisposable
	{
		private bool disposed;

		public delegate void ItemInsertedHandler(int index);
		public event ItemInsertedHandler ItemInserted;
		public delegate void ItemRemovedHandler(int index);
		public event ItemRemovedHandler ItemRemoved;
		public delegate void ItemMovedHandler(ISignalPath signalPath, int index);
		public event ItemMovedHandler ItemMoved;

		/// <summary>
		/// Index i here matches index i in the record for as long as the three handlers keep the
		/// two in step.
		/// </summary>
		private List<SignalPathProxy> _signalPaths;
		private SignalPathCollectionKind _signalPathCollectionKind;

		internal SignalPathManager(SignalPathCollectionKind signalPathsKind)
		{
			_signalPathCollectionKind = signalPathsKind;
			_signalPathCollectionKind.ItemInserted += new ListKind<SignalPathKind>.InsertedEventHandler(signalPathsRecord_ItemInserted);
			_signalPathCollectionKind.ItemsRemoved += new ListKind<SignalPathKind>.RemovedEventHandler(signalPathsRecord_ItemsRemoved);
            _signalPathCollectionKind.ItemMoved += new ListKind<SignalPathKind>.MovedEventHandler(signalPathsRecord_ItemMoved);

			_signalPaths = new List<SignalPathProxy>();
			for (int i = 0; i < _signalPathCollectionKind.Length; ++i)
			{
				SignalPathKind signalPathRecord = _signalPathCollectionKind[i];
				_signalPaths.Add(new SignalPathProxy(this, signalPathRecord));
			}
		}

		public SignalPathProxy ActiveSignalPath
		{
			// Yields null when no proxy holds the active record, because FindSignalPath returns
			// null on no match.
			get { return DoInvoke(() => FindSignalPath(_signalPathCollectionKind.ActiveSignalPath.Value)); }
		}

		public int ActiveSignalPathIndex
		{
			// If the active record has no proxy, IndexOf(null) gives -1.
			get { return DoInvoke(() => _signalPaths.IndexOf(FindSignalPath(_signalPathCollectionKind.ActiveSignalPath.Value))); }
		}

		public void ActivateSignalPath(SignalPathProxy proxy)
		{
			using (new WaitingCursor())
			{
				// The cast throws InvalidCastException if the path's setup is not a
				// MeasurementContextKind.
				OmManager.Instance.ChangeActiveContext((MeasurementContextKind)proxy.SignalPathRecord.SignalPathSetup);
			}
		}

		public SignalPathProxy AddSignalPath(string name)
		{
			using (new WaitingCursor())
            {
                // The proxy is looked up by the new record, so this returns null unless the insert
                // handler has already added a proxy for it.
                return FindSignalPath(_signalPathCollectionKind.MkNew());
            }
		}

		/// <summary>
		/// Linear search comparing records with ==; returns the first match or null.
		/// </summary>
		private SignalPathProxy FindSignalPath(SignalPathKind sigPathRecord)
		{
			SignalPathProxy result = null;
			foreach (SignalPathProxy p in _signalPaths)
				if (p.SignalPathRecord == sigPathRecord)
				{
					result = p;
					break;
				}
			return result;
		}

		private void signalPathsRecord_ItemInserted(int index, SignalPathKind sigPathRecord)
		{
			var proxy = new SignalPathProxy(this, sigPathRecord);
			// The proxy goes in before subscribers are told, so a handler that reads the indexer
			// at this index gets the new item.
			_signalPaths.Insert(index, proxy);

			lock (this)
			{
				if (ItemInserted != null)
					ItemInserted(index);
			}
		}

		/// <summary>
		/// Indices are applied one by one in the order given, and each RemoveAt shifts later items
		/// down. For example, removing 1 then 3 from five items removes the items first at
		/// positions 1 and 4.
		/// </summary>
		private void signalPathsRecord_ItemsRemoved(IEnumerable<int> indeces)
		{
			lock (this)
			{
				foreach (int i in indeces)
				{
					var proxy = _signalPaths[i];
					_signalPaths.RemoveAt(i);
					if (ItemRemoved != null)
						ItemRemoved(i);
					// The proxy is disposed only after ItemRemoved has been raised.
					proxy.Dispose();
				}
			}
		}

		/// <summary>
		/// Index is the target position after the element is taken out; if no proxy holds the
		/// record, nothing moves and no event is raised.
		/// </summary>
		private void signalPathsRecord_ItemMoved(int index, SignalPathKind elem)
		{
			for (int j = 0; j < _signalPaths.Count; j++)
			{
				if (_signalPaths[j].SignalPathRecord == elem)
				{
					SignalPathProxy element = _signalPaths[j];

					_signalPaths.RemoveAt(j);
					_signalPaths.Insert(index, element);
					if (ItemMoved != null)
                        ItemMoved(element, index);
					break;
				}
			}
		}

		public void DeleteSignalPath(SignalPathProxy sigPath)
		{
			// The count comes from the proxy list; the record removal below reaches the list
			// through the ItemsRemoved handler.
			if (Count == 1)
				throw new APException(ResourceService.GetString(APError.SignalPathCannotBeRemoved_CannotRemoveLastSignalPath), APError.SignalPathCannotBeRemoved_CannotRemoveLastSignalPath);

			_signalPathCollectionKind.Remove(sigPath.SignalPathRecord);
		}

		#region ISignalPathCollection Members

		public SignalPathProxy[] SignalPaths
		{
			// Returns a copy, so later inserts or removals do not change an array already handed
			// out.
			get { return _signalPaths.ToArray(); }
		}

		public void Move(SignalPathProxy itemMove, SignalPathProxy itemBefore)
		{
			int itemMoveIndex = _signalPathCollectionKind.IndexOf(itemMove.SignalPathRecord);
			int itemBeforeIndex = _signalPathCollectionKind.IndexOf(itemBefore.SignalPathRecord);
			_signalPathCollectionKind.Move(itemMoveIndex, itemBeforeIndex);
		}

		public SignalPathProxy Add()
        {
			return DoInvoke(() => AddSignalPath(string.Empty));
        }

		public SignalPathProxy this[int index]
		{
			get {
				UserModelUtils.CheckRange(index, Count);
				return _signalPaths[index];
			}
		}

		public SignalPathProxy this[string index]
		{
			get
			{
				foreach (var sigPath in _signalPaths)
				{
					// Names are compared ignoring case and the first match wins; with no match an
					// APException is thrown.
					if (string.Compare(sigPath.Name, index, true) == 0)
						return sigPath;
				}
				throw new APException(ResourceService.GetString(APError.ItemNotFound_NoItemMatches), APError.ItemNotFound_NoItemMatches);
			}
		}

		public int Count
		{
			get { return _signalPaths.Count; }
		}

		public SignalPathCollectionKind SignalPathsRecord
		{
			get { return _signalPathCollectionKind; }
		}

        #endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>
		/// Works over a snapshot taken at construction, so changes made during enumeration are not
		/// seen.
		/// </summary>
		class Enumerator : TelviRixEnumerator
		{
			private int index = -1;
			private readonly ISignalPath[] collection;

            public Enumerator(SignalPathManager sigPathMgr) : base(sigPathMgr.Count) { collection = sigPathMgr.SignalPaths; }

            protected override void ResetInternal() { index = -1; }

			public override object Current
			{
				get
				{
					// Throws before the first MoveNext and after the last item.
					if ((index >= 0) && (index < collection.Length))
						return collection[index];
					throw new InvalidOperationException();
				}
			}

			protected override int Count { get { return collection.Length; } }

			protected override bool MoveNextInternal() { return ++index < collection.Length; }
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// When called from the finalizer, managed members are left alone and only the flag is set.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					if (_signalPaths != null)
					{
						foreach (var sigPath in _signalPaths)
						{
							sigPath.Dispose();
						}

						_signalPaths.Clear();
						_signalPaths = null;
					}

					if (_signalPathCollectionKind != null)
					{
						_signalPathCollectionKind.ItemInserted -= new ListKind<SignalPathKind>.InsertedEventHandler(signalPathsRecord_ItemInserted);
						_signalPathCollectionKind.ItemsRemoved -= new ListKind<SignalPathKind>.RemovedEventHandler(signalPathsRecord_ItemsRemoved);
						_signalPathCollectionKind.ItemMoved -= new ListKind<SignalPathKind>.MovedEventHandler(signalPathsRecord_ItemMoved);
						_signalPathCollectionKind = null;
					}
				}
			}
			disposed = true;
		}

		~SignalPathManager()
		{
			Dispose(false);
		}

		#endregion

		public ISequenceMeasurement FindMeasurement(MeasurementContextKind contextRecord)
		{
			// Paths are searched in list order and the first non-null result is returned, or null
			// if none has the context.
			foreach (SignalPathProxy sigPath in SignalPaths)
			{
				MeasurementContextItemProxy context = sigPath.FindMeasurement(contextRecord);
				if (context != null)
					return context;
			}

			return null;
		}
	}
}
