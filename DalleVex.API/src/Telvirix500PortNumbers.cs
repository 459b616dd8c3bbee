/*
 * Holds a main and an alternate port number as constants, hidden from IntelliSense listings by the
 * EditorBrowsable attribute.
 */
using System.ComponentModel;

namespace DalleVex.API
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Telvirix500PortNumbers
    {
        public const int TelviRix500ApiPortNumber = 2264;
        public const int TelviRix500ApiPortNumberAlternate = 2265;
    }
}
