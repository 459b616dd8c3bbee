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
		public string Unit { get => Instance.Unit; set => Instance.Unit = value; }
		public string[] UnitList => Instance.UnitList;
		public void SetValue(OutputChannelIndex ch, double level) => Instance.SetValue(ch, level);
		public void SetValue(OutputChannelIndex ch, string level) => Instance.SetValue(ch, level);
		public double GetValue(OutputChannelIndex ch, string unit) => Instance.GetValue(ch, unit);
		public double GetValue(OutputChannelIndex ch) => Instance.GetValue(ch);
		public string GetText(OutputChannelIndex ch, string unit) => Instance.GetText(ch, unit);
		public string GetText(OutputChannelIndex ch) => Instance.GetText(ch);
	}
}
