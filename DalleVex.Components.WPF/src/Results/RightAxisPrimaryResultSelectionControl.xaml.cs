/*
 * Code-behind for a result list that takes keyboard focus once loaded and passes mouse
 * double-clicks on to ResultDoubleClicked listeners.
 */
namespace DalleVex.Components.WPF.Results
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    public partial class RightAxisPrimaryResultSelectionControl
    {
        public RightAxisPrimaryResultSelectionControl()
        {
            this.Loaded += this.OnLoad;
            this.InitializeComponent();
        }

        public event EventHandler ResultDoubleClicked;

        private void OnLoad(object sender, RoutedEventArgs e)
        {
            this.ResultsListView.Focus();
            // Focus sets logical focus, and Keyboard.Focus also sends keystrokes to the list at
            // once.
            Keyboard.Focus(this.ResultsListView);
        }

        private void ListView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // With no subscribers the double-click is ignored.
            if (this.ResultDoubleClicked != null)
            {
                this.ResultDoubleClicked(this, EventArgs.Empty);
            }
        }
    }
}
