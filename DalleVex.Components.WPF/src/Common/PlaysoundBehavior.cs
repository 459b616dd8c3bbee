/*
 * Defines an attached LoadedSound property keyed by a Windows Forms MessageBoxIcon value. When the
 * property changes on a FrameworkElement, a Loaded handler is hooked that reads the new icon.
 */
using System.Windows;
using System.Windows.Forms;

namespace DalleVex.Components.WPF.Common
{
	public class PlaysoundBehavior
	{
		/// <summary>
		/// Defaults to MessageBoxIcon.None, so setting None on a fresh element leaves the value
		/// unchanged and does not raise the callback.
		/// </summary>
		public static readonly DependencyProperty LoadedSoundProperty =
		DependencyProperty.RegisterAttached( "LoadedSound", typeof( MessageBoxIcon ),
			typeof( PlaysoundBehavior ),
			new PropertyMetadata( MessageBoxIcon.None, new PropertyChangedCallback( OnLoadedSoundChanged ) ) );

		private static void OnLoadedSoundChanged( DependencyObject d,
			DependencyPropertyChangedEventArgs e )
		{
			var fe = d as FrameworkElement;
			// Only FrameworkElement exposes Loaded, so other targets are skipped.
			if (fe == null)
				return;

			if (e.NewValue is MessageBoxIcon)
			{
				fe.Loaded += ( o, args ) =>
				{
					// The lambda captures e, so it sees the value from this change, not a later
					// one.
					var icon = (MessageBoxIcon)e.NewValue;
				};
			}
		}

		public static MessageBoxIcon GetLoadedSound( UIElement element )
		{
			return (MessageBoxIcon)element.GetValue( LoadedSoundProperty );
		}

		public static void SetLoadedSound( UIElement element, MessageBoxIcon sound )
		{
			element.SetValue( LoadedSoundProperty, sound );
		}


	}
}
