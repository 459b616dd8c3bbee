using System;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// A form as an owner window and as the window whose place the preferences keep
    /// (<see cref="WindowUtilities"/>); a form converts to it where one is asked for.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        public WindowWrapper(Form form)
        {
            Form = form ?? throw new ArgumentNullException(nameof(form));
        }

        public Form Form { get; }

        public IntPtr Handle => Form.Handle;

        public static implicit operator WindowWrapper(Form form)
        {
            return form == null ? null : new WindowWrapper(form);
        }
    }
}
