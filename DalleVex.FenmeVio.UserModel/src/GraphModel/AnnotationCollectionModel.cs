/*
 * Keeps a list of AnnotationModel wrappers in step with an AnnotationCollectionKind, sharing one
 * unit-reference source among them. Add and Remove only change the underlying collection, and the
 * list follows when that collection raises ItemAdded or ItemRemoved, which this class re-raises
 * with the affected model as sender.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel.GraphModel
{
	public class AnnotationCollectionModel : IDisposable
	{
		private readonly List<AnnotationModel> _annotations;
		private ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
		private AnnotationCollectionKind _collection;

		/// <summary>
		/// Wraps the items already in the collection before subscribing, so only later changes come
		/// through the handlers.
		/// </summary>
		internal AnnotationCollectionModel(AnnotationCollectionKind collectionKind, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
		{
			_collection = collectionKind;
			_unitRefs = unitRefs;

			_annotations = new List<AnnotationModel>();

			foreach (var annotationKind in collectionKind)
			{
				var model = new AnnotationModel(annotationKind, _unitRefs);
				_annotations.Add(model);
			}

			_collection.ItemAdded += AnnotationAdded;
			_collection.ItemRemoved += AnnotationRemoved;
		}

		public event EventHandler ItemRemoved;

		public IEnumerable Items => _annotations;

		/// <summary>
		/// Handlers receive the model as sender before it is disposed and dropped from the list.
		/// </summary>
		private void AnnotationRemoved(AnnotationKind elem)
		{
			var model = _annotations.FirstOrDefault(a => a.Kind.Equals(elem));
			ItemRemoved?.Invoke(model, EventArgs.Empty);
			model.Dispose();

			_annotations.Remove(model);
		}

		public event EventHandler ItemAdded;
		private void AnnotationAdded(AnnotationKind elem)
		{
			var model = new AnnotationModel(elem, _unitRefs);
			_annotations.Add(model);
			ItemAdded?.Invoke(model, EventArgs.Empty);
		}

		/// <summary>
		/// After this, _collection is null, so Add and Remove would throw.
		/// </summary>
		public void Dispose()
		{
			foreach (var ann in _annotations)
				ann.Dispose();

			_unitRefs = null;
			_annotations.Clear();

			_collection.ItemAdded -= AnnotationAdded;
			_collection.ItemRemoved -= AnnotationRemoved;
			_collection = null;
		}

		/// <summary>
		/// The list updates later, through AnnotationRemoved.
		/// </summary>
		public void Remove(AnnotationModel annotation)
		{
			_collection.Remove(annotation.Kind);
		}

		public void Add(AnnotationKind annotationKind)
		{
			_collection.Add(annotationKind);
		}
	}
}
