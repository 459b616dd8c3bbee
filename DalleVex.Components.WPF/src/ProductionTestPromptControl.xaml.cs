using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The production test start prompt: the project's banner and message, one button per
    /// sequence that can run (its Run command gets the option itself), and the unlock and exit
    /// commands while the project is idle. The hosting dialog is the DataContext.
    /// </summary>
    public partial class ProductionTestPromptControl : UserControl
    {
        public ProductionTestPromptControl()
        {
            InitializeComponent();
            DataContextChanged += (s, e) => ShowMessage();
        }

        /// <summary>
        /// The message is rich text (the DataContext's MessageRTF), which a binding cannot put
        /// into a RichTextBox, so it is loaded whenever the DataContext changes.
        /// </summary>
        private void ShowMessage()
        {
            messageBox.Document.Blocks.Clear();
            object context = DataContext;
            string rtf = context == null ? null : TypeDescriptor.GetProperties(context)["MessageRTF"]?.GetValue(context) as string;
            if (string.IsNullOrEmpty(rtf))
            {
                return;
            }
            var range = new TextRange(messageBox.Document.ContentStart, messageBox.Document.ContentEnd);
            using (var stream = new MemoryStream(Encoding.ASCII.GetBytes(rtf)))
            {
                range.Load(stream, DataFormats.Rtf);
            }
        }
    }
}
