using System;
using System.Collections;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class ExportWavFileStepCollection : IEnumerable
	{
		internal readonly IExportWavFileStepCollection Instance;

		internal ExportWavFileStepCollection(IExportWavFileStepCollection instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets the number of file steps in this collection.
		/// </summary>
		public int Count
		{
			get { return Instance.Count; }
		}

		/// <summary>
		/// Gets a file step at the specified index.
		/// </summary>
		/// <param name="index">The index of the file step to access.</param>
		/// <returns>A file step at the specified index.</returns>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range 0 .. Count - 1.</exception>
		public ExportWavFileStep this[int index]
		{
			get { return new ExportWavFileStep(Instance[index]); }
		}

		/// <summary>
		/// Appends a new file step to the sequence and adds it to this collection.
		/// </summary>
		/// <returns>The new file step.</returns>
		public ExportWavFileStep Add()
		{
			return new ExportWavFileStep(Instance.Add());
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
