using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// A Cursor that displays the deviation of two points on the graph
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DeltaCursor
    {
        /// <summary>
        /// The cursor values are read from the inner object on each access; nothing is cached in
        /// the wrapper.
        /// </summary>
        internal API.IDeltaCursor Instance { get; }

        internal DeltaCursor(API.IDeltaCursor instance)
        {
            // There is no null check, so a missing cursor fails only when a member is first used.
            Instance = instance;
        }

        /// <summary>Gets or sets if the cursor is visible on screen</summary>
        public bool Visible
        {
            get => Instance.Visible;
            set => Instance.Visible = value;
        }

        /// <summary>Gets the x-coordinate of the deviation</summary>
        public double XValue => Instance.XValue;

        /// <summary>Gets the string representation of the x-coordinate of the deviation</summary>
        public string XText => Instance.XText;

        /// <summary>Gets the y-coordinate of the deviation</summary>
        public double YValue => Instance.YValue;

        /// <summary>Gets the string representation of the y-coordinate of the deviation</summary>
        public string YText => Instance.YText;
    }
}
