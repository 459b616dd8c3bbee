/*
 * Abstract base for SoneTrac graph results. It adds a high-pass factor and high- and low-pass
 * filter frequency settings, each bound to the result kind and to the setup's unit references and
 * registered as a report parameter.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
  internal abstract class SoneTracResult : AppendedGraphResult
  {
    internal SoneTracResult(ResultParameters resultParameters, SoneTracResultKind config) : base(resultParameters, config)
    {
      _hpFactorSetting = new DoubleSetting(config.HpFactor, resultParameters.Setup.UnitReferences);
      AddParameter(ReportLabel.SoneTracHPFilter, _hpFactorSetting);

      _hpFilterFreq = new DoubleSetting(config.HpFilterFreq, resultParameters.Setup.UnitReferences);
      AddParameter(ReportLabel.HpFilterFreq, _hpFilterFreq);

      _lpFilterFreq = new DoubleSetting(config.LpFilterFreq, resultParameters.Setup.UnitReferences);
      AddParameter(ReportLabel.LpFilterFreq, _lpFilterFreq);
    }

    private DoubleSetting _hpFactorSetting;

    public double HpFactor
    {
      get { return _hpFactorSetting.Value; }
      set { _hpFactorSetting.Value = value; }
    }

    private DoubleSetting _hpFilterFreq;

    /// <summary>
    /// HpFactor exposes only the value, while the two frequencies hand out the setting objects
    /// themselves as IDoubleSetting.
    /// </summary>
    public IDoubleSetting HpFilterFrequency
    {
      get { return _hpFilterFreq; }
    }

    private DoubleSetting _lpFilterFreq;

    public IDoubleSetting LpFilterFrequency
    {
      get { return _lpFilterFreq; }
    }

    /// <summary>
    /// Runs the base disposal first, then disposes and nulls the three settings.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      _hpFilterFreq?.Dispose();
      _hpFilterFreq = null;

      _lpFilterFreq?.Dispose();
      _lpFilterFreq = null;

      _hpFactorSetting?.Dispose();
      _hpFactorSetting = null;
    }
  }
}
