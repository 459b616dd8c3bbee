/*
 * Wraps a DalleVex.API.ISetting so that .NET and COM callers can read and write its text form and
 * read its value list and state flags. Each member forwards to the wrapped object.
 */
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual setting
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Setting
    {
        internal DalleVex.API.ISetting Instance { get; }

        internal Setting(DalleVex.API.ISetting instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Setting
        /// </summary>
        public string Text
        {
            get
            {
                return Instance.Text;
            }
            set
            {
                Instance.Text = value;
            }
        }
        /// <summary>
        /// Values
        /// </summary>
        public string[] Values
        {
            get
            {
                // Values, Active and IsEnabled reach the wrapped object through an as-cast to
                // IBaseSetting. If the object does not implement that interface, the cast yields
                // null and the read throws NullReferenceException.
                return (Instance as IBaseSetting).Values;
            }
        }
        /// <summary>
        /// Active
        /// </summary>
        public bool Active
        {
            get
            {
                return (Instance as IBaseSetting).Active;
            }
        }
        /// <summary>
        /// IsEnabled
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return (Instance as IBaseSetting).IsEnabled;
            }
        }
    }
}
