using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BatteryCurrentInputSettings
	{
		#region Fields
		internal readonly IBatteryCurrentInputSettings Instance;
		#endregion
		#region Constructors
		internal BatteryCurrentInputSettings(IBatteryCurrentInputSettings instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Methods
		public void ZeroAdjust()
		{
			this.Instance.ZeroAdjust();
		}
		#endregion
	}
}
