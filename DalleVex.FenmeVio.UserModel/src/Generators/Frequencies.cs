/*
 * Exposes start, stop and pilot frequency settings through IFrequencies as shared references.
 * Dispose only clears them and leaves disposing the settings to whoever created them.
 */
using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	internal class Frequencies : MarshalByRefObject, IFrequencies, IDisposable
	{
		public Frequencies(IDoubleSetting start, IDoubleSetting stop, IDoubleSetting pilot)
		{
			Start = start;
			Stop = stop;
			Pilot = pilot;
		}

		public IDoubleSetting Pilot { get; private set; }

		public IDoubleSetting Start { get; private set; }

		public IDoubleSetting Stop { get; private set; }

		public void Dispose()
		{
			Start = null;
			Stop = null;
			Pilot = null;
		}
	}
}
