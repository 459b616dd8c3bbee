/*
 * Code-behind for the signal path setup control, which sets a minimum width and holds a bindable
 * native window handle. When the control becomes hidden, or a caller invokes CloseFloatingWindows,
 * the code runs the DockContentCommand of each of six named expanders and then asks the data
 * context model to close its floating windows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenmeVio.UiModel;
using DalleVex.Components.WPF.Common;
using DalleVex.Core;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for SpsControl.xaml
    /// </summary>
    public partial class SpsControl : ISupportChildForms
    {
        public static readonly DependencyProperty MainFormHandleProperty =
            DependencyProperty.Register(nameof(MainFormHandle),
                                        typeof(IntPtr),
                                        typeof(SpsControl),
                                        new PropertyMetadata(IntPtr.Zero));

        public IntPtr MainFormHandle
        {
            get => (IntPtr) GetValue(MainFormHandleProperty);
            set => SetValue(MainFormHandleProperty, value);
        }

        /// <summary>
        /// A direct cast, so a DataContext of another type throws InvalidCastException, while a
        /// null DataContext yields null.
        /// </summary>
        private SignalPathSetupWpfMeasurementUiModel UiModel =>
            (SignalPathSetupWpfMeasurementUiModel) DataContext;

        public SpsControl()
        {
            // Set before InitializeComponent, so a MinWidth given on the XAML root would replace
            // this 385-unit minimum.
            SetValue(MinWidthProperty,385d);
            InitializeComponent();
            // Fires on every visibility change but acts only when the control turns hidden.
            IsVisibleChanged += (s, e) =>
                                {
                                    if (!IsVisible)
                                        CloseFloatingWindows();
                                };
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so layout and the visibility handler
        /// exist before the handle is stored.
        /// </summary>
        public SpsControl(IntPtr handle) : this()
        {
            MainFormHandle = handle;
        }

        public void CloseFloatingWindows()
        {
            VerifyConnectionsExpander.DockContentCommand.Execute(null);
            ReferencesExpander.DockContentCommand.Execute(null);
            SwitchersExpander.DockContentCommand.Execute(null);
            DcxExpander.DockContentCommand.Execute(null);
            ClocksExpander.DockContentCommand.Execute(null);
            TriggersExpander.DockContentCommand.Execute(null);
            // Null-conditional because DataContext may be unset; the expander commands above run
            // either way.
            UiModel?.CloseFloatingWindows();
        }
    }
}
