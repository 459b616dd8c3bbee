/*
 * Code-behind for a list control that loads its markup on construction and adds a HeaderBackground
 * brush held in the WPF property system.
 */
namespace DalleVex.Components.WPF.Results
{
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class ResultListControl
    {        
           public static readonly System.Windows.DependencyProperty HeaderBackgroundProperty = System.Windows.DependencyProperty.Register(
            "HeaderBackground",
            typeof(Brush),
            typeof(ResultListControl),
            new System.Windows.PropertyMetadata(null));

        public ResultListControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keep this wrapper limited to GetValue/SetValue, since bindings and markup set the value
        /// directly and bypass it.
        /// </summary>
        public Brush HeaderBackground
        {
            get { return (Brush)this.GetValue(HeaderBackgroundProperty); }
            set { this.SetValue(HeaderBackgroundProperty, value); }
        }
    }
}
