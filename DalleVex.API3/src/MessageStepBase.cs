/*
 * Exposes a message step to COM clients by wrapping an IMessageStepBase and passing each property
 * and method straight through. Besides the step members it shares with MeasurementStep (Name,
 * Enabled, StepType, Delete, MoveTo and the rest), it carries the message as plain Text and as
 * RTF, a selected image and a way to load an image file. No state is kept here, so every read goes
 * to the wrapped object.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class MessageStepBase
    {
        internal IMessageStepBase Instance { get; }
        internal MessageStepBase(IMessageStepBase instance)
        {
            Instance = instance;
        }

        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        public string Text
        {
            get
            {
                return Instance.Text;
            }
            set
            {
                Instance.Text = value;
            }
        }
        public string RTF
        {
            get
            {
                return Instance.RTF;
            }
            set
            {
                Instance.RTF = value;
            }
        }
        public string SelectedImage
        {
            get
            {
                return Instance.SelectedImage;
            }
            set
            {
                Instance.SelectedImage = value;
            }
        }

        /// <summary>
        /// fileName and replaceIfExists are forwarded as given; how an existing image is treated is
        /// decided by the wrapped step.
        /// </summary>
        public void LoadImageFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadImageFile(fileName, replaceIfExists);
        }
        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }
        /// <summary>
        /// StepType is cast by number from the API enum to this namespace's SequenceStepType, so
        /// both enums need matching values for the result to be meaningful.
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return (SequenceStepType)Instance.StepType;
            }
        }
        public bool CanDelete
        {
            get
            {
                return Instance.CanDelete;
            }
        }
        public int StepIndex
        {
            get
            {
                return Instance.StepIndex;
            }
        }
        public void Delete()
        {
            Instance.Delete();
        }
        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }
        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
}
