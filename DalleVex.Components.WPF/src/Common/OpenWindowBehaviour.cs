/*
 * Declares an attached property that holds an Action<object> delegate. It also has an instance
 * method that builds a window of TypeOfWindow, sets the given view model as its DataContext and
 * shows it without blocking.
 */
using System;
using System.Windows;

namespace DalleVex.Components.WPF.Common
{
	public class OpenWindowBehaviour
	{
		// Using a DependencyProperty as the backing store for OpenWindow.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty OpenWindowProperty =
			DependencyProperty.RegisterAttached( "OpenWindow", typeof( Action<object> ),
				typeof( OpenWindowBehaviour ),
				new PropertyMetadata( null ) );

		public Type TypeOfWindow
		{ get; set; }

		public static void SetOpenWindow( DependencyObject obj, Action<object> val )
		{
			obj.SetValue( OpenWindowProperty, val );
		}

		public static Action<object> GetOpenWindow( DependencyObject obj )
		{
			return (Action<object>)obj.GetValue( OpenWindowProperty );
		}

		private void OpenWindow( object ViewModel )
		{
			// TypeOfWindow must be a Window type whose first constructor takes no arguments, since
			// it is invoked with an empty argument array.
			Window wnd = TypeOfWindow.GetConstructors()[0].Invoke( new object[0] ) as Window;
			wnd.DataContext = ViewModel;
			wnd.Show();
		}
	}
}
