/*
 * Provides a Thiele-Small fitting entry point for free-air impedance data and wraps the fitted
 * parameters for lookup by parameter. SignalProcessingApiLib hands out one ThieleSmallApi, held in
 * a static field and created on first access. ComputeFreeAir checks the product mode, measurement
 * support and installed options before running the fit. It then returns a ThieleSmallApiResults
 * that pairs each fitted value with the parameter list of the chosen model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
    [ComVisible(true)]
    internal class SignalProcessingApiLib : MarshalByRefObject, ISignalProcessing
    {
        /// <summary>
        /// Static, so every SignalProcessingApiLib instance shares the same ThieleSmallApi once one
        /// has been created.
        /// </summary>
        static ThieleSmallApi _thieleSmall = null;
        
        public ISignalProcessingImpedanceThieleSmall ImpedanceThieleSmall => InvokeServices.DoInvoke(() => _thieleSmall ?? (_thieleSmall = new ThieleSmallApi()));
    }

    internal class ThieleSmallApi : MarshalByRefObject, ISignalProcessingImpedanceThieleSmall
    {
        private void CheckValid()
        {
            // The checks run in order: demo mode first, then impedance measurement support, then
            // the software option, so the first failing check decides which error is reported.
            if (OmManager.Instance.IsDemoMode)
                throw ApiExtensions.MakeException(APError.ThieleSmallNotSupportedByDemoMode);

            if (!OmManager.Instance.IsMeasurementSupported(MeasurementType.ElectricalImpedance) && !OmManager.Instance.IsMeasurementSupported(MeasurementType.ElectricalImpedance_Swept))
            {
                throw new APException(Core.ResourceService.GetString(APError.ThieleSmallNotSupportedTools), APError.ThieleSmallNotSupportedTools);
            }
            else if (!OmManager.Instance.HardwareInfo.IsSoftwareOptionInstalled(TelviRixOption.FreeFieldTSParams) && !OmManager.Instance.HardwareInfo.IsSoftwareOptionInstalled(TelviRixOption.FreeAirTSParams))
            {
                String option = Core.ResourceService.GetString(TelviRixOption.FreeFieldTSParams) + " or " + Core.ResourceService.GetString(TelviRixOption.FreeAirTSParams);
                throw new APException(Core.ResourceService.GetString(APError.OptionNotAvailable, option), APError.OptionNotAvailable);
            }
        }

        public ISignalProcessingImpedanceThieleSmallResults ComputeFreeAir(double[] reImf, double[] imImp, double[] frImp, double fFtMin, double fFitMax, ThieleSmallModelFit model, double dcResistance = double.NaN)
        {
            return InvokeServices.DoInvoke(() =>
            {
                CheckValid();
                APError error;
                // NaN is the default and means no DC resistance was given, so it is passed on as
                // null.
                Double? dc = double.IsNaN(dcResistance) ? (double?)null : dcResistance;
                // The frequency array goes first in this call, although it is the last of the
                // three arrays in this method's parameters.
                Double[] tsParamsSweptSine = Processing.Measurements.Chirp.ThieleSmall.ComputeFreeAirTsParams(frImp, reImf, imImp, fFtMin, fFitMax, dc, model, out error);
                // Minus one is the code that signals success here, and any other code is turned
                // into an exception.
                if ((APError)(-1) != error)
                {
                    throw ApiExtensions.MakeException(error);
                }
                return new ThieleSmallApiResults(tsParamsSweptSine, model);
            });
        }
    }

    internal class ThieleSmallApiResults : MarshalByRefObject, ISignalProcessingImpedanceThieleSmallResults
    {
        private readonly Dictionary<ThieleSmallParameter, Double> _data = new Dictionary<ThieleSmallParameter, Double>();

        public ThieleSmallApiResults(Double[] results, ThieleSmallModelFit modelFit)
        {
            // Result values are matched to parameters by position, so results needs at least as
            // many entries as the model has parameters, and any extra entries are not stored.
            ThieleSmallParameter[] parameters = Processing.Measurements.Chirp.ThieleSmall.ParametersOf(modelFit);
            if (parameters.Length == 0)
                throw new ArgumentOutOfRangeException(nameof(modelFit));
            for (int i = 0; i < parameters.Length; i++)
                _data[parameters[i]] = results[i];
        }
        
        public ThieleSmallParameter[] Parameters => InvokeServices.DoInvoke(() =>
        {
            return _data.Keys.ToArray();
        });

        public double GetValue(ThieleSmallParameter tsParam) => InvokeServices.DoInvoke(() =>
        {
            Double result;
            // An unknown parameter gives NaN rather than an exception.
            return _data.TryGetValue(tsParam, out result) ? result : double.NaN;
        });

        public String GetText(ThieleSmallParameter tsParam, Boolean withUnit) => InvokeServices.DoInvoke(() =>
        {
            Double result;
            // An unknown parameter gives an empty string; otherwise withUnit chooses between text
            // with the unit and the plain value.
            return _data.TryGetValue(tsParam, out result) ? withUnit ? tsParam.TextWithUnit(result) : tsParam.ValueToString(result) : String.Empty;
        });
    }
}
