/*
 * Code-behind for a user control that exposes one bindable dependency property, UiModel, so a
 * parent can pass in a SignalPathSetupReferencesUiModel.
 */
using System.Windows;
using System.Windows.Controls;
using FenmeVio.UiModel;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for ReferenceValuesControl.xaml
    /// </summary>
    public partial class ReferenceValuesControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so UiModel starts as null and a change runs no callback
        /// here.
        /// </summary>
        public static readonly DependencyProperty UiModelProperty =
            DependencyProperty.Register(nameof(UiModel),
                                        typeof(SignalPathSetupReferencesUiModel),
                                        typeof(ReferenceValuesControl));

        public SignalPathSetupReferencesUiModel UiModel
        {
            get => (SignalPathSetupReferencesUiModel) GetValue(UiModelProperty);
            set => SetValue(UiModelProperty, value);
        }

        public ReferenceValuesControl()
        {
            InitializeComponent();
        }
    }
}
