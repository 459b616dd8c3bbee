/*
 * Defers filling a ComboBox's items until its drop-down opens. Setting the attached property hooks
 * DropDownOpened, and each opening copies the attached collection into ItemsSource.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.Common
{
	internal class ItemsSourceBindingOnOpenBehavior
	{
		public static readonly DependencyProperty SourceProperty = DependencyProperty.RegisterAttached( "Source", typeof( ObservableCollection<object> ),
			typeof( ItemsSourceBindingOnOpenBehavior ), new UIPropertyMetadata( null, new PropertyChangedCallback( OnSourceChanged ) ) );

		public static ObservableCollection<object> GetSource( DependencyObject obj )
		{
			return (ObservableCollection<object>)obj.GetValue( SourceProperty );
		}

		public static void SetSource( DependencyObject obj, ObservableCollection<object> value )
		{
			obj.SetValue( SourceProperty, value );
		}

		private static void OnSourceChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
		{
			SetSource( d );
		}

		private static void SetSource( DependencyObject d )
		{
			var cbo = d as ComboBox;
			// Targets that are not ComboBox instances are ignored, so the attached value is stored
			// but has no effect.
			if (cbo != null)
			{
				cbo.DropDownOpened += ( s, a ) =>
				{
					// Reads the attached value when the drop-down opens rather than capturing
					// e.NewValue, so later changes to Source are picked up.
					cbo.ItemsSource = GetSource( cbo );
				};
			}
		}
	}
}
