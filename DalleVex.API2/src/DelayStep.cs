using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// A single 'Delay' step in a sequence of steps.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DelayStep
 	{
  		internal readonly IDelayStep Instance;
  		internal DelayStep( IDelayStep instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Returns or sets the delay of this step.
  		/// </summary>
  		public Double Delay 
  		{
    			get { return Instance.Delay; }
    			set { Instance.Delay = value; }
  		}
  		/// <summary>
  		/// Returns or sets whether this delay step is enabled, or if it is temporarily 'disabled'.
  		/// </summary>
  		public Boolean Enabled 
  		{
    			get { return Instance.Enabled; }
    			set { Instance.Enabled = value; }
  		}
  		/// <summary>
  		/// Returns or sets the name of this sequence step.
  		/// </summary>
  		public String Name 
  		{
    			get { return ((ISequenceStep)Instance).Name; }
    			set { ((ISequenceStep)Instance).Name = value; }
  		}
  		/// <summary>
  		/// Returns the type of this sequence step.
  		/// </summary>
  		public SequenceStepType StepType 
  		{
    			get { return ((ISequenceStep)Instance).StepType; }
  		}
  		/// <summary>
  		/// Returns whether this sequence step can be deleted.
  		/// </summary>
  		public Boolean CanDelete 
  		{
    			get { return ((ISequenceStep)Instance).CanDelete; }
  		}
  		/// <summary>
  		/// Returns the 0-based index position of this sequence step in the schedule.
  		/// </summary>
  		public Int32 StepIndex 
  		{
    			get { return ((ISequenceStep)Instance).StepIndex; }
  		}
  		/// <summary>
  		/// Removes this sequence step from the schedule (deletes it).
  		/// </summary>
  		public void Delete() 
  		{
    			((ISequenceStep)Instance).Delete();
  		}
  		/// <summary>
  		/// Creates a copy of this sequence step and places it on the clipboard.
  		/// </summary>
  		public Boolean CopyToClipboard() 
  		{
    			return ((ISequenceStep)Instance).CopyToClipboard();
  		}
  		/// <summary>
  		/// Moves this sequence step in the schedule.
  		/// </summary>
  		public void MoveTo(Int32 index) 
  		{
    			((ISequenceStep)Instance).MoveTo(index);
  		}
	}
}
