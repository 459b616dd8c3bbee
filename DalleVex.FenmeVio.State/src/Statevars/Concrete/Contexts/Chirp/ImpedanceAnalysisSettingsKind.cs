using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How an impedance measurement is made and analysed: the channels and drivers, the
    /// amplifier\'s gain correction, and the Thiele-Small fit (mode, model, range, DC resistance,
    /// added mass or known volume, diameter).
    /// </summary>
    public class ImpedanceAnalysisSettingsKind : MeasurementSettingsKind
    {
        public ImpedanceAnalysisSettingsKind(bool canMeasureImpedance = true, bool canMeasureAddedMass = true)
        {
            ChannelSettings = Add(new ImpedanceMeasureAndChannelSettingsKind());
            AmplifierCorrectionCurveSettings = Add(new AmplifierCorrectionCurveSettingsKind());
            AmplifierGainGraph = Add(new AmplifierCorrectionGraphKind());
            CalcTsPars = Add(new BoolKind("CalcTsPars", true));
            TsMode = Add(new EnumKind<ThieleSmallMeasurementMode>("TsMode", ThieleSmallMeasurementMode.AddedMass));
            ModelFit = Add(new EnumKind<ThieleSmallModelFit>("ModelFit", ThieleSmallModelFit.Standard));
            ReType = Add(new EnumKind<ThieleSmallReType>("ReType", ThieleSmallReType.Auto));
            Dcr = Add(new DoubleKind("Dcr", Unit.Ohms, 4.0, null, 0));
            FitRangeType = Add(new EnumKind<CurveFitRangeType>("FitRangeType", CurveFitRangeType.Auto));
            FitMinFreq = Add(new DoubleKind("FitMinFreq", Unit.Hertz, 20, null, 0));
            FitMaxFreq = Add(new DoubleKind("FitMaxFreq", Unit.Hertz, 20000, null, 0));
            AddedMass = Add(new DoubleKind("AddedMass", Unit.None, 10, null, 0));
            KnownVolume = Add(new DoubleKind("KnownVolume", Unit.None, 25, null, 0));
            SpeakerDiameter = Add(new DoubleKind("SpeakerDiameter", Unit.None, 6, null, 0));
            AmplifierGainActive = AddTransient(new BoolKind("AmplifierGainActive"));
            CanMeasureImpedance = canMeasureImpedance;
            CanMeasureAddedMass = canMeasureAddedMass;
            Dcr.SetActiveRule(ActiveRuleType.Normal, () => ReType.Value == ThieleSmallReType.Fixed, ReType);
            FitMinFreq.SetActiveRule(ActiveRuleType.Normal, () => FitRangeType.Value == CurveFitRangeType.Custom, FitRangeType);
            FitMaxFreq.SetActiveRule(ActiveRuleType.Normal, () => FitRangeType.Value == CurveFitRangeType.Custom, FitRangeType);
            AddedMass.SetActiveRule(ActiveRuleType.Normal, () => TsMode.Value == ThieleSmallMeasurementMode.AddedMass, TsMode);
            KnownVolume.SetActiveRule(ActiveRuleType.Normal, () => TsMode.Value == ThieleSmallMeasurementMode.KnownVolume, TsMode);
            ChannelSettings.IsAmplifierOutput.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(AmplifierGainActive, ChannelSettings.IsAmplifierOutput.Value));
        }

        public ImpedanceMeasureAndChannelSettingsKind ChannelSettings { get; }

        public AmplifierCorrectionCurveSettingsKind AmplifierCorrectionCurveSettings { get; }

        public AmplifierCorrectionGraphKind AmplifierGainGraph { get; }

        /// <summary>Whether the Thiele-Small parameters are worked out.</summary>
        public BoolKind CalcTsPars { get; }

        public EnumKind<ThieleSmallMeasurementMode> TsMode { get; }

        public EnumKind<ThieleSmallModelFit> ModelFit { get; }

        public EnumKind<ThieleSmallReType> ReType { get; }

        /// <summary>The driver\'s DC resistance, used when ReType is Fixed.</summary>
        public DoubleKind Dcr { get; }

        public EnumKind<CurveFitRangeType> FitRangeType { get; }

        public DoubleKind FitMinFreq { get; }

        public DoubleKind FitMaxFreq { get; }

        /// <summary>The mass added for the added-mass method, in grams.</summary>
        public DoubleKind AddedMass { get; }

        /// <summary>The box volume of the known-volume method, in litres.</summary>
        public DoubleKind KnownVolume { get; }

        /// <summary>The driver\'s effective diameter, in centimetres.</summary>
        public DoubleKind SpeakerDiameter { get; }

        /// <summary>Whether the amplifier\'s gain is corrected: the drivers are fed by an amplifier.</summary>
        public BoolKind AmplifierGainActive { get; }

        /// <summary>Whether the measurement measures impedance (the acoustic response does not).</summary>
        public bool CanMeasureImpedance { get; }

        /// <summary>Whether the measurement can run the added-mass (or known-volume) second pass.</summary>
        public bool CanMeasureAddedMass { get; }

        /// <summary>Whether more than one driver is measured.</summary>
        public bool IsMultiDriver
        {
            get { return ChannelSettings.Drivers.Items.Count > 1; }
        }

        /// <summary>Whether the analyzer is the model that measures impedance through its own module.</summary>
        public bool Is517
        {
            get { return State.Facade.OmManager.Instance?.HardwareInfo?.Model == HwModel.TelviRix517; }
        }
    }
}
