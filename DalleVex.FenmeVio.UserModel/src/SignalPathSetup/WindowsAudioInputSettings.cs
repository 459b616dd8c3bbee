/*
 * Sets up a Windows audio input connector by handing the context's WindowsAudioInput, a 16-channel
 * limit, a fixed identifier string and the unit references to the shared connector base class.
 */
using System.Diagnostics.Contracts;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.SbServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
	public class WindowsAudioInputSettings : WindowsAudioConnectorBaseSettings, IWindowsAudioInputSettings
	{
		/// <summary>
		/// Public so callers can read the cap; the constructor passes it to the base as the channel
		/// limit.
		/// </summary>
		public const int MaxNumChannels = 16;
		protected override string DefaultChannelName
		{
			get { return "Input"; }
		}

		#region Constructors

		public WindowsAudioInputSettings(SignalPathSetupContext context, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
			: base(context.WindowsAudioInput, MaxNumChannels, "WindowsAudioInput", unitReferences)
		{

		}
        #endregion

        #region Protected

		/// <summary>
		/// Adds nothing of its own; all cleanup happens in the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion
	}
}
