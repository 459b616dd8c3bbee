using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// <para>ReadOnlySetting is used as an expandable text block in place of a sub-tree item</para>
    /// <para>ReadOnlySetting is used in <see cref="AdcSettings">DcSettings</see></para>
    /// </summary>
    public interface IReadOnlySetting : IBaseSetting
    {
        /// <summary>
        /// Gets the value of the read-only setting
        /// </summary>
        string Text { get; }
    }
}
