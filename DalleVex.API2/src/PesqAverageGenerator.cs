using System.CodeDom.Compiler;

namespace DalleVex.API
{
#pragma warning disable 0618
	
	/// <summary>
	/// <para>Provides access to the generator settings for this measurement type.</para>
	/// </summary>
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class PesqAverageGenerator
	{

		internal readonly IPesqAverageGenerator Instance;
		internal PesqAverageGenerator(IPesqAverageGenerator instance) { Instance = instance; }

		/// <summary>
		/// <para>Returns the current state of generator levels.</para>
		/// </summary>
		public GeneratorLevels Levels { get { return new GeneratorLevels(((IGenerator)Instance).Levels); } }


		/// <summary>
		/// <para>Enables or disables the specified generator channel.</para>
		/// </summary>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }

		/// <summary>
		/// <para>Enables or disables the specified generator channel.</para>
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }


		/// <summary>
		/// <para>Gets the current enable state for the specified generator channel.</para>
		/// </summary>
		public bool GetChannelEnabled(OutputChannelIndex ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }

		/// <summary>
		/// <para>Gets the current enable state for the specified generator channel.</para>
		/// </summary>
		public bool GetChannelEnabled(int ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }


	}
	
	#pragma warning restore 0618
	
}
