namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;


	///<summary>Represents a message step in a measurement sequence.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MessageStepBase
	{		
		internal readonly IMessageStepBase Instance;

		internal MessageStepBase( IMessageStepBase instance )
		{
			Instance = instance;
		}

		///<summary>Boolean value that indicates whether or not the message step is enabled.</summary>
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}

		///<summary>Gets or sets a String value that contains the message text.</summary>
		public string Text
		{
			get { return Instance.Text; }
			set { Instance.Text = value; }
		}

		///<summary>The RTF markup version of the Text.</summary>
		public string RTF
		{
			get { return Instance.RTF; }
			set { Instance.RTF = value; }
		}

		///<summary>The hex encoded image.</summary>
		public string SelectedImage
		{
			get { return Instance.SelectedImage; }
			set { Instance.SelectedImage = value; }
		}

		///<summary>
		///Loads an image file into TelviRix storage.
		///</summary>
		///<param name="fileName">The file name of the image.</param>
		///<param name="replaceIfExists">Replace the image file if it already exists</param>
		public void LoadImageFile( string fileName, bool replaceIfExists )
		{
			Instance.LoadImageFile( fileName, replaceIfExists );
		}

		///<summary>Gets or sets the name for the step.</summary>
		public string Name
		{
			get { return ((ISequenceStep)Instance).Name; }
			set { ((ISequenceStep)Instance).Name = value; }
		}

		///<summary>Gets the SequenceStepType of the step.</summary>
		public SequenceStepType StepType
		{
			get { return ((ISequenceStep)Instance).StepType; }
		}

		///<summary>Gets the Boolean value indicating if step can be deleted.</summary>
		public bool CanDelete
		{
			get { return ((ISequenceStep)Instance).CanDelete; }
		}

		///<summary>Gets the Int32 value indicating the step index.</summary>
		public int StepIndex
		{
			get { return ((ISequenceStep)Instance).StepIndex; }
		}

		///<summary>Deletes the item.</summary>
		public void Delete()
		{
			((ISequenceStep)Instance).Delete();
		}

		///<summary>Copies the current step to clipboard.</summary>
		public bool CopyToClipboard()
		{
			return ((ISequenceStep)Instance).CopyToClipboard();
		}

		///<summary>Moves the item to a new index.</summary>
		public void MoveTo( int index )
		{
			((ISequenceStep)Instance).MoveTo( index );
		}
	}
}
