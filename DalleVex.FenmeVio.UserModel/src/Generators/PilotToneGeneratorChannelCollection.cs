/*
 * Builds a pilot-tone channel collection with one GeneratorChannel per entry of the amplitude
 * array, channel n bound to amplArray[n]. The number of channels follows that array's length.
 * trackFirst, channelCount and the display unit go to the base collection.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class PilotToneGeneratorChannelCollection : GeneratorChannelCollectionBase, IGeneratorChannelLevels
    {
        internal PilotToneGeneratorChannelCollection(IBoolKind_ReadWrite trackFirst, IIntKind_ReadOnly channelCount, IBoolKind_ReadWrite forceClip, IArrayLookupKind<IDoubleKind_ReadWrite> amplArray, IEnumKind_ReadWrite<Unit> amplDisplayUnit, ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitRefs, IEnumKind_ReadWrite<EQType> eqType) : base(trackFirst, channelCount, amplDisplayUnit)
        {
            for (int n = 0; n < amplArray.Length; n++)
            {
                AddChannel(new GeneratorChannel(n, amplArray[n], null, null, null, forceClip, channelCount, unitRefs, eqType));
            }
        }
    }
}
