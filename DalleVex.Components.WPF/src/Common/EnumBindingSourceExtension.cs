/*
 * Supplies a XAML markup extension that returns every value of a given enum type, so list controls
 * can bind their items to an enum. The type is checked when set, and a nullable enum resolves to
 * its underlying enum.
 */
using System;
using System.Windows.Markup;

namespace DalleVex.Components.WPF.Common
{
	public class EnumBindingSourceExtension : MarkupExtension
	{
		private Type _enumType;

		public EnumBindingSourceExtension() { }

		public EnumBindingSourceExtension(Type enumType) => EnumType = enumType;

		/// <summary>
		/// An unknown name leaves EnumType null without throwing, so the failure surfaces later in
		/// ProvideValue.
		/// </summary>
		public EnumBindingSourceExtension(string typeName) => EnumType = Type.GetType( typeName, throwOnError: false );

		public Type EnumType
		{
			get => _enumType;
			set
			{
				if (value != _enumType)
				{
					if (null != value)
					{
						var type = Nullable.GetUnderlyingType( value ) ?? value;
						if (!type.IsEnum)
							throw new ArgumentException( "Type must be for an Enum." );
					}
					_enumType = value;
				}
			}
		}

		public override object ProvideValue( IServiceProvider serviceProvider )
		{
			if (null == _enumType)
				throw new InvalidOperationException( "The EnumType must be specified." );

			return Enum.GetValues( Nullable.GetUnderlyingType( _enumType ) ?? _enumType );
		}
	}
}
