using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>Interface that represents a setting.</summary>
	public interface ISetting : IBaseSetting
	{
		/// <summary>The string representation of the setting.</summary>
		string Text { get; set; }
	}
}
