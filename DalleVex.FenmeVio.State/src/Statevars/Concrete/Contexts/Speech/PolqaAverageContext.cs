using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of an averaged POLQA measurement: reference files scored one after another,
    /// the first of them played by the generator when the run starts.
    /// </summary>
    [MeasurementContext(MeasurementType.PolqaAverage)]
    public class PolqaAverageContext : PolqaContextBase
    {
        public PolqaAverageContext()
        {
            Generator.ArbWfmSettings.BitExactVisible.ValueChanged += (s, e) =>
                ChangeBatch.Commit(new ScalarChange(Settings.AverageSettings.BitExactVisible, Generator.ArbWfmSettings.BitExactVisible.Value));
        }

        /// <summary>Chooses the reference files the measurement scores; the generator plays the first.</summary>
        public void SelectWaveformHandles(BlobHandle[] handles)
        {
            using (ChangeBatch.Open())
            {
                ChangeBatch.Commit(new ScalarChange(Settings.AverageSettings.ReferenceWaveformHandles, handles ?? new BlobHandle[0]));
                if (handles != null && handles.Length > 0)
                    Generator.LoadWaveformFromBlobHandle(handles[0]);
            }
        }
    }
}
