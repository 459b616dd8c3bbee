/*
 * Defines an inheritable attached ICommand property: a command set on one element flows down the
 * element tree, so descendants can read it through GetCommand without setting it themselves.
 */
using System.Windows;
using System.Windows.Input;

namespace DalleVex.Components.WPF.AttachedProperties {
	public static class CommandPropagation {
		public static readonly DependencyProperty CommandProperty =
		   DependencyProperty.RegisterAttached(
			 "Command",
			 typeof(ICommand),
			 typeof(CommandPropagation),
			 new FrameworkPropertyMetadata((ICommand)null, FrameworkPropertyMetadataOptions.Inherits)
			 );

		public static ICommand GetCommand(DependencyObject obj) {
			return (ICommand)obj.GetValue(CommandProperty);
		}

		public static void SetCommand(
		   DependencyObject obj,
		   ICommand value) {
			obj.SetValue(CommandProperty, value);
		}
	}
}
