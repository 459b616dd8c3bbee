/*
 * Wraps one input step of a sequence for COM clients. Step-specific members (input type, button
 * labels, user response) call API.IInputStep directly. Message members (text, RTF, image, Enabled)
 * go through a cast to API.IMessageStepBase. Sequence members (name, position, delete, copy, move)
 * go through a cast to API.ISequenceStep. The wrapped object must therefore implement all three
 * interfaces.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InputStep
	{
		#region Internal
		internal API.IInputStep Instance { get; private set; }
		internal InputStep(API.IInputStep instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		public InputStepType InputType { get { return (InputStepType)Instance.InputType; } set { Instance.InputType = (DalleVex.API.InputStepType)value; } }
		public string PassButtonLabel { get { return Instance.PassButtonLabel; } set { Instance.PassButtonLabel = value; } }
		public string FailButtonLabel { get { return Instance.FailButtonLabel; } set { Instance.FailButtonLabel = value; } }
		public string UserResponse { get { return Instance.UserResponse; } }
		public bool Enabled { get { return ((API.IMessageStepBase)Instance).Enabled; } set { ((API.IMessageStepBase)Instance).Enabled = value; } }
		public string Text { get { return ((API.IMessageStepBase)Instance).Text; } set { ((API.IMessageStepBase)Instance).Text = value; } }
		public string RTF { get { return ((API.IMessageStepBase)Instance).RTF; } set { ((API.IMessageStepBase)Instance).RTF = value; } }
		public string SelectedImage { get { return ((API.IMessageStepBase)Instance).SelectedImage; } set { ((API.IMessageStepBase)Instance).SelectedImage = value; } }
		#endregion
		#region Methods
		public void LoadImageFile(string fileName, bool replaceIfExists)
		{
			((API.IMessageStepBase)Instance).LoadImageFile(fileName, replaceIfExists);
		}
		#endregion
		#region Properties
		public string Name { get { return ((API.ISequenceStep)Instance).Name; } set { ((API.ISequenceStep)Instance).Name = value; } }
		/// <summary>
		/// StepType, like the enum casts above, maps values by number between the API and API3 enum
		/// types.
		/// </summary>
		public SequenceStepType StepType { get { return (SequenceStepType)((API.ISequenceStep)Instance).StepType; } }
		public bool CanDelete { get { return ((API.ISequenceStep)Instance).CanDelete; } }
		public int StepIndex { get { return ((API.ISequenceStep)Instance).StepIndex; } }
		#endregion
		#region Methods
		public void Delete()
		{
			((API.ISequenceStep)Instance).Delete();
		}
		/// <summary>
		/// Returns the underlying result as is, with no extra handling when the copy does not
		/// succeed.
		/// </summary>
		public bool CopyToClipboard()
		{
			return ((API.ISequenceStep)Instance).CopyToClipboard();
		}
		/// <summary>
		/// The target index is passed through unchanged; this wrapper checks no range and does not
		/// update anything itself.
		/// </summary>
		public void MoveTo(int index)
		{
			((API.ISequenceStep)Instance).MoveTo(index);
		}
		#endregion
	}
}
