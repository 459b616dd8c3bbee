using System.CodeDom.Compiler;
using System;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Contains information about a clock source.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ClockSourceInfo
    {
        internal readonly IClockSourceInfo Instance;

        internal ClockSourceInfo(IClockSourceInfo instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Name of the clock source
        /// </summary>
        public string Name
        {
            get
            {
                return this.Instance.Name;
            }
        }

        /// <summary>
        /// Used internally
        /// </summary>
        public int Index
        {
            get
            {
                return this.Instance.Index;
            }
        }

        /// <summary>
        /// Gets the associated channel of the clock source, if any. If the clock source is not associated with a channel, returns -1.
        /// </summary>
        public int AssociatedChannel
        {
            get
            {
                return this.Instance.AssociatedChannel;
            }
        }

        /// <summary>
        /// Gets the associated group of the clock source, if any. If the clock source is not associated with a group, returns -1.
        /// </summary>
        public int AssociatedGroup
        {
            get
            {
                return this.Instance.AssociatedGroup;
            }
        }
    }
}
