/*
 * Declares three empty attribute types, each hidden from editor completion lists, that carry no
 * data of their own.
 */
#pragma warning disable 1591

namespace DalleVex.API
{
    /// <summary>
    /// Having no members, this attribute only marks whatever it is applied to.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class FirstSoftwareEnum : System.Attribute { }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class LastSoftwareEnum : System.Attribute { }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class DiscontinuedSoftwareEnum : System.Attribute { }
}
