/*
 * Code-behind for a dialog that loads its markup when constructed and exposes a HeaderBackground
 * brush stored in a dependency property, so styles or bindings can set it.
 */
namespace DalleVex.Components.WPF.Results
{
    using System.Windows.Media;

    public partial class AddPrimaryResultsDialog
    {
           /// <summary>
           /// Defaults to null, so no header brush applies until one is set.
           /// </summary>
           public static readonly System.Windows.DependencyProperty HeaderBackgroundProperty = System.Windows.DependencyProperty.Register(
            "HeaderBackground",
            typeof(Brush),
            typeof(AddPrimaryResultsDialog),
            new System.Windows.PropertyMetadata(null));

        public AddPrimaryResultsDialog()
        {
            this.InitializeComponent();
        }

        public Brush HeaderBackground
        {
            get { return (Brush)this.GetValue(HeaderBackgroundProperty); }
            set { this.SetValue(HeaderBackgroundProperty, value); }
        }
    }
}
