/*
 * Gives COM clients read and write access to per-output-channel generator levels through a held
 * IGeneratorChannelLevels. The channel index is the only value converted, cast by number to its
 * DalleVex.API enum.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// COM-visible wrapper over IGeneratorChannelLevels; the double and string overloads of
	/// SetValue both forward unchanged, with no parsing here.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GeneratorChannelLevels {
		internal IGeneratorChannelLevels Instance { get; }
		internal GeneratorChannelLevels(IGeneratorChannelLevels instance) => Instance = instance;

		public int Count => Instance.Count;
		/// <summary>
		/// The wrapper stores no copy of Unit; every read fetches it from the instance and every
		/// write goes straight to it.
		/// </summary>
		public string Unit { get => Instance.Unit; set => Instance.Unit = value; }
		public string[] UnitList => Instance.UnitList;
		public void SetValue(OutputChannelIndex ch, double level) => Instance.SetValue((DalleVex.API.OutputChannelIndex)ch, level);
		public void SetValue(OutputChannelIndex ch, string level) => Instance.SetValue((DalleVex.API.OutputChannelIndex)ch, level);
		public double GetValue(OutputChannelIndex ch, string unit) => Instance.GetValue((DalleVex.API.OutputChannelIndex)ch, unit);
		/// <summary>
		/// Overloads without a unit argument pass none, which leaves the unit of the result up to
		/// the instance.
		/// </summary>
		public double GetValue(OutputChannelIndex ch) => Instance.GetValue((DalleVex.API.OutputChannelIndex)ch);
		public string GetText(OutputChannelIndex ch, string unit) => Instance.GetText((DalleVex.API.OutputChannelIndex)ch, unit);
		public string GetText(OutputChannelIndex ch) => Instance.GetText((DalleVex.API.OutputChannelIndex)ch);
	}
}
