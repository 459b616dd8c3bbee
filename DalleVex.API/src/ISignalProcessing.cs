namespace DalleVex.API
{
    ///	<summary>
    ///	Base interface for the Signal Processing named interfaces of a TelviRixProject.
    ///	</summary>
    public interface ISignalProcessing
    {
        ///	<summary>
        ///	Returns a IImpedanceThieleSmall interface Signal Processing class, if included in the TelviRixProject type.
        ///	</summary>
        ISignalProcessingImpedanceThieleSmall ImpedanceThieleSmall { get; }
    }

    ///	<summary>
    ///	Non-Analyzer interface of the Speaker Evaluation Signal Processing ImpedanceThieleSmall class.
    ///	</summary>
    public interface ISignalProcessingImpedanceThieleSmall
    {
        ///	<summary>
        ///	Perform Thiele-Small parameter calculation for speakers in a sealed enclosure (i.e., free air). Calling the ComputeFreeAir command will not alter the TelviRix instrument state.
        ///	</summary>
        ///	<param name="reImf">Real part of impedance trace</param>
        ///	<param name="imImp">Imaginary part of the impedance trace</param>
        ///	<param name="frImp">Frequency of the impedance trace</param>
        ///	<param name="fFtMin">Fit region minimum frequency</param>
        ///	<param name="fFitMax">Fit region maximum frequency</param>
        ///	<param name="model">Physical model of the speaker</param>
        ///	<param name="dcResistance">NaN (default) to determine the DC resistance by extrapolating the smallest frequency impedance data. Any other value will be interpretted as the DC resistance in the model.</param>
        ///	<returns></returns>
        ISignalProcessingImpedanceThieleSmallResults ComputeFreeAir(
            double[] reImf,
            double[] imImp,
            double[] frImp,
            double fFtMin,
            double fFitMax,
            ThieleSmallModelFit model,
            double dcResistance = double.NaN
        );
    }

    ///	<summary>
    ///	Non-Analyzer Result interface of the Speaker Evaluation Signal Processing ImpedanceThieleSmall class.
    ///	</summary>
    public interface ISignalProcessingImpedanceThieleSmallResults
    {
        ///	<summary>
        ///	Parameters available for this result
        ///	</summary>
        ThieleSmallParameter[] Parameters { get; }
        ///	<summary>
        ///	Get a value from the results structure
        ///	</summary>
        ///	<param name="parameter">Parameter from the ThieleSmallParameter emum</param>
        double GetValue(ThieleSmallParameter parameter);
        ///	<summary>
        ///	Get a string representation of a result value
        ///	</summary>
        ///	<param name="parameter">Parameter from the ThieleSmallParameter enum</param>
        ///	<param name="withUnitString">Append the units ("Ohm" or "mm" for example)</param>
        string GetText(ThieleSmallParameter parameter, bool withUnitString);
    }
}
