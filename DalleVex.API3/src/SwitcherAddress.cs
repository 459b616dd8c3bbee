using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Switcher Address identifiers for switchers around the Input/Output Cable panel of the FenmeVio. Used with the switcher related segment and sweep modifiers.
	/// </summary>
	[ComVisible(true)]
	public enum SwitcherAddress
	{
		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 1'. 
        /// </summary>
		Switcher0,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 1'. 
        /// </summary>
		Switcher1,

		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 2'. 
        /// </summary>
		Switcher2,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 2'. 
        /// </summary>
		Switcher3,

		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 3'. 
        /// </summary>
		Switcher4,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 3'. 
        /// </summary>
		Switcher5,

		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 4'. 
        /// </summary>
		Switcher6,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 4'. 
        /// </summary>
		Switcher7,

		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 5'. 
        /// </summary>
		Switcher8,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 5'. 
        /// </summary>
		Switcher9,

		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 6'. 
        /// </summary>
		Switcher10,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 6'. 
        /// </summary>
		Switcher11,

		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 7'. 
        /// </summary>
		Switcher12,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 7'. 
        /// </summary>
		Switcher13,

		/// <summary>
        /// The switcher located at the front of the FenmeVio labeled 'Input 8'. 
        /// </summary>
		Switcher14,

		/// <summary>
        /// The switcher located at the back of the FenmeVio labeled 'Output 8'. 
        /// </summary>
		Switcher15,

	}
}
