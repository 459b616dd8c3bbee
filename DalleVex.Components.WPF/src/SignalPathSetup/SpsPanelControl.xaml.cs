/*
 * Code-behind for a panel control that loads its XAML content and exposes a bindable native window
 * handle for parents to set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenmeVio.UiModel;
using DalleVex.Components.WPF.Common;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for SpsPanelControl.xaml
    /// </summary>
    public partial class SpsPanelControl : UserControl
    {
        /// <summary>
        /// Defaults to IntPtr.Zero, so reading MainFormHandle before any binding or assignment
        /// returns a zero handle.
        /// </summary>
        public static readonly DependencyProperty MainFormHandleProperty =
            DependencyProperty.Register(nameof(MainFormHandle),
                                        typeof(IntPtr),
                                        typeof(SpsPanelControl),
                                        new PropertyMetadata(IntPtr.Zero));

        public IntPtr MainFormHandle
        {
            get => (IntPtr)GetValue(MainFormHandleProperty);
            set => SetValue(MainFormHandleProperty, value);
        }

        public SpsPanelControl()
        {
            InitializeComponent();
        }

        public void CloseFloatingWindows()
        {
        }
    }
}
