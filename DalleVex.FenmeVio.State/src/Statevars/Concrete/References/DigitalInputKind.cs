using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The references of the digital inputs: dBr and dBSPL in fractions of full scale.</summary>
    public class DigitalInputKind : InputRefsKind
    {
        public DigitalInputKind()
            : base("DigitalInput", Unit.FS, Unit.DBFS_Peak_A, Unit.DBFS_Peak_B, Unit.DBFS_RMS_A, Unit.DBFS_RMS_B)
        {
        }
    }
}
