/*
 * Groups the pilot, post-pilot silence, pre-sweep, sweep and additional post-sweep silence
 * durations with a read-only warning behind IDurations. It holds the settings without copying
 * them, so reads and writes reach the instances the generator owns.
 */
using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	internal class Durations : MarshalByRefObject, IDurations, IDisposable
	{
		private IReadOnlySetting _durationWarning;

		public Durations(IDoubleSetting pilot, IDoubleSetting postPilot, IDoubleSetting preSweep, IDoubleSetting sweep, IDoubleSetting additional, IReadOnlySetting warning)
		{
			Pilot = pilot;
			PostPilotSilence = postPilot;
			PreSweep = preSweep;
			Sweep = sweep;
			AdditionalPostSweepSilence = additional;
			_durationWarning = warning;
		}

		public IDoubleSetting Pilot { get; private set; }

		public IDoubleSetting PostPilotSilence { get; private set; }

		public IDoubleSetting PreSweep { get; private set; }

		public IDoubleSetting Sweep { get; private set; }

		public IDoubleSetting AdditionalPostSweepSilence { get; private set; }

		internal IReadOnlySetting DurationWarningSetting => _durationWarning;

		/// <summary>
		/// Reads the warning setting's current text on each access instead of storing a copy.
		/// </summary>
		public string DurationWarning => _durationWarning.Text;

		/// <summary>
		/// Only drops the references. The settings stay alive, and the generator that created them
		/// disposes them separately.
		/// </summary>
		public void Dispose()
		{
			Pilot = null;
			PostPilotSilence = null;
			PreSweep = null;
			Sweep = null;
			AdditionalPostSweepSilence = null;
			_durationWarning = null;
		}
	}
}
