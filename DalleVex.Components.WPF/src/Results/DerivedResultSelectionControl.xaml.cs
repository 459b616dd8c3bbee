/*
 * Code-behind for a selection control that loads its markup when constructed and exposes a
 * HeaderBackground brush through a dependency property, letting styles and bindings supply it.
 */
namespace DalleVex.Components.WPF.Results
{
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class DerivedResultSelectionControl
    {        
           /// <summary>
           /// Registered with this control as owner and a null default.
           /// </summary>
           public static readonly System.Windows.DependencyProperty HeaderBackgroundProperty = System.Windows.DependencyProperty.Register(
            "HeaderBackground",
            typeof(Brush),
            typeof(DerivedResultSelectionControl),
            new System.Windows.PropertyMetadata(null));

        public DerivedResultSelectionControl()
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
