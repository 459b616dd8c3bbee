/*
 * Combines the waveform-generator and arbitrary-generator contracts, and adds what an arbitrary
 * source needs. That covers a choice among generator types, channel-one level and offset settings,
 * and loop and repeat controls. Read-only flags tell whether level and offset control is in
 * effect.
 */
namespace DalleVex.FenmeVio.UserModel.Generators
{
    using System.Collections.Generic;
    using API;
    using FenmeVio.State.Statebase.Statevars.Concrete;
    using FenmeVio.UserModelServices;
    using Core;
    using Om.Common;

    public interface IBaseArbGenerator : IBaseWaveformGenerator, IArbitraryGenerator
    {
        /// <summary>
        /// Creates a clone of the item and adds it to the collection
        /// </summary>
        new void CreateNewGeneratorItem();
        List<GeneratorTypeItem> GetTypeItemList();

        int ActiveGeneratorTypeIndex { get; set; }
        SignalPathSetupContext SetupContext { get; }
        string OpenFilesFilter { get; }

        IIncrementDoubleSetting AmplCh1 { get; }

        IDoubleSetting OffsetCh1 { get; }

        IBoolSetting LoopWfmSetting { get; }

        IIntSetting RepeatWfmCountSetting { get; }

        IBoolKind_ReadOnly LevelControlActive { get; }

        IBoolKind_ReadOnly OffsetControlActive { get; }
    }
}
