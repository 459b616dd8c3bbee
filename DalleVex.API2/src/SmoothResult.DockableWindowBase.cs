/*
 * Passes docking state and Dock/Undock calls to the wrapped instance, cast to IDockableWindowBase.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public bool IsDocked => ((IDockableWindowBase)this.Instance).IsDocked;
		public void Dock() => ((IDockableWindowBase)this.Instance).Dock();
		public void Undock() => ((IDockableWindowBase)this.Instance).Undock();
	}
}
