/*
 * Lets a ComboBox run a bound ICommand whenever its selection changes. Assigning the attached
 * Command subscribes one shared static handler, which looks up the command on the sender and
 * executes it with the newly selected item as its parameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DalleVex.Components.WPF.Common
{
	public class SelectionChangedBehavior // Allows bindable ComboBox selection change command
	{
		public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
			"Command",
			typeof( ICommand ),
			typeof( SelectionChangedBehavior ),
			new PropertyMetadata(PropertyChangedCallback ) );

		public static void PropertyChangedCallback( DependencyObject depObj, DependencyPropertyChangedEventArgs args )
		{
			// The property may only be attached to a ComboBox, because any other element makes
			// this cast throw.
			ComboBox comboBox = (ComboBox)depObj;
			if (comboBox != null)
			{
				// Removing before adding keeps a single subscription even when Command is
				// reassigned several times.
				comboBox.SelectionChanged -= new SelectionChangedEventHandler( SelectionChanged );
				comboBox.SelectionChanged += new SelectionChangedEventHandler( SelectionChanged );
			}
		}

		public static ICommand GetCommand( UIElement element )
		{
			return (ICommand)element.GetValue( CommandProperty );
		}

		public static void SetCommand( UIElement element, ICommand command )
		{
			element.SetValue( CommandProperty, command );
		}


		private static void SelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			var comboBox = (ComboBox)sender;
			// A selection cleared to null skips the command, so Execute never receives null.
			if (comboBox != null && comboBox.SelectedItem != null)
			{
				// The command is read at event time, so rebinding it needs no new subscription,
				// and a null command does nothing.
				var command = comboBox.GetValue( SelectionChangedBehavior.CommandProperty ) as ICommand;
				command?.Execute( comboBox.SelectedItem );
			}
		}
	}
}
