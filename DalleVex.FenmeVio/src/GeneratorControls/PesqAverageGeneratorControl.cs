using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the PESQ/POLQA generator in average mode, which plays the speech signals one
    /// after another and averages the scores: the description of the set and the level; the
    /// signals are played without offset.
    /// </summary>
    internal class PesqAverageGeneratorControl : PesqGeneratorControl
    {
        protected override void ConnectLevel(IPesqPolqaGenerator generator)
        {
            AddLevelAndOffset(Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive, null, null);
        }
    }
}
