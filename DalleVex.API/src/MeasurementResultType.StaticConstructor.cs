/*
 * Builds the full catalogue of MeasurementResultType instances, then an index that finds them by
 * name. Each row passes five things to the constructor: an interned name, the text that
 * ApiResourceService.GetString returns for the MeasurementResultTypeEnum member of the same name,
 * an X and a Y AxisDataType, a ResultDisplayType and a trailing boolean. The result is stored in
 * the static field of that name. After the last row, _resultTypeLookup maps each name to the same
 * object its field holds, so reading the field and looking up the name give one shared instance.
 * The runtime runs this body once, before the class is first used. If any call in it throws, every
 * later use of the class throws TypeInitializationException instead of seeing half-built state.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DalleVex.API
{
    /// <summary>
    /// Represents a type of measurement result.
    /// </summary>
    public partial class MeasurementResultType : MarshalByRefObject
    {
        //! Force Initialization
        // Marked obsolete so that it may build the result types that are obsolete as errors
        // (PolqaFileMos, PolqaMosAverageMeter, PolqaMosMeter); nothing calls it by name.
        [Obsolete]
        static MeasurementResultType()
        {
            // The static constructor builds every instance before the lookup table is filled,
            // because each dictionary entry reads one of these fields. If the table were built
            // first, every value in it would be null.
            DigitalInterfaceLevelMeter = new MeasurementResultType(string.Intern("DigitalInterfaceLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelMeter), AxisDataType.None, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Meter, false);
            // Xy rows put the swept variable on X and the measured quantity on Y. The Vs suffix in
            // each name names the X axis.
            DigitalInterfaceLevelVsTime = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsTime), AxisDataType.Time, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // As a worked row, the name "DigitalInterfaceLevelVsFrequency" is interned and
            // GetString receives MeasurementResultTypeEnum.DigitalInterfaceLevelVsFrequency. X is
            // Frequency, Y is DigitalInterfaceLevel, the display kind is Xy and the trailing flag
            // is false. The same spelling appears in four places: the field, the name literal, the
            // enum member and the dictionary key below. A key spelled differently from the name
            // still compiles, so keeping them equal is up to whoever edits the row.
            DigitalInterfaceLevelVsFrequency = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsFrequency), AxisDataType.Frequency, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // Phase is an X axis here and a Y axis in the Phase block further down. One
            // AxisDataType member can fill either role, and the argument position alone decides
            // which. The third argument is always X and the fourth always Y.
            DigitalInterfaceLevelVsPhase = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsPhase), AxisDataType.Phase, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // GeneratorLevel and GeneratorOffset, on the next row, are separate AxisDataType
            // members. Code that gathers every result with a GeneratorLevel X therefore does not
            // collect the GeneratorOffset rows, and the reverse also holds.
            DigitalInterfaceLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // Rows in a block never read one another, so they can be reordered within the
            // constructor without changing any instance. The one condition is that every
            // assignment still runs before the dictionary is filled.
            DigitalInterfaceLevelVsGeneratorOffset = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // OutputSampleRate appears only as an X type in this table. The sample-rate quantities
            // on Y are InputSampleRate and SampleRate, each a separate member.
            // InputSampleRateVsOutputSampleRate, further down, therefore has different data types
            // on its two axes, unlike FrequencyVsFrequency.
            DigitalInterfaceLevelVsOutputSampleRate = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // RefSyncOutputRate is an X type of its own, not another name for OutputSampleRate.
            // The two rows pass different third arguments even though both names end in a rate, so
            // a search by one X type never returns the other row.
            DigitalInterfaceLevelVsRefSyncOutputRate = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // Jitter has two X variants: JitterLevelUi and JitterLevelSec. They are separate
            // result types, so a caller has to choose the unit by picking the type.
            DigitalInterfaceLevelVsJitterLevelUi = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // JitterLevelSec always follows JitterLevelUi inside a block, so the two jitter rows
            // are adjacent and in this order in all twenty blocks. The plain JitterLevel variants
            // are built after the blocks and sit outside them.
            DigitalInterfaceLevelVsJitterLevelSec = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // DcxDcv1Level and DcxDcv2Level are two distinct X types, and neither is DcxVolts or
            // DcxOhms, which the Dcx blocks use for Y. A result whose X is a Dcv level and one
            // whose Y is a Dcx quantity therefore never share a data type on the same axis.
            DigitalInterfaceLevelVsDcxDcv1Level = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            DigitalInterfaceLevelVsDcxDcv2Level = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // VBiasLevel closes every thirteen-row block. A new X variant has to be added to all
            // twenty blocks, and to the matching run of dictionary keys below. Otherwise the
            // per-block layout, and the count of 260 regular rows, no longer hold.
            DigitalInterfaceLevelVsVBiasLevel = new MeasurementResultType(string.Intern("DigitalInterfaceLevelVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DigitalInterfaceLevelVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.DigitalInterfaceLevel, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with AverageJitterLevel as Y.
            AverageJitterLevelMeter = new MeasurementResultType(string.Intern("AverageJitterLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelMeter), AxisDataType.None, AxisDataType.AverageJitterLevel, ResultDisplayType.Meter, false);
            // Every Meter row passes AxisDataType.None for X, and every Xy row passes some other
            // member. In this table a None X therefore goes with a Meter display in all rows but
            // one: PassFailResponse, near the end, pairs None with DataTable. Code that treats a
            // None X as meaning Meter would misclassify only that row.
            AverageJitterLevelVsTime = new MeasurementResultType(string.Intern("AverageJitterLevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsTime), AxisDataType.Time, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsFrequency = new MeasurementResultType(string.Intern("AverageJitterLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsFrequency), AxisDataType.Frequency, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsPhase = new MeasurementResultType(string.Intern("AverageJitterLevelVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsPhase), AxisDataType.Phase, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            // Each name puts the Y quantity first and the X quantity after Vs.
            // AverageJitterLevelVsGeneratorLevel accordingly passes GeneratorLevel third and
            // AverageJitterLevel fourth. The same rule turns FrequencyVsPhase into X Phase with Y
            // Frequency, and PhaseVsFrequency into the opposite pair.
            AverageJitterLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("AverageJitterLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsGeneratorOffset = new MeasurementResultType(string.Intern("AverageJitterLevelVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsOutputSampleRate = new MeasurementResultType(string.Intern("AverageJitterLevelVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsRefSyncOutputRate = new MeasurementResultType(string.Intern("AverageJitterLevelVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            // This row has jitter quantities on both axes, but the data types differ:
            // AverageJitterLevel on Y against JitterLevelUi on X. A search for either type finds
            // only its own axis. AverageJitterLevelVsJitterLevel, built much later, gives this
            // quantity a third jitter X type.
            AverageJitterLevelVsJitterLevelUi = new MeasurementResultType(string.Intern("AverageJitterLevelVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsJitterLevelSec = new MeasurementResultType(string.Intern("AverageJitterLevelVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsDcxDcv1Level = new MeasurementResultType(string.Intern("AverageJitterLevelVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            AverageJitterLevelVsDcxDcv2Level = new MeasurementResultType(string.Intern("AverageJitterLevelVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            // This row ends the second block. Its key is the twenty-sixth entry put into the
            // dictionary, because both runs below mirror the construction order exactly, thirteen
            // keys per block.
            AverageJitterLevelVsVBiasLevel = new MeasurementResultType(string.Intern("AverageJitterLevelVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with BandpassLevel as Y.
            BandpassLevelMeter = new MeasurementResultType(string.Intern("BandpassLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelMeter), AxisDataType.None, AxisDataType.BandpassLevel, ResultDisplayType.Meter, false);
            // In each block the Meter row comes first and twelve Xy rows follow in one fixed X
            // order. That order is Time, Frequency, Phase, GeneratorLevel, GeneratorOffset,
            // OutputSampleRate, RefSyncOutputRate, JitterLevelUi, JitterLevelSec, DcxDcv1Level,
            // DcxDcv2Level, VBiasLevel. The dictionary entries below repeat this order block by
            // block, so a missing or extra row shows up as a misaligned run.
            BandpassLevelVsTime = new MeasurementResultType(string.Intern("BandpassLevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsTime), AxisDataType.Time, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            // After type initialization, looking up "BandpassLevelVsFrequency" returns this
            // instance, with X Frequency, Y BandpassLevel, Xy display and the flag false. Looking
            // up a shortened form such as "BandpassLevelVsFreq" finds no entry, because every key
            // is the full name.
            BandpassLevelVsFrequency = new MeasurementResultType(string.Intern("BandpassLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsFrequency), AxisDataType.Frequency, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsPhase = new MeasurementResultType(string.Intern("BandpassLevelVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsPhase), AxisDataType.Phase, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("BandpassLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            // GeneratorOffset rows exist in all twenty regular blocks and in none of the irregular
            // families further down, such as Thd, Noise or Psr. Any result with a GeneratorOffset
            // X therefore comes from these blocks alone.
            BandpassLevelVsGeneratorOffset = new MeasurementResultType(string.Intern("BandpassLevelVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsOutputSampleRate = new MeasurementResultType(string.Intern("BandpassLevelVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsRefSyncOutputRate = new MeasurementResultType(string.Intern("BandpassLevelVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsJitterLevelUi = new MeasurementResultType(string.Intern("BandpassLevelVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsJitterLevelSec = new MeasurementResultType(string.Intern("BandpassLevelVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsDcxDcv1Level = new MeasurementResultType(string.Intern("BandpassLevelVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsDcxDcv2Level = new MeasurementResultType(string.Intern("BandpassLevelVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            BandpassLevelVsVBiasLevel = new MeasurementResultType(string.Intern("BandpassLevelVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.BandpassLevelVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.BandpassLevel, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with ErrorRate as Y.
            // InstantaneousErrorRate and AverageErrorRate further down also use ErrorRate as Y but
            // have names of their own.
            ErrorRateMeter = new MeasurementResultType(string.Intern("ErrorRateMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateMeter), AxisDataType.None, AxisDataType.ErrorRate, ResultDisplayType.Meter, false);
            // The display string for each row is evaluated once, while the type is being
            // initialized, and passed to the constructor as a finished value. If GetString throws
            // for any enum member, the whole static constructor fails and no instance from this
            // table becomes usable.
            ErrorRateVsTime = new MeasurementResultType(string.Intern("ErrorRateVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsTime), AxisDataType.Time, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsFrequency = new MeasurementResultType(string.Intern("ErrorRateVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsFrequency), AxisDataType.Frequency, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsPhase = new MeasurementResultType(string.Intern("ErrorRateVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsPhase), AxisDataType.Phase, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsGeneratorLevel = new MeasurementResultType(string.Intern("ErrorRateVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsGeneratorOffset = new MeasurementResultType(string.Intern("ErrorRateVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsOutputSampleRate = new MeasurementResultType(string.Intern("ErrorRateVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsRefSyncOutputRate = new MeasurementResultType(string.Intern("ErrorRateVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            // ErrorRate gets only the Ui and Sec jitter variants inside its block. Unlike Gain,
            // Level or SinadRatio, it has no plain JitterLevel row anywhere in the table.
            ErrorRateVsJitterLevelUi = new MeasurementResultType(string.Intern("ErrorRateVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsJitterLevelSec = new MeasurementResultType(string.Intern("ErrorRateVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsDcxDcv1Level = new MeasurementResultType(string.Intern("ErrorRateVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsDcxDcv2Level = new MeasurementResultType(string.Intern("ErrorRateVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            ErrorRateVsVBiasLevel = new MeasurementResultType(string.Intern("ErrorRateVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ErrorRateVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with CrestFactor as Y.
            CrestFactorMeter = new MeasurementResultType(string.Intern("CrestFactorMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorMeter), AxisDataType.None, AxisDataType.CrestFactor, ResultDisplayType.Meter, false);
            // CrestFactor is the Y type of this block. RubAndBuzzCrestFactor, used by
            // RubAndBuzzCrestFactor and RubAndBuzz further down, is a different member, so a
            // search for CrestFactor results does not reach the RubAndBuzz rows.
            CrestFactorVsTime = new MeasurementResultType(string.Intern("CrestFactorVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsTime), AxisDataType.Time, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsFrequency = new MeasurementResultType(string.Intern("CrestFactorVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsFrequency), AxisDataType.Frequency, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsPhase = new MeasurementResultType(string.Intern("CrestFactorVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsPhase), AxisDataType.Phase, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsGeneratorLevel = new MeasurementResultType(string.Intern("CrestFactorVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsGeneratorOffset = new MeasurementResultType(string.Intern("CrestFactorVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsOutputSampleRate = new MeasurementResultType(string.Intern("CrestFactorVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsRefSyncOutputRate = new MeasurementResultType(string.Intern("CrestFactorVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsJitterLevelUi = new MeasurementResultType(string.Intern("CrestFactorVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsJitterLevelSec = new MeasurementResultType(string.Intern("CrestFactorVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsDcxDcv1Level = new MeasurementResultType(string.Intern("CrestFactorVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsDcxDcv2Level = new MeasurementResultType(string.Intern("CrestFactorVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            CrestFactorVsVBiasLevel = new MeasurementResultType(string.Intern("CrestFactorVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with DcLevel as Y.
            DcLevelMeter = new MeasurementResultType(string.Intern("DcLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelMeter), AxisDataType.None, AxisDataType.DcLevel, ResultDisplayType.Meter, false);
            // DcLevel is one of several level-style Y types in the table, beside Level, PeakLevel,
            // BandpassLevel, QpeakLevel, NoiseLevel and RmsLevelAcPlusDc. Each is its own
            // AxisDataType member, so grouping rows by Y keeps these families apart even where
            // their names look alike.
            DcLevelVsTime = new MeasurementResultType(string.Intern("DcLevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsTime), AxisDataType.Time, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsFrequency = new MeasurementResultType(string.Intern("DcLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsFrequency), AxisDataType.Frequency, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsPhase = new MeasurementResultType(string.Intern("DcLevelVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsPhase), AxisDataType.Phase, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("DcLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsGeneratorOffset = new MeasurementResultType(string.Intern("DcLevelVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsOutputSampleRate = new MeasurementResultType(string.Intern("DcLevelVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsRefSyncOutputRate = new MeasurementResultType(string.Intern("DcLevelVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsJitterLevelUi = new MeasurementResultType(string.Intern("DcLevelVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsJitterLevelSec = new MeasurementResultType(string.Intern("DcLevelVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsDcxDcv1Level = new MeasurementResultType(string.Intern("DcLevelVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsDcxDcv2Level = new MeasurementResultType(string.Intern("DcLevelVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            DcLevelVsVBiasLevel = new MeasurementResultType(string.Intern("DcLevelVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcLevelVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.DcLevel, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with DcxOhms as Y.
            DcxOhmsMeter = new MeasurementResultType(string.Intern("DcxOhmsMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsMeter), AxisDataType.None, AxisDataType.DcxOhms, ResultDisplayType.Meter, false);
            // DcxOhms and DcxVolts, in the next block, are the only Dcx quantities placed on Y.
            // Both blocks still carry the full thirteen X variants, including DcxDcv1Level and
            // DcxDcv2Level, so Dcx quantities appear on both axes of those rows.
            DcxOhmsVsTime = new MeasurementResultType(string.Intern("DcxOhmsVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsTime), AxisDataType.Time, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsFrequency = new MeasurementResultType(string.Intern("DcxOhmsVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsFrequency), AxisDataType.Frequency, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsPhase = new MeasurementResultType(string.Intern("DcxOhmsVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsPhase), AxisDataType.Phase, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsGeneratorLevel = new MeasurementResultType(string.Intern("DcxOhmsVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsGeneratorOffset = new MeasurementResultType(string.Intern("DcxOhmsVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsOutputSampleRate = new MeasurementResultType(string.Intern("DcxOhmsVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsRefSyncOutputRate = new MeasurementResultType(string.Intern("DcxOhmsVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsJitterLevelUi = new MeasurementResultType(string.Intern("DcxOhmsVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsJitterLevelSec = new MeasurementResultType(string.Intern("DcxOhmsVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsDcxDcv1Level = new MeasurementResultType(string.Intern("DcxOhmsVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsDcxDcv2Level = new MeasurementResultType(string.Intern("DcxOhmsVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            DcxOhmsVsVBiasLevel = new MeasurementResultType(string.Intern("DcxOhmsVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxOhmsVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.DcxOhms, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with DcxVolts as Y.
            DcxVoltsMeter = new MeasurementResultType(string.Intern("DcxVoltsMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsMeter), AxisDataType.None, AxisDataType.DcxVolts, ResultDisplayType.Meter, false);
            DcxVoltsVsTime = new MeasurementResultType(string.Intern("DcxVoltsVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsTime), AxisDataType.Time, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsFrequency = new MeasurementResultType(string.Intern("DcxVoltsVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsFrequency), AxisDataType.Frequency, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsPhase = new MeasurementResultType(string.Intern("DcxVoltsVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsPhase), AxisDataType.Phase, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsGeneratorLevel = new MeasurementResultType(string.Intern("DcxVoltsVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsGeneratorOffset = new MeasurementResultType(string.Intern("DcxVoltsVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsOutputSampleRate = new MeasurementResultType(string.Intern("DcxVoltsVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsRefSyncOutputRate = new MeasurementResultType(string.Intern("DcxVoltsVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsJitterLevelUi = new MeasurementResultType(string.Intern("DcxVoltsVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsJitterLevelSec = new MeasurementResultType(string.Intern("DcxVoltsVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            // DcxVoltsVsDcxDcv1Level has Dcx types on both axes, yet they are different members:
            // DcxDcv1Level on X and DcxVolts on Y. One member fills both roles only in
            // FrequencyVsFrequency, PhaseVsPhase, ThieleSmall and TedsDataTable.
            DcxVoltsVsDcxDcv1Level = new MeasurementResultType(string.Intern("DcxVoltsVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsDcxDcv2Level = new MeasurementResultType(string.Intern("DcxVoltsVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            DcxVoltsVsVBiasLevel = new MeasurementResultType(string.Intern("DcxVoltsVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DcxVoltsVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.DcxVolts, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with Frequency as Y. In
            // FrequencyVsFrequency, X and Y both carry AxisDataType.Frequency, so the two axes
            // cannot be told apart by data type alone.
            FrequencyMeter = new MeasurementResultType(string.Intern("FrequencyMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyMeter), AxisDataType.None, AxisDataType.Frequency, ResultDisplayType.Meter, false);
            FrequencyVsTime = new MeasurementResultType(string.Intern("FrequencyVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsTime), AxisDataType.Time, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            // X and Y are the same data type here. Any code that picks an axis by searching for
            // its data type will find both.
            FrequencyVsFrequency = new MeasurementResultType(string.Intern("FrequencyVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsFrequency), AxisDataType.Frequency, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            // FrequencyVsPhase and PhaseVsFrequency, in the Phase block, swap the same two types
            // between the axes. FrequencyVsPhase has X Phase and Y Frequency, while
            // PhaseVsFrequency has X Frequency and Y Phase. They are separate instances with
            // separate keys, so neither can stand in for the other.
            FrequencyVsPhase = new MeasurementResultType(string.Intern("FrequencyVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsPhase), AxisDataType.Phase, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsGeneratorLevel = new MeasurementResultType(string.Intern("FrequencyVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsGeneratorOffset = new MeasurementResultType(string.Intern("FrequencyVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsOutputSampleRate = new MeasurementResultType(string.Intern("FrequencyVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsRefSyncOutputRate = new MeasurementResultType(string.Intern("FrequencyVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsJitterLevelUi = new MeasurementResultType(string.Intern("FrequencyVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsJitterLevelSec = new MeasurementResultType(string.Intern("FrequencyVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsDcxDcv1Level = new MeasurementResultType(string.Intern("FrequencyVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            FrequencyVsDcxDcv2Level = new MeasurementResultType(string.Intern("FrequencyVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            // With this row the Frequency block is complete. Frequency has no JitterLevel or
            // MeasuredLevel extra among the rows added after the blocks, so its thirteen rows are
            // all the Frequency-on-Y results except for GeneratorLevelVsFrequency and the others
            // that merely use Frequency as X.
            FrequencyVsVBiasLevel = new MeasurementResultType(string.Intern("FrequencyVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.Frequency, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with Gain as Y. GainVsJitterLevel
            // further down adds a fourteenth X variant that uses the plain JitterLevel axis.
            GainMeter = new MeasurementResultType(string.Intern("GainMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainMeter), AxisDataType.None, AxisDataType.Gain, ResultDisplayType.Meter, false);
            GainVsTime = new MeasurementResultType(string.Intern("GainVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsTime), AxisDataType.Time, AxisDataType.Gain, ResultDisplayType.Xy, false);
            // GainVsFrequency and LevelVsFrequency share the Frequency X but carry different Y
            // types, Gain and Level. Code that groups results by X alone puts them together, while
            // grouping by Y keeps them apart.
            GainVsFrequency = new MeasurementResultType(string.Intern("GainVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsFrequency), AxisDataType.Frequency, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsPhase = new MeasurementResultType(string.Intern("GainVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsPhase), AxisDataType.Phase, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsGeneratorLevel = new MeasurementResultType(string.Intern("GainVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsGeneratorOffset = new MeasurementResultType(string.Intern("GainVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsOutputSampleRate = new MeasurementResultType(string.Intern("GainVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsRefSyncOutputRate = new MeasurementResultType(string.Intern("GainVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsJitterLevelUi = new MeasurementResultType(string.Intern("GainVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsJitterLevelSec = new MeasurementResultType(string.Intern("GainVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsDcxDcv1Level = new MeasurementResultType(string.Intern("GainVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsDcxDcv2Level = new MeasurementResultType(string.Intern("GainVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.Gain, ResultDisplayType.Xy, false);
            GainVsVBiasLevel = new MeasurementResultType(string.Intern("GainVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.Gain, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with ImdRatio as Y.
            ImdRatioMeter = new MeasurementResultType(string.Intern("ImdRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioMeter), AxisDataType.None, AxisDataType.ImdRatio, ResultDisplayType.Meter, false);
            // ImdRatio has this thirteen-row block and one extra X variant,
            // ImdRatioVsMeasuredLevel, built among the single quantities. It has no plain
            // JitterLevel variant, unlike Gain, SinadRatio and Level.
            ImdRatioVsTime = new MeasurementResultType(string.Intern("ImdRatioVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsTime), AxisDataType.Time, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsFrequency = new MeasurementResultType(string.Intern("ImdRatioVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsFrequency), AxisDataType.Frequency, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsPhase = new MeasurementResultType(string.Intern("ImdRatioVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsPhase), AxisDataType.Phase, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsGeneratorLevel = new MeasurementResultType(string.Intern("ImdRatioVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsGeneratorOffset = new MeasurementResultType(string.Intern("ImdRatioVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsOutputSampleRate = new MeasurementResultType(string.Intern("ImdRatioVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsRefSyncOutputRate = new MeasurementResultType(string.Intern("ImdRatioVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsJitterLevelUi = new MeasurementResultType(string.Intern("ImdRatioVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsJitterLevelSec = new MeasurementResultType(string.Intern("ImdRatioVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsDcxDcv1Level = new MeasurementResultType(string.Intern("ImdRatioVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsDcxDcv2Level = new MeasurementResultType(string.Intern("ImdRatioVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            ImdRatioVsVBiasLevel = new MeasurementResultType(string.Intern("ImdRatioVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with LevelRatio as Y.
            LevelRatioMeter = new MeasurementResultType(string.Intern("LevelRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioMeter), AxisDataType.None, AxisDataType.LevelRatio, ResultDisplayType.Meter, false);
            // LevelRatio is a Y type separate from Level and from the Thd ratios. None of its rows
            // has a MeasuredLevel or plain JitterLevel variant anywhere in the table, so its
            // thirteen rows here are all the LevelRatio results there are.
            LevelRatioVsTime = new MeasurementResultType(string.Intern("LevelRatioVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsTime), AxisDataType.Time, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsFrequency = new MeasurementResultType(string.Intern("LevelRatioVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsFrequency), AxisDataType.Frequency, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsPhase = new MeasurementResultType(string.Intern("LevelRatioVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsPhase), AxisDataType.Phase, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsGeneratorLevel = new MeasurementResultType(string.Intern("LevelRatioVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsGeneratorOffset = new MeasurementResultType(string.Intern("LevelRatioVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsOutputSampleRate = new MeasurementResultType(string.Intern("LevelRatioVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsRefSyncOutputRate = new MeasurementResultType(string.Intern("LevelRatioVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsJitterLevelUi = new MeasurementResultType(string.Intern("LevelRatioVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsJitterLevelSec = new MeasurementResultType(string.Intern("LevelRatioVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsDcxDcv1Level = new MeasurementResultType(string.Intern("LevelRatioVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsDcxDcv2Level = new MeasurementResultType(string.Intern("LevelRatioVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            LevelRatioVsVBiasLevel = new MeasurementResultType(string.Intern("LevelRatioVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelRatioVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.LevelRatio, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with PeakLevel as Y.
            PeakLevelMeter = new MeasurementResultType(string.Intern("PeakLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelMeter), AxisDataType.None, AxisDataType.PeakLevel, ResultDisplayType.Meter, false);
            // PeakLevel gains one row later, PeakLevelVsJitterLevel, but no MeasuredLevel variant.
            // CrestFactor is the reverse, with CrestFactorVsMeasuredLevel and no plain JitterLevel
            // variant. A caller cannot assume that the extra X variants come in matched pairs.
            PeakLevelVsTime = new MeasurementResultType(string.Intern("PeakLevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsTime), AxisDataType.Time, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsFrequency = new MeasurementResultType(string.Intern("PeakLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsFrequency), AxisDataType.Frequency, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsPhase = new MeasurementResultType(string.Intern("PeakLevelVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsPhase), AxisDataType.Phase, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("PeakLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsGeneratorOffset = new MeasurementResultType(string.Intern("PeakLevelVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsOutputSampleRate = new MeasurementResultType(string.Intern("PeakLevelVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsRefSyncOutputRate = new MeasurementResultType(string.Intern("PeakLevelVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsJitterLevelUi = new MeasurementResultType(string.Intern("PeakLevelVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsJitterLevelSec = new MeasurementResultType(string.Intern("PeakLevelVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsDcxDcv1Level = new MeasurementResultType(string.Intern("PeakLevelVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsDcxDcv2Level = new MeasurementResultType(string.Intern("PeakLevelVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            PeakLevelVsVBiasLevel = new MeasurementResultType(string.Intern("PeakLevelVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with Phase as Y. PhaseVsPhase has
            // Phase on both axes.
            PhaseMeter = new MeasurementResultType(string.Intern("PhaseMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseMeter), AxisDataType.None, AxisDataType.Phase, ResultDisplayType.Meter, false);
            PhaseVsTime = new MeasurementResultType(string.Intern("PhaseVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsTime), AxisDataType.Time, AxisDataType.Phase, ResultDisplayType.Xy, false);
            // This row carries X Frequency and Y Phase, the mirror of FrequencyVsPhase in the
            // Frequency block. Reading the name as Y before Vs and X after it gives the right
            // assignment for both rows.
            PhaseVsFrequency = new MeasurementResultType(string.Intern("PhaseVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsFrequency), AxisDataType.Frequency, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsPhase = new MeasurementResultType(string.Intern("PhaseVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsPhase), AxisDataType.Phase, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsGeneratorLevel = new MeasurementResultType(string.Intern("PhaseVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsGeneratorOffset = new MeasurementResultType(string.Intern("PhaseVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsOutputSampleRate = new MeasurementResultType(string.Intern("PhaseVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsRefSyncOutputRate = new MeasurementResultType(string.Intern("PhaseVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsJitterLevelUi = new MeasurementResultType(string.Intern("PhaseVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsJitterLevelSec = new MeasurementResultType(string.Intern("PhaseVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsDcxDcv1Level = new MeasurementResultType(string.Intern("PhaseVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsDcxDcv2Level = new MeasurementResultType(string.Intern("PhaseVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.Phase, ResultDisplayType.Xy, false);
            PhaseVsVBiasLevel = new MeasurementResultType(string.Intern("PhaseVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.PhaseVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.Phase, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with Level as Y. Level also appears
            // as Y in LevelAndDistortion, TotalRmsLevelMeter, ToneRmsLevelMeter and
            // MaximumToneLevelMeter.
            LevelMeter = new MeasurementResultType(string.Intern("LevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelMeter), AxisDataType.None, AxisDataType.Level, ResultDisplayType.Meter, false);
            LevelVsTime = new MeasurementResultType(string.Intern("LevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsTime), AxisDataType.Time, AxisDataType.Level, ResultDisplayType.Xy, false);
            // LevelVsFrequency and LevelAndDistortion pass the same X, Y, display kind and flag.
            // Nothing in the table indexes results by their axis pair, so a search by axes finds
            // two candidates, and only the name picks one.
            LevelVsFrequency = new MeasurementResultType(string.Intern("LevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsFrequency), AxisDataType.Frequency, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsPhase = new MeasurementResultType(string.Intern("LevelVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsPhase), AxisDataType.Phase, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsGeneratorLevel = new MeasurementResultType(string.Intern("LevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsGeneratorOffset = new MeasurementResultType(string.Intern("LevelVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsOutputSampleRate = new MeasurementResultType(string.Intern("LevelVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsRefSyncOutputRate = new MeasurementResultType(string.Intern("LevelVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.Level, ResultDisplayType.Xy, false);
            // Level has three jitter X variants: JitterLevelUi and JitterLevelSec in this block,
            // and LevelVsJitterLevel among the extra rows. A caller that wants every
            // Level-against-jitter result has to test for all three X types.
            LevelVsJitterLevelUi = new MeasurementResultType(string.Intern("LevelVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsJitterLevelSec = new MeasurementResultType(string.Intern("LevelVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsDcxDcv1Level = new MeasurementResultType(string.Intern("LevelVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsDcxDcv2Level = new MeasurementResultType(string.Intern("LevelVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.Level, ResultDisplayType.Xy, false);
            LevelVsVBiasLevel = new MeasurementResultType(string.Intern("LevelVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.Level, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with InputSampleRate as Y.
            InputSampleRateMeter = new MeasurementResultType(string.Intern("InputSampleRateMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateMeter), AxisDataType.None, AxisDataType.InputSampleRate, ResultDisplayType.Meter, false);
            // InputSampleRate is the Y type here and is a different member from SampleRate, which
            // SampleRateMeter uses. The two meters are not interchangeable when results are
            // selected by Y.
            InputSampleRateVsTime = new MeasurementResultType(string.Intern("InputSampleRateVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsTime), AxisDataType.Time, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsFrequency = new MeasurementResultType(string.Intern("InputSampleRateVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsFrequency), AxisDataType.Frequency, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsPhase = new MeasurementResultType(string.Intern("InputSampleRateVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsPhase), AxisDataType.Phase, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsGeneratorLevel = new MeasurementResultType(string.Intern("InputSampleRateVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsGeneratorOffset = new MeasurementResultType(string.Intern("InputSampleRateVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            // InputSampleRateVsOutputSampleRate has sample rates on both axes, yet the members
            // differ, InputSampleRate on Y and OutputSampleRate on X. The row needs no special
            // handling of the kind a same-type pair such as FrequencyVsFrequency would.
            InputSampleRateVsOutputSampleRate = new MeasurementResultType(string.Intern("InputSampleRateVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsRefSyncOutputRate = new MeasurementResultType(string.Intern("InputSampleRateVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsJitterLevelUi = new MeasurementResultType(string.Intern("InputSampleRateVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsJitterLevelSec = new MeasurementResultType(string.Intern("InputSampleRateVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsDcxDcv1Level = new MeasurementResultType(string.Intern("InputSampleRateVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsDcxDcv2Level = new MeasurementResultType(string.Intern("InputSampleRateVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            InputSampleRateVsVBiasLevel = new MeasurementResultType(string.Intern("InputSampleRateVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.InputSampleRateVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.InputSampleRate, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with SinadRatio as Y.
            SinadRatioMeter = new MeasurementResultType(string.Intern("SinadRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioMeter), AxisDataType.None, AxisDataType.SinadRatio, ResultDisplayType.Meter, false);
            // Of the twenty blocks, only SinadRatio, ThdNLevel and ThdNRatio later gain both a
            // JitterLevel and a MeasuredLevel variant. Every other block gains one of the two or
            // neither.
            SinadRatioVsTime = new MeasurementResultType(string.Intern("SinadRatioVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsTime), AxisDataType.Time, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsFrequency = new MeasurementResultType(string.Intern("SinadRatioVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsFrequency), AxisDataType.Frequency, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsPhase = new MeasurementResultType(string.Intern("SinadRatioVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsPhase), AxisDataType.Phase, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsGeneratorLevel = new MeasurementResultType(string.Intern("SinadRatioVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsGeneratorOffset = new MeasurementResultType(string.Intern("SinadRatioVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsOutputSampleRate = new MeasurementResultType(string.Intern("SinadRatioVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsRefSyncOutputRate = new MeasurementResultType(string.Intern("SinadRatioVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsJitterLevelUi = new MeasurementResultType(string.Intern("SinadRatioVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsJitterLevelSec = new MeasurementResultType(string.Intern("SinadRatioVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsDcxDcv1Level = new MeasurementResultType(string.Intern("SinadRatioVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsDcxDcv2Level = new MeasurementResultType(string.Intern("SinadRatioVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsVBiasLevel = new MeasurementResultType(string.Intern("SinadRatioVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with ThdNLevel as Y.
            ThdNLevelMeter = new MeasurementResultType(string.Intern("ThdNLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelMeter), AxisDataType.None, AxisDataType.ThdNLevel, ResultDisplayType.Meter, false);
            // ThdNLevel and ThdLevel, further down, are separate Y types, as are ThdNRatio and
            // ThdRatio. Only the ThdN pair has thirteen-row blocks, so ThdNLevelVsPhase exists
            // while no ThdLevelVsPhase is built.
            ThdNLevelVsTime = new MeasurementResultType(string.Intern("ThdNLevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsTime), AxisDataType.Time, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsFrequency = new MeasurementResultType(string.Intern("ThdNLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsFrequency), AxisDataType.Frequency, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsPhase = new MeasurementResultType(string.Intern("ThdNLevelVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsPhase), AxisDataType.Phase, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("ThdNLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsGeneratorOffset = new MeasurementResultType(string.Intern("ThdNLevelVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsOutputSampleRate = new MeasurementResultType(string.Intern("ThdNLevelVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsRefSyncOutputRate = new MeasurementResultType(string.Intern("ThdNLevelVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsJitterLevelUi = new MeasurementResultType(string.Intern("ThdNLevelVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsJitterLevelSec = new MeasurementResultType(string.Intern("ThdNLevelVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsDcxDcv1Level = new MeasurementResultType(string.Intern("ThdNLevelVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsDcxDcv2Level = new MeasurementResultType(string.Intern("ThdNLevelVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsVBiasLevel = new MeasurementResultType(string.Intern("ThdNLevelVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with ThdNRatio as Y.
            ThdNRatioMeter = new MeasurementResultType(string.Intern("ThdNRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioMeter), AxisDataType.None, AxisDataType.ThdNRatio, ResultDisplayType.Meter, false);
            // ThdNRatio mirrors ThdNLevel row for row, with the ratio type on Y. The two blocks,
            // and their later JitterLevel and MeasuredLevel extras, match one for one, so each
            // ThdN level result has a ratio counterpart with the same X.
            ThdNRatioVsTime = new MeasurementResultType(string.Intern("ThdNRatioVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsTime), AxisDataType.Time, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsFrequency = new MeasurementResultType(string.Intern("ThdNRatioVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsFrequency), AxisDataType.Frequency, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsPhase = new MeasurementResultType(string.Intern("ThdNRatioVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsPhase), AxisDataType.Phase, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsGeneratorLevel = new MeasurementResultType(string.Intern("ThdNRatioVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsGeneratorOffset = new MeasurementResultType(string.Intern("ThdNRatioVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsOutputSampleRate = new MeasurementResultType(string.Intern("ThdNRatioVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsRefSyncOutputRate = new MeasurementResultType(string.Intern("ThdNRatioVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsJitterLevelUi = new MeasurementResultType(string.Intern("ThdNRatioVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsJitterLevelSec = new MeasurementResultType(string.Intern("ThdNRatioVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsDcxDcv1Level = new MeasurementResultType(string.Intern("ThdNRatioVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsDcxDcv2Level = new MeasurementResultType(string.Intern("ThdNRatioVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsVBiasLevel = new MeasurementResultType(string.Intern("ThdNRatioVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            // This block follows the same thirteen-row layout, with Bits as Y.
            BitsMeter = new MeasurementResultType(string.Intern("BitsMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsMeter), AxisDataType.None, AxisDataType.Bits, ResultDisplayType.Meter, false);
            // Bits is the last regular block. At this point 20 blocks of 13 rows, 260 instances in
            // all, have been assigned, and the first 260 dictionary entries below cover exactly
            // these rows in the same order.
            BitsVsTime = new MeasurementResultType(string.Intern("BitsVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsTime), AxisDataType.Time, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsFrequency = new MeasurementResultType(string.Intern("BitsVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsFrequency), AxisDataType.Frequency, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsPhase = new MeasurementResultType(string.Intern("BitsVsPhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsPhase), AxisDataType.Phase, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsGeneratorLevel = new MeasurementResultType(string.Intern("BitsVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsGeneratorOffset = new MeasurementResultType(string.Intern("BitsVsGeneratorOffset"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsGeneratorOffset), AxisDataType.GeneratorOffset, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsOutputSampleRate = new MeasurementResultType(string.Intern("BitsVsOutputSampleRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsOutputSampleRate), AxisDataType.OutputSampleRate, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsRefSyncOutputRate = new MeasurementResultType(string.Intern("BitsVsRefSyncOutputRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsRefSyncOutputRate), AxisDataType.RefSyncOutputRate, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsJitterLevelUi = new MeasurementResultType(string.Intern("BitsVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsJitterLevelSec = new MeasurementResultType(string.Intern("BitsVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsDcxDcv1Level = new MeasurementResultType(string.Intern("BitsVsDcxDcv1Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsDcxDcv1Level), AxisDataType.DcxDcv1Level, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsDcxDcv2Level = new MeasurementResultType(string.Intern("BitsVsDcxDcv2Level"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsDcxDcv2Level), AxisDataType.DcxDcv2Level, AxisDataType.Bits, ResultDisplayType.Xy, false);
            BitsVsVBiasLevel = new MeasurementResultType(string.Intern("BitsVsVBiasLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.BitsVsVBiasLevel), AxisDataType.VBiasLevel, AxisDataType.Bits, ResultDisplayType.Xy, false);
            // From here on the rows no longer follow the thirteen-row pattern. The Thd blocks have
            // only Meter, Frequency, Time, GeneratorLevel, JitterLevel and MeasuredLevel variants,
            // and Frequency comes before Time.
            ThdLevelMeter = new MeasurementResultType(string.Intern("ThdLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdLevelMeter), AxisDataType.None, AxisDataType.ThdLevel, ResultDisplayType.Meter, false);
            // ThdLevel gets no Phase, GeneratorOffset, sample-rate, Ui, Sec, Dcx or VBiasLevel
            // variants. A name such as "ThdLevelVsPhase" therefore matches no field and no key.
            ThdLevelVsFrequency = new MeasurementResultType(string.Intern("ThdLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdLevelVsFrequency), AxisDataType.Frequency, AxisDataType.ThdLevel, ResultDisplayType.Xy, false);
            ThdLevelVsTime = new MeasurementResultType(string.Intern("ThdLevelVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdLevelVsTime), AxisDataType.Time, AxisDataType.ThdLevel, ResultDisplayType.Xy, false);
            ThdLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("ThdLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.ThdLevel, ResultDisplayType.Xy, false);
            // JitterLevel is a third jitter X axis, separate from JitterLevelUi and
            // JitterLevelSec. Result types built on it are different instances from the Ui and Sec
            // ones.
            ThdLevelVsJitterLevel = new MeasurementResultType(string.Intern("ThdLevelVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdLevelVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.ThdLevel, ResultDisplayType.Xy, false);
            // MeasuredLevel is a different X data type from GeneratorLevel. The one puts the
            // measured input level on the axis, the other the generator setting.
            ThdLevelVsMeasuredLevel = new MeasurementResultType(string.Intern("ThdLevelVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdLevelVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.ThdLevel, ResultDisplayType.Xy, false);
            // The ThdRatio rows repeat the six ThdLevel rows above one for one, in the same X
            // order, with ThdRatio in place of ThdLevel on Y.
            ThdRatioMeter = new MeasurementResultType(string.Intern("ThdRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdRatioMeter), AxisDataType.None, AxisDataType.ThdRatio, ResultDisplayType.Meter, false);
            ThdRatioVsFrequency = new MeasurementResultType(string.Intern("ThdRatioVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdRatioVsFrequency), AxisDataType.Frequency, AxisDataType.ThdRatio, ResultDisplayType.Xy, false);
            ThdRatioVsTime = new MeasurementResultType(string.Intern("ThdRatioVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdRatioVsTime), AxisDataType.Time, AxisDataType.ThdRatio, ResultDisplayType.Xy, false);
            ThdRatioVsGeneratorLevel = new MeasurementResultType(string.Intern("ThdRatioVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdRatioVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.ThdRatio, ResultDisplayType.Xy, false);
            ThdRatioVsJitterLevel = new MeasurementResultType(string.Intern("ThdRatioVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdRatioVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.ThdRatio, ResultDisplayType.Xy, false);
            ThdRatioVsMeasuredLevel = new MeasurementResultType(string.Intern("ThdRatioVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdRatioVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.ThdRatio, ResultDisplayType.Xy, false);
            // These rows add JitterLevel and MeasuredLevel X variants to quantities whose main
            // blocks appear above.
            GainVsJitterLevel = new MeasurementResultType(string.Intern("GainVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.GainVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.Gain, ResultDisplayType.Xy, false);
            // With SinadRatioVsJitterLevel and the MeasuredLevel row next to it, SinadRatio has
            // fifteen rows in all: its thirteen-row block plus these two. Gain and Level reach
            // fourteen each through their single JitterLevel extra.
            SinadRatioVsJitterLevel = new MeasurementResultType(string.Intern("SinadRatioVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            SinadRatioVsMeasuredLevel = new MeasurementResultType(string.Intern("SinadRatioVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.SinadRatioVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.SinadRatio, ResultDisplayType.Xy, false);
            LevelVsJitterLevel = new MeasurementResultType(string.Intern("LevelVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.Level, ResultDisplayType.Xy, false);
            // RmsLevelAcPlusDc has only three Xy variants. Its meter, RmsLevelAcPlusDcMeter, is
            // defined much later.
            RmsLevelAcPlusDcVsFrequency = new MeasurementResultType(string.Intern("RmsLevelAcPlusDcVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.RmsLevelAcPlusDcVsFrequency), AxisDataType.Frequency, AxisDataType.RmsLevelAcPlusDc, ResultDisplayType.Xy, false);
            // Unlike the regular blocks, the RmsLevelAcPlusDc rows list Frequency before Time, the
            // same order the Thd families use. Nothing depends on this order, because each row
            // stands alone.
            RmsLevelAcPlusDcVsTime = new MeasurementResultType(string.Intern("RmsLevelAcPlusDcVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.RmsLevelAcPlusDcVsTime), AxisDataType.Time, AxisDataType.RmsLevelAcPlusDc, ResultDisplayType.Xy, false);
            RmsLevelAcPlusDcVsGeneratorLevel = new MeasurementResultType(string.Intern("RmsLevelAcPlusDcVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.RmsLevelAcPlusDcVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.RmsLevelAcPlusDc, ResultDisplayType.Xy, false);
            PeakLevelVsJitterLevel = new MeasurementResultType(string.Intern("PeakLevelVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.PeakLevelVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.PeakLevel, ResultDisplayType.Xy, false);
            CrestFactorVsMeasuredLevel = new MeasurementResultType(string.Intern("CrestFactorVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrestFactorVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.CrestFactor, ResultDisplayType.Xy, false);
            // ThdNLevelVsJitterLevel and ThdNLevelVsMeasuredLevel bring ThdNLevel to fifteen rows,
            // the same count as SinadRatio. ThdNRatio gains the matching pair in the next two
            // rows.
            ThdNLevelVsJitterLevel = new MeasurementResultType(string.Intern("ThdNLevelVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNLevelVsMeasuredLevel = new MeasurementResultType(string.Intern("ThdNLevelVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNLevelVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.ThdNLevel, ResultDisplayType.Xy, false);
            ThdNRatioVsJitterLevel = new MeasurementResultType(string.Intern("ThdNRatioVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            ThdNRatioVsMeasuredLevel = new MeasurementResultType(string.Intern("ThdNRatioVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThdNRatioVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.ThdNRatio, ResultDisplayType.Xy, false);
            // Single quantities defined from here have only the variants listed for them. There is
            // no full set of X axes for them.
            CrosstalkMeter = new MeasurementResultType(string.Intern("CrosstalkMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrosstalkMeter), AxisDataType.None, AxisDataType.Crosstalk, ResultDisplayType.Meter, false);
            // CrosstalkVsFrequency passes the same Frequency, Crosstalk, Xy and false as the two
            // OneChannel crosstalk rows further down, so all three differ only by name.
            // ToneCrosstalkMeter later repeats CrosstalkMeter's arguments in the same way.
            CrosstalkVsFrequency = new MeasurementResultType(string.Intern("CrosstalkVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrosstalkVsFrequency), AxisDataType.Frequency, AxisDataType.Crosstalk, ResultDisplayType.Xy, false);
            // GroupDelay is a separate Y type from Delay. GroupDelayMeter and the three Delay
            // meters never share a Y type, even though all of them are meters with a None X.
            GroupDelayMeter = new MeasurementResultType(string.Intern("GroupDelayMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.GroupDelayMeter), AxisDataType.None, AxisDataType.GroupDelay, ResultDisplayType.Meter, false);
            GroupDelayVsFrequency = new MeasurementResultType(string.Intern("GroupDelayVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.GroupDelayVsFrequency), AxisDataType.Frequency, AxisDataType.GroupDelay, ResultDisplayType.Xy, false);
            // The DistortionProductLevel and DistortionProductRatio families get Frequency and
            // JitterLevel Xy rows here and GeneratorLevel rows near the end of the table. Their
            // VerticalBar meters put DistortionProductFrequency on X rather than Frequency.
            DistortionProductLevelVsFrequency = new MeasurementResultType(string.Intern("DistortionProductLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductLevelVsFrequency), AxisDataType.Frequency, AxisDataType.DistortionProductLevel, ResultDisplayType.Xy, false);
            DistortionProductLevelVsJitterLevel = new MeasurementResultType(string.Intern("DistortionProductLevelVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductLevelVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.DistortionProductLevel, ResultDisplayType.Xy, false);
            DistortionProductRatioVsFrequency = new MeasurementResultType(string.Intern("DistortionProductRatioVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductRatioVsFrequency), AxisDataType.Frequency, AxisDataType.DistortionProductRatio, ResultDisplayType.Xy, false);
            DistortionProductRatioVsJitterLevel = new MeasurementResultType(string.Intern("DistortionProductRatioVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductRatioVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.DistortionProductRatio, ResultDisplayType.Xy, false);
            // GeneratorLevel is the measured Y here, while most rows use it as an X.
            // GeneratorLevelVsFrequency does the same with Frequency on X. Code that detects
            // generator sweeps by reading only the X type will not see these two rows.
            GeneratorLevelMeter = new MeasurementResultType(string.Intern("GeneratorLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.GeneratorLevelMeter), AxisDataType.None, AxisDataType.GeneratorLevel, ResultDisplayType.Meter, false);
            GeneratorLevelVsFrequency = new MeasurementResultType(string.Intern("GeneratorLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.GeneratorLevelVsFrequency), AxisDataType.Frequency, AxisDataType.GeneratorLevel, ResultDisplayType.Xy, false);
            // SignalToNoiseRatio has only this meter. NoiseRatio, further down, is a different Y
            // type with its own meter and two Xy rows, so the two ratios never group together by
            // Y.
            SignalToNoiseRatioMeter = new MeasurementResultType(string.Intern("SignalToNoiseRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.SignalToNoiseRatioMeter), AxisDataType.None, AxisDataType.SignalToNoiseRatio, ResultDisplayType.Meter, false);
            ImdRatioVsMeasuredLevel = new MeasurementResultType(string.Intern("ImdRatioVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImdRatioVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.ImdRatio, ResultDisplayType.Xy, false);
            // Deviation, DynamicRange, FrequencyShift, Enob and QpeakLevel each have a single
            // Meter row and no Xy form anywhere in this table.
            DeviationMeter = new MeasurementResultType(string.Intern("DeviationMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DeviationMeter), AxisDataType.None, AxisDataType.Deviation, ResultDisplayType.Meter, false);
            DynamicRangeMeter = new MeasurementResultType(string.Intern("DynamicRangeMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DynamicRangeMeter), AxisDataType.None, AxisDataType.DynamicRange, ResultDisplayType.Meter, false);
            // DimRatio is the Y type of four rows: this meter, DimRatioVsMeasuredLevel,
            // DimRatioVsLevel with a GeneratorLevel X, and the VerticalBar row
            // DimDistortionProductRatio with a Frequency X.
            DimRatioMeter = new MeasurementResultType(string.Intern("DimRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DimRatioMeter), AxisDataType.None, AxisDataType.DimRatio, ResultDisplayType.Meter, false);
            DimRatioVsMeasuredLevel = new MeasurementResultType(string.Intern("DimRatioVsMeasuredLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DimRatioVsMeasuredLevel), AxisDataType.MeasuredLevel, AxisDataType.DimRatio, ResultDisplayType.Xy, false);
            // DelayVsTime and DelayVsTimeResampled pass identical arguments: Time, Delay, Xy and
            // false. The Delay Y type is also used by three meters, DelayMeter, AverageDelayMeter
            // and DelaySecondsMeter, which share every argument with one another.
            DelayVsTime = new MeasurementResultType(string.Intern("DelayVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.DelayVsTime), AxisDataType.Time, AxisDataType.Delay, ResultDisplayType.Xy, false);
            FrequencyShiftMeter = new MeasurementResultType(string.Intern("FrequencyShiftMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrequencyShiftMeter), AxisDataType.None, AxisDataType.FrequencyShift, ResultDisplayType.Meter, false);
            // HarmonicSumRatioMeter and HarmonicSumLevelMeter are the only derived rows with
            // ResultDisplayType.Meter among the measured quantities. Their X axis is still None,
            // unlike the derived Xy rows, which use AxisDataType.Derived.
            HarmonicSumRatioMeter = new MeasurementResultType(string.Intern("HarmonicSumRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.HarmonicSumRatioMeter), AxisDataType.None, AxisDataType.HarmonicSumRatio, ResultDisplayType.Meter, true);
            HarmonicSumLevelMeter = new MeasurementResultType(string.Intern("HarmonicSumLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.HarmonicSumLevelMeter), AxisDataType.None, AxisDataType.HarmonicSumLevel, ResultDisplayType.Meter, true);
            EnobMeter = new MeasurementResultType(string.Intern("EnobMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.EnobMeter), AxisDataType.None, AxisDataType.Enob, ResultDisplayType.Meter, false);
            QpeakLevelMeter = new MeasurementResultType(string.Intern("QpeakLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.QpeakLevelMeter), AxisDataType.None, AxisDataType.QpeakLevel, ResultDisplayType.Meter, false);
            // Psr, PsrPlusN, Psrr and PsrrPlusN each get exactly one Meter row and one VsFrequency
            // row, built as adjacent pairs. That makes four distinct Y types and eight instances,
            // with no other X variant.
            PsrMeter = new MeasurementResultType(string.Intern("PsrMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrMeter), AxisDataType.None, AxisDataType.Psr, ResultDisplayType.Meter, false);
            PsrVsFrequency = new MeasurementResultType(string.Intern("PsrVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrVsFrequency), AxisDataType.Frequency, AxisDataType.Psr, ResultDisplayType.Xy, false);
            PsrPlusNMeter = new MeasurementResultType(string.Intern("PsrPlusNMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrPlusNMeter), AxisDataType.None, AxisDataType.PsrPlusN, ResultDisplayType.Meter, false);
            PsrPlusNVsFrequency = new MeasurementResultType(string.Intern("PsrPlusNVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrPlusNVsFrequency), AxisDataType.Frequency, AxisDataType.PsrPlusN, ResultDisplayType.Xy, false);
            PsrrMeter = new MeasurementResultType(string.Intern("PsrrMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrrMeter), AxisDataType.None, AxisDataType.Psrr, ResultDisplayType.Meter, false);
            PsrrVsFrequency = new MeasurementResultType(string.Intern("PsrrVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrrVsFrequency), AxisDataType.Frequency, AxisDataType.Psrr, ResultDisplayType.Xy, false);
            PsrrPlusNMeter = new MeasurementResultType(string.Intern("PsrrPlusNMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrrPlusNMeter), AxisDataType.None, AxisDataType.PsrrPlusN, ResultDisplayType.Meter, false);
            PsrrPlusNVsFrequency = new MeasurementResultType(string.Intern("PsrrPlusNVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.PsrrPlusNVsFrequency), AxisDataType.Frequency, AxisDataType.PsrrPlusN, ResultDisplayType.Xy, false);
            // PesqMeter and PolqaMeter have Y types of their own, Pesq and Polqa. MosMeter,
            // MosAverageMeter and the Polqa Mos rows share Mos or MosAverage instead. A search by
            // Y type therefore groups PolqaMosMeter with MosMeter, not with PolqaMeter.
            PesqMeter = new MeasurementResultType(string.Intern("PesqMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PesqMeter), AxisDataType.None, AxisDataType.Pesq, ResultDisplayType.Meter, false);
            PolqaMeter = new MeasurementResultType(string.Intern("PolqaMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PolqaMeter), AxisDataType.None, AxisDataType.Polqa, ResultDisplayType.Meter, false);
            // MosMeter and PolqaMosMeter pass identical arguments: None, Mos, Meter and false.
            // MosAverageMeter likewise matches PolqaMosAverageMeter. Only the name and the display
            // string tell each pair apart.
            MosMeter = new MeasurementResultType(string.Intern("MosMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.MosMeter), AxisDataType.None, AxisDataType.Mos, ResultDisplayType.Meter, false);
            // MosVsTime is the only Mos row with a Time X. FileMos and PolqaFileMos use FileNumber
            // instead, so a Mos result plotted per file and one plotted over time never share an X
            // type.
            MosVsTime = new MeasurementResultType(string.Intern("MosVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.MosVsTime), AxisDataType.Time, AxisDataType.Mos, ResultDisplayType.Xy, false);
            MosAverageMeter = new MeasurementResultType(string.Intern("MosAverageMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.MosAverageMeter), AxisDataType.None, AxisDataType.MosAverage, ResultDisplayType.Meter, false);
            ModulatedNoiseRatioMeter = new MeasurementResultType(string.Intern("ModulatedNoiseRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ModulatedNoiseRatioMeter), AxisDataType.None, AxisDataType.ModulatedNoiseRatio, ResultDisplayType.Meter, false);
            // NoiseLevelMeter and NoiseRmsLevelMeter, near the end, both carry NoiseLevel on Y
            // with a None X, Meter display and false, so their arguments are identical apart from
            // the name. The Noise families list GeneratorLevel before Frequency, the reverse of
            // the regular blocks.
            NoiseLevelMeter = new MeasurementResultType(string.Intern("NoiseLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseLevelMeter), AxisDataType.None, AxisDataType.NoiseLevel, ResultDisplayType.Meter, false);
            NoiseLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("NoiseLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.NoiseLevel, ResultDisplayType.Xy, false);
            NoiseLevelVsFrequency = new MeasurementResultType(string.Intern("NoiseLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseLevelVsFrequency), AxisDataType.Frequency, AxisDataType.NoiseLevel, ResultDisplayType.Xy, false);
            // NoiseRatio mirrors NoiseLevel: a meter plus GeneratorLevel and Frequency Xy rows in
            // the same order. Together they give three results for each of the two quantities.
            NoiseRatioMeter = new MeasurementResultType(string.Intern("NoiseRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseRatioMeter), AxisDataType.None, AxisDataType.NoiseRatio, ResultDisplayType.Meter, false);
            NoiseRatioVsGeneratorLevel = new MeasurementResultType(string.Intern("NoiseRatioVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseRatioVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.NoiseRatio, ResultDisplayType.Xy, false);
            NoiseRatioVsFrequency = new MeasurementResultType(string.Intern("NoiseRatioVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseRatioVsFrequency), AxisDataType.Frequency, AxisDataType.NoiseRatio, ResultDisplayType.Xy, false);
            // SampleRate is yet another Y type, separate from InputSampleRate. SampleRateMeter and
            // InputSampleRateMeter are therefore not interchangeable in a search by Y.
            SampleRateMeter = new MeasurementResultType(string.Intern("SampleRateMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.SampleRateMeter), AxisDataType.None, AxisDataType.SampleRate, ResultDisplayType.Meter, false);
            // FftSpectrumMonitor has the same axes and display kind as FFTSpectrum further down.
            // They differ only in name, and the lookup keys differ in case ("Fft" and "FFT"),
            // which matters because the dictionary uses the default case-sensitive comparer.
            FftSpectrumMonitor = new MeasurementResultType(string.Intern("FftSpectrumMonitor"), ApiResourceService.GetString(MeasurementResultTypeEnum.FftSpectrumMonitor), AxisDataType.FftFrequency, AxisDataType.FftLevel, ResultDisplayType.Xy, false);
            // ScopeMonitor and Scope share ScopeTime and InstantaneousLevel, so they too differ
            // only in name.
            ScopeMonitor = new MeasurementResultType(string.Intern("ScopeMonitor"), ApiResourceService.GetString(MeasurementResultTypeEnum.ScopeMonitor), AxisDataType.ScopeTime, AxisDataType.InstantaneousLevel, ResultDisplayType.Xy, false);
            // LevelAndDistortion plots Level against Frequency, the same axes as LevelVsFrequency.
            // It is still a separate instance, with its own name and display string.
            LevelAndDistortion = new MeasurementResultType(string.Intern("LevelAndDistortion"), ApiResourceService.GetString(MeasurementResultTypeEnum.LevelAndDistortion), AxisDataType.Frequency, AxisDataType.Level, ResultDisplayType.Xy, false);
            // EnergyTimeCurve puts Time on X, the same member the regular Vs-Time rows use, and
            // Energy on Y, a type no other row here carries.
            EnergyTimeCurve = new MeasurementResultType(string.Intern("EnergyTimeCurve"), ApiResourceService.GetString(MeasurementResultTypeEnum.EnergyTimeCurve), AxisDataType.Time, AxisDataType.Energy, ResultDisplayType.Xy, false);
            // Spectrum results use FftFrequency for X rather than Frequency. That keeps FFT bin
            // axes apart from swept-frequency axes.
            TdPlusNSpectrum = new MeasurementResultType(string.Intern("TdPlusNSpectrum"), ApiResourceService.GetString(MeasurementResultTypeEnum.TdPlusNSpectrum), AxisDataType.FftFrequency, AxisDataType.TdPlusNLevel, ResultDisplayType.Xy, false);
            // ImpulseResponse and ImpulseResponseWithWindow share identical axes. Only the name
            // tells them apart.
            ImpulseResponse = new MeasurementResultType(string.Intern("ImpulseResponse"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImpulseResponse), AxisDataType.Time, AxisDataType.ImpulseResponse, ResultDisplayType.Xy, false);
            ImpulseResponseWithWindow = new MeasurementResultType(string.Intern("ImpulseResponseWithWindow"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImpulseResponseWithWindow), AxisDataType.Time, AxisDataType.ImpulseResponse, ResultDisplayType.Xy, false);
            // The window itself has its own Y type, ImpulseResponseWindow, rather than reusing
            // ImpulseResponse.
            ImpulseResponseWindow = new MeasurementResultType(string.Intern("ImpulseResponseWindow"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImpulseResponseWindow), AxisDataType.Time, AxisDataType.ImpulseResponseWindow, ResultDisplayType.Xy, false);
            // AmplitudeSpectralDensity and PowerSpectralDensity have Y types of their own,
            // separate from the FftLevel that FFTSpectrum uses. All three share FftFrequency on X,
            // so only the Y type separates a density spectrum from a plain FFT spectrum.
            AmplitudeSpectralDensity = new MeasurementResultType(string.Intern("AmplitudeSpectralDensity"), ApiResourceService.GetString(MeasurementResultTypeEnum.AmplitudeSpectralDensity), AxisDataType.FftFrequency, AxisDataType.AmplitudeSpectralDensity, ResultDisplayType.Xy, false);
            PowerSpectralDensity = new MeasurementResultType(string.Intern("PowerSpectralDensity"), ApiResourceService.GetString(MeasurementResultTypeEnum.PowerSpectralDensity), AxisDataType.FftFrequency, AxisDataType.PowerSpectralDensity, ResultDisplayType.Xy, false);
            // Reference spectra reuse the Y data type of the live spectra, so they are told apart
            // only by name.
            AmplitudeSpectralDensityReference = new MeasurementResultType(string.Intern("AmplitudeSpectralDensityReference"), ApiResourceService.GetString(MeasurementResultTypeEnum.AmplitudeSpectralDensityReference), AxisDataType.FftFrequency, AxisDataType.AmplitudeSpectralDensity, ResultDisplayType.Xy, false);
            PowerSpectralDensityReference = new MeasurementResultType(string.Intern("PowerSpectralDensityReference"), ApiResourceService.GetString(MeasurementResultTypeEnum.PowerSpectralDensityReference), AxisDataType.FftFrequency, AxisDataType.PowerSpectralDensity, ResultDisplayType.Xy, false);
            // FileMos and PolqaFileMos put a file index on X through AxisDataType.FileNumber.
            FileMos = new MeasurementResultType(string.Intern("FileMos"), ApiResourceService.GetString(MeasurementResultTypeEnum.FileMos), AxisDataType.FileNumber, AxisDataType.Mos, ResultDisplayType.Xy, false);
            PolqaFileMos = new MeasurementResultType(string.Intern("PolqaFileMos"), ApiResourceService.GetString(MeasurementResultTypeEnum.PolqaFileMos), AxisDataType.FileNumber, AxisDataType.Mos, ResultDisplayType.Xy, false);
            PolqaMosAverageMeter = new MeasurementResultType(string.Intern("PolqaMosAverageMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PolqaMosAverageMeter), AxisDataType.None, AxisDataType.MosAverage, ResultDisplayType.Meter, false);
            PolqaMosMeter = new MeasurementResultType(string.Intern("PolqaMosMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.PolqaMosMeter), AxisDataType.None, AxisDataType.Mos, ResultDisplayType.Meter, false);
            // Waveform results use WaveformTime for X, which is separate from Time and ScopeTime.
            // ReferenceWaveform alone uses InstantaneousOutputLevel for Y.
            AcquiredWaveform = new MeasurementResultType(string.Intern("AcquiredWaveform"), ApiResourceService.GetString(MeasurementResultTypeEnum.AcquiredWaveform), AxisDataType.WaveformTime, AxisDataType.InstantaneousLevel, ResultDisplayType.Xy, false);
            ReferenceWaveform = new MeasurementResultType(string.Intern("ReferenceWaveform"), ApiResourceService.GetString(MeasurementResultTypeEnum.ReferenceWaveform), AxisDataType.WaveformTime, AxisDataType.InstantaneousOutputLevel, ResultDisplayType.Xy, false);
            // AcquiredWaveform and both AcquiredCrosstalkWaveform rows pass the same WaveformTime,
            // InstantaneousLevel, Xy and false. The driven and undriven waveforms therefore differ
            // from the plain acquired waveform only by name.
            AcquiredCrosstalkWaveformOneChannelDriven = new MeasurementResultType(string.Intern("AcquiredCrosstalkWaveformOneChannelDriven"), ApiResourceService.GetString(MeasurementResultTypeEnum.AcquiredCrosstalkWaveformOneChannelDriven), AxisDataType.WaveformTime, AxisDataType.InstantaneousLevel, ResultDisplayType.Xy, false);
            AcquiredCrosstalkWaveformOneChannelUndriven = new MeasurementResultType(string.Intern("AcquiredCrosstalkWaveformOneChannelUndriven"), ApiResourceService.GetString(MeasurementResultTypeEnum.AcquiredCrosstalkWaveformOneChannelUndriven), AxisDataType.WaveformTime, AxisDataType.InstantaneousLevel, ResultDisplayType.Xy, false);
            Scope = new MeasurementResultType(string.Intern("Scope"), ApiResourceService.GetString(MeasurementResultTypeEnum.Scope), AxisDataType.ScopeTime, AxisDataType.InstantaneousLevel, ResultDisplayType.Xy, false);
            FFTSpectrum = new MeasurementResultType(string.Intern("FFTSpectrum"), ApiResourceService.GetString(MeasurementResultTypeEnum.FFTSpectrum), AxisDataType.FftFrequency, AxisDataType.FftLevel, ResultDisplayType.Xy, false);
            // FFTSpectrumReference also passes FftFrequency and FftLevel. Three rows,
            // FftSpectrumMonitor, FFTSpectrum and FFTSpectrumReference, share every argument
            // except the name.
            FFTSpectrumReference = new MeasurementResultType(string.Intern("FFTSpectrumReference"), ApiResourceService.GetString(MeasurementResultTypeEnum.FFTSpectrumReference), AxisDataType.FftFrequency, AxisDataType.FftLevel, ResultDisplayType.Xy, false);
            // InstantaneousErrorRate passes exactly the arguments of ErrorRateVsTime: Time,
            // ErrorRate, Xy and false. Two separate instances thus describe the same axes, and
            // only the name picks one.
            InstantaneousErrorRate = new MeasurementResultType(string.Intern("InstantaneousErrorRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.InstantaneousErrorRate), AxisDataType.Time, AxisDataType.ErrorRate, ResultDisplayType.Xy, false);
            // CumulativeErrors and TotalErrors share the Errors Y type, one as a Time plot and one
            // as a meter. Errors is separate from ErrorRate, so neither row groups with the
            // ErrorRate block.
            CumulativeErrors = new MeasurementResultType(string.Intern("CumulativeErrors"), ApiResourceService.GetString(MeasurementResultTypeEnum.CumulativeErrors), AxisDataType.Time, AxisDataType.Errors, ResultDisplayType.Xy, false);
            // Linearity plots RelativeLevel against GeneratorLevel. The LinearityVsJitterLevel
            // rows further down use a separate Linearity Y type.
            Linearity = new MeasurementResultType(string.Intern("Linearity"), ApiResourceService.GetString(MeasurementResultTypeEnum.Linearity), AxisDataType.GeneratorLevel, AxisDataType.RelativeLevel, ResultDisplayType.Xy, false);
            RubAndBuzzCrestFactor = new MeasurementResultType(string.Intern("RubAndBuzzCrestFactor"), ApiResourceService.GetString(MeasurementResultTypeEnum.RubAndBuzzCrestFactor), AxisDataType.Frequency, AxisDataType.RubAndBuzzCrestFactor, ResultDisplayType.Xy, false);
            // All RubAndBuzz rows use the swept Frequency X, not FftFrequency. Their Y types are
            // RubAndBuzzCrestFactor, RubAndBuzzPeakRatio, Phons for RubAndBuzzLoudness, and
            // SoneTracRubAndBuzz.
            RubAndBuzzPeakRatio = new MeasurementResultType(string.Intern("RubAndBuzzPeakRatio"), ApiResourceService.GetString(MeasurementResultTypeEnum.RubAndBuzzPeakRatio), AxisDataType.Frequency, AxisDataType.RubAndBuzzPeakRatio, ResultDisplayType.Xy, false);
            // RubAndBuzz has the same axes as RubAndBuzzCrestFactor.
            RubAndBuzz = new MeasurementResultType(string.Intern("RubAndBuzz"), ApiResourceService.GetString(MeasurementResultTypeEnum.RubAndBuzz), AxisDataType.Frequency, AxisDataType.RubAndBuzzCrestFactor, ResultDisplayType.Xy, false);
            // The four Impedance rows sweep Frequency, while the four Frf spectra further down use
            // FftFrequency. Each family has its own magnitude, phase, real and imaginary Y types,
            // eight distinct members in all, so the two families never share a Y type.
            ImpedanceMagnitude = new MeasurementResultType(string.Intern("ImpedanceMagnitude"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImpedanceMagnitude), AxisDataType.Frequency, AxisDataType.ImpedanceMagnitude, ResultDisplayType.Xy, false);
            ImpedancePhase = new MeasurementResultType(string.Intern("ImpedancePhase"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImpedancePhase), AxisDataType.Frequency, AxisDataType.ImpedancePhase, ResultDisplayType.Xy, false);
            ImpedanceReal = new MeasurementResultType(string.Intern("ImpedanceReal"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImpedanceReal), AxisDataType.Frequency, AxisDataType.ImpedanceReal, ResultDisplayType.Xy, false);
            ImpedanceImaginary = new MeasurementResultType(string.Intern("ImpedanceImaginary"), ApiResourceService.GetString(MeasurementResultTypeEnum.ImpedanceImaginary), AxisDataType.Frequency, AxisDataType.ImpedanceImaginary, ResultDisplayType.Xy, false);
            // NoiseDensitySpectrum uses FftFrequency with its own NoiseDensity Y, separate from
            // NoiseLevel. It does not group with the NoiseLevel meter or Xy rows.
            NoiseDensitySpectrum = new MeasurementResultType(string.Intern("NoiseDensitySpectrum"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseDensitySpectrum), AxisDataType.FftFrequency, AxisDataType.NoiseDensity, ResultDisplayType.Xy, false);
            DelayVsTimeResampled = new MeasurementResultType(string.Intern("DelayVsTimeResampled"), ApiResourceService.GetString(MeasurementResultTypeEnum.DelayVsTimeResampled), AxisDataType.Time, AxisDataType.Delay, ResultDisplayType.Xy, false);
            // The custom result types carry placeholder axis types, CustomX and CustomY here and
            // Custom for CustomMeterResult. The code does not fix the quantity they hold.
            CustomXYResult = new MeasurementResultType(string.Intern("CustomXYResult"), ApiResourceService.GetString(MeasurementResultTypeEnum.CustomXYResult), AxisDataType.CustomX, AxisDataType.CustomY, ResultDisplayType.Xy, false);
            // The X axis here is GeneratorLevel, while DimRatioVsMeasuredLevel uses MeasuredLevel.
            DimRatioVsLevel = new MeasurementResultType(string.Intern("DimRatioVsLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DimRatioVsLevel), AxisDataType.GeneratorLevel, AxisDataType.DimRatio, ResultDisplayType.Xy, false);
            // The driven and undriven crosstalk results share identical axes and differ only in
            // name.
            CrosstalkOneChannelUndriven = new MeasurementResultType(string.Intern("CrosstalkOneChannelUndriven"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrosstalkOneChannelUndriven), AxisDataType.Frequency, AxisDataType.Crosstalk, ResultDisplayType.Xy, false);
            CrosstalkOneChannelDriven = new MeasurementResultType(string.Intern("CrosstalkOneChannelDriven"), ApiResourceService.GetString(MeasurementResultTypeEnum.CrosstalkOneChannelDriven), AxisDataType.Frequency, AxisDataType.Crosstalk, ResultDisplayType.Xy, false);
            // RelativeLevelVsFrequency and Linearity share the RelativeLevel Y type but differ in
            // X, Frequency here and GeneratorLevel there.
            RelativeLevelVsFrequency = new MeasurementResultType(string.Intern("RelativeLevelVsFrequency"), ApiResourceService.GetString(MeasurementResultTypeEnum.RelativeLevelVsFrequency), AxisDataType.Frequency, AxisDataType.RelativeLevel, ResultDisplayType.Xy, false);
            // This row gives AverageJitterLevel its third jitter X, the plain JitterLevel, beside
            // the Ui and Sec rows of its block. It is built here, apart from the other JitterLevel
            // extras, which has no effect on the instance or its key.
            AverageJitterLevelVsJitterLevel = new MeasurementResultType(string.Intern("AverageJitterLevelVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageJitterLevelVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.AverageJitterLevel, ResultDisplayType.Xy, false);
            // The Linearity Y type appears only in this row and the next two, one for each jitter
            // X type: JitterLevel, JitterLevelUi and JitterLevelSec. There is no Linearity meter.
            LinearityVsJitterLevel = new MeasurementResultType(string.Intern("LinearityVsJitterLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.LinearityVsJitterLevel), AxisDataType.JitterLevel, AxisDataType.Linearity, ResultDisplayType.Xy, false);
            LinearityVsJitterLevelUi = new MeasurementResultType(string.Intern("LinearityVsJitterLevelUi"), ApiResourceService.GetString(MeasurementResultTypeEnum.LinearityVsJitterLevelUi), AxisDataType.JitterLevelUi, AxisDataType.Linearity, ResultDisplayType.Xy, false);
            LinearityVsJitterLevelSec = new MeasurementResultType(string.Intern("LinearityVsJitterLevelSec"), ApiResourceService.GetString(MeasurementResultTypeEnum.LinearityVsJitterLevelSec), AxisDataType.JitterLevelSec, AxisDataType.Linearity, ResultDisplayType.Xy, false);
            FrfMagnitudeSpectrum = new MeasurementResultType(string.Intern("FrfMagnitudeSpectrum"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrfMagnitudeSpectrum), AxisDataType.FftFrequency, AxisDataType.FrfMagnitude, ResultDisplayType.Xy, false);
            FrfPhaseSpectrum = new MeasurementResultType(string.Intern("FrfPhaseSpectrum"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrfPhaseSpectrum), AxisDataType.FftFrequency, AxisDataType.FrfPhase, ResultDisplayType.Xy, false);
            FrfRealSpectrum = new MeasurementResultType(string.Intern("FrfRealSpectrum"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrfRealSpectrum), AxisDataType.FftFrequency, AxisDataType.FrfReal, ResultDisplayType.Xy, false);
            FrfImaginarySpectrum = new MeasurementResultType(string.Intern("FrfImaginarySpectrum"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrfImaginarySpectrum), AxisDataType.FftFrequency, AxisDataType.FrfImaginary, ResultDisplayType.Xy, false);
            // Coherence shares the FftFrequency X with the Frf spectra but has its own Coherence Y
            // type.
            Coherence = new MeasurementResultType(string.Intern("Coherence"), ApiResourceService.GetString(MeasurementResultTypeEnum.Coherence), AxisDataType.FftFrequency, AxisDataType.Coherence, ResultDisplayType.Xy, false);
            // FrfImpulseResponse puts Time on X, not FftFrequency. Its Y type is its own and
            // separate from the ImpulseResponse type that ImpulseResponse and
            // ImpulseResponseWithWindow share.
            FrfImpulseResponse = new MeasurementResultType(string.Intern("FrfImpulseResponse"), ApiResourceService.GetString(MeasurementResultTypeEnum.FrfImpulseResponse), AxisDataType.Time, AxisDataType.FrfImpulseResponse, ResultDisplayType.Xy, false);
            // The Ansi and Iec variants differ in their X data type, SmpteModAxisFrequency1 and
            // SmpteModAxisFrequency2. That is the only field that tells the Total pair apart.
            TotalDifferenceFrequencyDistortionAnsi = new MeasurementResultType(string.Intern("TotalDifferenceFrequencyDistortionAnsi"), ApiResourceService.GetString(MeasurementResultTypeEnum.TotalDifferenceFrequencyDistortionAnsi), AxisDataType.SmpteModAxisFrequency1, AxisDataType.TotalDifferenceFrequencyDistortion, ResultDisplayType.Xy, false);
            TotalDifferenceFrequencyDistortionIec = new MeasurementResultType(string.Intern("TotalDifferenceFrequencyDistortionIec"), ApiResourceService.GetString(MeasurementResultTypeEnum.TotalDifferenceFrequencyDistortionIec), AxisDataType.SmpteModAxisFrequency2, AxisDataType.TotalDifferenceFrequencyDistortion, ResultDisplayType.Xy, false);
            DifferenceFrequencyDistortionAnsi = new MeasurementResultType(string.Intern("DifferenceFrequencyDistortionAnsi"), ApiResourceService.GetString(MeasurementResultTypeEnum.DifferenceFrequencyDistortionAnsi), AxisDataType.SmpteModAxisFrequency1, AxisDataType.DifferenceFrequencyDistortion, ResultDisplayType.Xy, false);
            // The Iec variant uses DifferenceFrequencyDistortionRatio for Y, while the Ansi row
            // above uses DifferenceFrequencyDistortion.
            DifferenceFrequencyDistortionIec = new MeasurementResultType(string.Intern("DifferenceFrequencyDistortionIec"), ApiResourceService.GetString(MeasurementResultTypeEnum.DifferenceFrequencyDistortionIec), AxisDataType.SmpteModAxisFrequency2, AxisDataType.DifferenceFrequencyDistortionRatio, ResultDisplayType.Xy, false);
            // HOHD passes a Y member also named HOHD and a swept Frequency X. The same name is
            // used as it stands for the field, the key, the enum member and the Y type.
            HOHD = new MeasurementResultType(string.Intern("HOHD"), ApiResourceService.GetString(MeasurementResultTypeEnum.HOHD), AxisDataType.Frequency, AxisDataType.HOHD, ResultDisplayType.Xy, false);
            RubAndBuzzLoudness = new MeasurementResultType(string.Intern("RubAndBuzzLoudness"), ApiResourceService.GetString(MeasurementResultTypeEnum.RubAndBuzzLoudness), AxisDataType.Frequency, AxisDataType.Phons, ResultDisplayType.Xy, false);
            SoneTracRubAndBuzz = new MeasurementResultType(string.Intern("SoneTracRubAndBuzz"), ApiResourceService.GetString(MeasurementResultTypeEnum.SoneTracRubAndBuzz), AxisDataType.Frequency, AxisDataType.SoneTracRubAndBuzz, ResultDisplayType.Xy, false);
            // SoneTracResidualWaveform carries InstantaneousLevel on Y like the waveform and scope
            // rows, but its X is the plain Time member rather than WaveformTime or ScopeTime. A
            // search by X type does not group it with them.
            SoneTracResidualWaveform = new MeasurementResultType(string.Intern("SoneTracResidualWaveform"), ApiResourceService.GetString(MeasurementResultTypeEnum.SoneTracResidualWaveform), AxisDataType.Time, AxisDataType.InstantaneousLevel, ResultDisplayType.Xy, false);
            // Derived Xy results put AxisDataType.Derived on X and pass true for the derived flag.
            // Their X axis is not fixed by this table.
            Smooth = new MeasurementResultType(string.Intern("Smooth"), ApiResourceService.GetString(MeasurementResultTypeEnum.Smooth), AxisDataType.Derived, AxisDataType.Smooth, ResultDisplayType.Xy, true);
            // The trailing flag is true in eighteen rows: the ten Xy rows from here to Eq, the six
            // meters from MeterStatistics to SensitivityMeter, and the two harmonic-sum meters.
            // Every other row passes false.
            SmoothTimeDomain = new MeasurementResultType(string.Intern("SmoothTimeDomain"), ApiResourceService.GetString(MeasurementResultTypeEnum.SmoothTimeDomain), AxisDataType.Derived, AxisDataType.SmoothTimeDomain, ResultDisplayType.Xy, true);
            XYStatistics = new MeasurementResultType(string.Intern("XYStatistics"), ApiResourceService.GetString(MeasurementResultTypeEnum.XYStatistics), AxisDataType.Derived, AxisDataType.Statistics, ResultDisplayType.Xy, true);
            Normalize = new MeasurementResultType(string.Intern("Normalize"), ApiResourceService.GetString(MeasurementResultTypeEnum.Normalize), AxisDataType.Derived, AxisDataType.Normalize, ResultDisplayType.Xy, true);
            // OffsetXY and OffsetMeter share the Offset Y type. CompareXY and CompareMeter share
            // Compare, XYStatistics and MeterStatistics share Statistics, and SensitivityXY and
            // SensitivityMeter share Sensitivity. In each pair the X type, Derived or None, and
            // the display kind are what tell the two apart.
            OffsetXY = new MeasurementResultType(string.Intern("OffsetXY"), ApiResourceService.GetString(MeasurementResultTypeEnum.OffsetXY), AxisDataType.Derived, AxisDataType.Offset, ResultDisplayType.Xy, true);
            CompareXY = new MeasurementResultType(string.Intern("CompareXY"), ApiResourceService.GetString(MeasurementResultTypeEnum.CompareXY), AxisDataType.Derived, AxisDataType.Compare, ResultDisplayType.Xy, true);
            // SpecifyXYDataPoints and SpecifyXYSingleDataPoint have different Y types, so unlike
            // the Offset or Compare rows they do not form a pair that shares a Y type.
            SpecifyXYDataPoints = new MeasurementResultType(string.Intern("SpecifyXYDataPoints"), ApiResourceService.GetString(MeasurementResultTypeEnum.SpecifyXYDataPoints), AxisDataType.Derived, AxisDataType.SpecifyXYDataPoints, ResultDisplayType.Xy, true);
            SensitivityXY = new MeasurementResultType(string.Intern("SensitivityXY"), ApiResourceService.GetString(MeasurementResultTypeEnum.SensitivityXY), AxisDataType.Derived, AxisDataType.Sensitivity, ResultDisplayType.Xy, true);
            AnsiS322FitLimitsXY = new MeasurementResultType(string.Intern("AnsiS322FitLimitsXY"), ApiResourceService.GetString(MeasurementResultTypeEnum.AnsiS322FitLimitsXY), AxisDataType.Derived, AxisDataType.AnsiS322FitLimits, ResultDisplayType.Xy, true);
            // Smooth, SmoothTimeDomain, Normalize, AnsiS322FitLimitsXY and Eq have no meter
            // counterpart. DataDistribution, among the later meters with a true flag, has no Xy
            // counterpart.
            Eq = new MeasurementResultType(string.Intern("Eq"), ApiResourceService.GetString(MeasurementResultTypeEnum.Eq), AxisDataType.Derived, AxisDataType.Eq, ResultDisplayType.Xy, true);
            // AverageErrorRate and TotalErrors are meters whose names lack the Meter suffix, so
            // that suffix is not a reliable test for a meter. Read the display type instead.
            AverageErrorRate = new MeasurementResultType(string.Intern("AverageErrorRate"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageErrorRate), AxisDataType.None, AxisDataType.ErrorRate, ResultDisplayType.Meter, false);
            TotalErrors = new MeasurementResultType(string.Intern("TotalErrors"), ApiResourceService.GetString(MeasurementResultTypeEnum.TotalErrors), AxisDataType.None, AxisDataType.Errors, ResultDisplayType.Meter, false);
            // TotalRmsLevelMeter, ToneRmsLevelMeter and MaximumToneLevelMeter pass the same
            // arguments as LevelMeter: None, Level, Meter and false. These four instances cannot
            // be told apart by axis or display kind.
            TotalRmsLevelMeter = new MeasurementResultType(string.Intern("TotalRmsLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.TotalRmsLevelMeter), AxisDataType.None, AxisDataType.Level, ResultDisplayType.Meter, false);
            ToneRmsLevelMeter = new MeasurementResultType(string.Intern("ToneRmsLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ToneRmsLevelMeter), AxisDataType.None, AxisDataType.Level, ResultDisplayType.Meter, false);
            MaximumToneLevelMeter = new MeasurementResultType(string.Intern("MaximumToneLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.MaximumToneLevelMeter), AxisDataType.None, AxisDataType.Level, ResultDisplayType.Meter, false);
            // ToneInterchannelPhaseMeter repeats PhaseMeter's arguments, and ToneCrosstalkMeter,
            // on the next row, repeats CrosstalkMeter's. Each Tone meter differs from its plain
            // counterpart only in name.
            ToneInterchannelPhaseMeter = new MeasurementResultType(string.Intern("ToneInterchannelPhaseMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ToneInterchannelPhaseMeter), AxisDataType.None, AxisDataType.Phase, ResultDisplayType.Meter, false);
            ToneCrosstalkMeter = new MeasurementResultType(string.Intern("ToneCrosstalkMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.ToneCrosstalkMeter), AxisDataType.None, AxisDataType.Crosstalk, ResultDisplayType.Meter, false);
            // DataTable rows use table-specific axis types, such as TransitionTime, Frames,
            // PolqaTable and TedsTabularData, rather than numeric axes.
            Metadata = new MeasurementResultType(string.Intern("Metadata"), ApiResourceService.GetString(MeasurementResultTypeEnum.Metadata), AxisDataType.TransitionTime, AxisDataType.Metadata, ResultDisplayType.DataTable, false);
            // ThieleSmall and TedsDataTable use the same type on both axes.
            ThieleSmall = new MeasurementResultType(string.Intern("ThieleSmall"), ApiResourceService.GetString(MeasurementResultTypeEnum.ThieleSmall), AxisDataType.ThieleSmall, AxisDataType.ThieleSmall, ResultDisplayType.DataTable, false);
            // CompareBitstream is a DataTable with Frames on X and Bitstream on Y. No other row
            // uses either type.
            CompareBitstream = new MeasurementResultType(string.Intern("CompareBitstream"), ApiResourceService.GetString(MeasurementResultTypeEnum.CompareBitstream), AxisDataType.Frames, AxisDataType.Bitstream, ResultDisplayType.DataTable, false);
            AverageDelayMeter = new MeasurementResultType(string.Intern("AverageDelayMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.AverageDelayMeter), AxisDataType.None, AxisDataType.Delay, ResultDisplayType.Meter, false);
            CustomMeterResult = new MeasurementResultType(string.Intern("CustomMeterResult"), ApiResourceService.GetString(MeasurementResultTypeEnum.CustomMeterResult), AxisDataType.None, AxisDataType.Custom, ResultDisplayType.Meter, false);
            NoiseRmsLevelMeter = new MeasurementResultType(string.Intern("NoiseRmsLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.NoiseRmsLevelMeter), AxisDataType.None, AxisDataType.NoiseLevel, ResultDisplayType.Meter, false);
            CmrrMeter = new MeasurementResultType(string.Intern("CmrrMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.CmrrMeter), AxisDataType.None, AxisDataType.Cmrr, ResultDisplayType.Meter, false);
            // The four Cmrr meters all report AxisDataType.Cmrr and differ only in name.
            CmrrIecMeter = new MeasurementResultType(string.Intern("CmrrIecMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.CmrrIecMeter), AxisDataType.None, AxisDataType.Cmrr, ResultDisplayType.Meter, false);
            CmrrPin2Meter = new MeasurementResultType(string.Intern("CmrrPin2Meter"), ApiResourceService.GetString(MeasurementResultTypeEnum.CmrrPin2Meter), AxisDataType.None, AxisDataType.Cmrr, ResultDisplayType.Meter, false);
            CmrrPin3Meter = new MeasurementResultType(string.Intern("CmrrPin3Meter"), ApiResourceService.GetString(MeasurementResultTypeEnum.CmrrPin3Meter), AxisDataType.None, AxisDataType.Cmrr, ResultDisplayType.Meter, false);
            // TdPlusNLevelMeter shares its TdPlusNLevel Y type with TdPlusNSpectrum, which plots
            // it over FftFrequency. TdPlusNRatioMeter uses TdPlusNRatio, which has no spectrum
            // form.
            TdPlusNLevelMeter = new MeasurementResultType(string.Intern("TdPlusNLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.TdPlusNLevelMeter), AxisDataType.None, AxisDataType.TdPlusNLevel, ResultDisplayType.Meter, false);
            TdPlusNRatioMeter = new MeasurementResultType(string.Intern("TdPlusNRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.TdPlusNRatioMeter), AxisDataType.None, AxisDataType.TdPlusNRatio, ResultDisplayType.Meter, false);
            DelayMeter = new MeasurementResultType(string.Intern("DelayMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DelayMeter), AxisDataType.None, AxisDataType.Delay, ResultDisplayType.Meter, false);
            RmsLevelAcPlusDcMeter = new MeasurementResultType(string.Intern("RmsLevelAcPlusDcMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.RmsLevelAcPlusDcMeter), AxisDataType.None, AxisDataType.RmsLevelAcPlusDc, ResultDisplayType.Meter, false);
            // Derived meters use X None and pass true for the derived flag, like the harmonic-sum
            // meters above.
            MeterStatistics = new MeasurementResultType(string.Intern("MeterStatistics"), ApiResourceService.GetString(MeasurementResultTypeEnum.MeterStatistics), AxisDataType.None, AxisDataType.Statistics, ResultDisplayType.Meter, true);
            OffsetMeter = new MeasurementResultType(string.Intern("OffsetMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.OffsetMeter), AxisDataType.None, AxisDataType.Offset, ResultDisplayType.Meter, true);
            CompareMeter = new MeasurementResultType(string.Intern("CompareMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.CompareMeter), AxisDataType.None, AxisDataType.Compare, ResultDisplayType.Meter, true);
            DataDistribution = new MeasurementResultType(string.Intern("DataDistribution"), ApiResourceService.GetString(MeasurementResultTypeEnum.DataDistribution), AxisDataType.None, AxisDataType.DataDistribution, ResultDisplayType.Meter, true);
            SpecifyXYSingleDataPoint = new MeasurementResultType(string.Intern("SpecifyXYSingleDataPoint"), ApiResourceService.GetString(MeasurementResultTypeEnum.SpecifyXYSingleDataPoint), AxisDataType.None, AxisDataType.SpecifyXYSingleDataPoint, ResultDisplayType.Meter, true);
            SensitivityMeter = new MeasurementResultType(string.Intern("SensitivityMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.SensitivityMeter), AxisDataType.None, AxisDataType.Sensitivity, ResultDisplayType.Meter, true);
            // VerticalBar rows plot one value per distortion product. DimDistortionProductRatio
            // uses Frequency for X, while the other two use DistortionProductFrequency.
            DimDistortionProductRatio = new MeasurementResultType(string.Intern("DimDistortionProductRatio"), ApiResourceService.GetString(MeasurementResultTypeEnum.DimDistortionProductRatio), AxisDataType.Frequency, AxisDataType.DimRatio, ResultDisplayType.VerticalBar, false);
            // DistortionProductLevelMeter and DistortionProductRatioMeter end in Meter but use
            // VerticalBar display and a non-None X. The suffix marks a Meter display in neither
            // direction, so the display argument is the only dependable test.
            DistortionProductLevelMeter = new MeasurementResultType(string.Intern("DistortionProductLevelMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductLevelMeter), AxisDataType.DistortionProductFrequency, AxisDataType.DistortionProductLevel, ResultDisplayType.VerticalBar, false);
            DistortionProductRatioMeter = new MeasurementResultType(string.Intern("DistortionProductRatioMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductRatioMeter), AxisDataType.DistortionProductFrequency, AxisDataType.DistortionProductRatio, ResultDisplayType.VerticalBar, false);
            // PassFailResponse is a DataTable with X None.
            PassFailResponse = new MeasurementResultType(string.Intern("PassFailResponse"), ApiResourceService.GetString(MeasurementResultTypeEnum.PassFailResponse), AxisDataType.None, AxisDataType.PassFail, ResultDisplayType.DataTable, false);
            // PolqaDataTable has PolqaTable on X and TabularData on Y, while TedsDataTable uses
            // TedsTabularData on both. The two tables share no axis type.
            PolqaDataTable = new MeasurementResultType(string.Intern("PolqaDataTable"), ApiResourceService.GetString(MeasurementResultTypeEnum.PolqaDataTable), AxisDataType.PolqaTable, AxisDataType.TabularData, ResultDisplayType.DataTable, false);
            TedsDataTable = new MeasurementResultType(string.Intern("TedsDataTable"), ApiResourceService.GetString(MeasurementResultTypeEnum.TedsDataTable), AxisDataType.TedsTabularData, AxisDataType.TedsTabularData, ResultDisplayType.DataTable, false);
            // These two GeneratorLevel rows complete the DistortionProduct families. Each now has
            // Frequency, JitterLevel and GeneratorLevel Xy rows plus a VerticalBar meter, four
            // results per quantity.
            DistortionProductLevelVsGeneratorLevel = new MeasurementResultType(string.Intern("DistortionProductLevelVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductLevelVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.DistortionProductLevel, ResultDisplayType.Xy, false);
            DistortionProductRatioVsGeneratorLevel = new MeasurementResultType(string.Intern("DistortionProductRatioVsGeneratorLevel"), ApiResourceService.GetString(MeasurementResultTypeEnum.DistortionProductRatioVsGeneratorLevel), AxisDataType.GeneratorLevel, AxisDataType.DistortionProductRatio, ResultDisplayType.Xy, false);
            // CorrelationVsTime passes CrossCorrelation as its Y type, while the field, the key
            // and the enum member all use the name CorrelationVsTime.
            CorrelationVsTime = new MeasurementResultType(string.Intern("CorrelationVsTime"), ApiResourceService.GetString(MeasurementResultTypeEnum.CorrelationVsTime), AxisDataType.Time, AxisDataType.CrossCorrelation, ResultDisplayType.Xy, false);
            // DelaySecondsMeter passes the same None, Delay, Meter and false as DelayMeter and
            // AverageDelayMeter. None of the arguments marks a unit, so the three differ only in
            // name and display string.
            DelaySecondsMeter = new MeasurementResultType(string.Intern("DelaySecondsMeter"), ApiResourceService.GetString(MeasurementResultTypeEnum.DelaySecondsMeter), AxisDataType.None, AxisDataType.Delay, ResultDisplayType.Meter, false);
            // None is a meter with both axes None. It serves as the empty result type and is built
            // last, after every other instance.
            None = new MeasurementResultType(string.Intern("None"), ApiResourceService.GetString(MeasurementResultTypeEnum.None), AxisDataType.None, AxisDataType.None, ResultDisplayType.Meter, false);
            // The lookup is a plain Dictionary filled once here and never touched afterwards in
            // this code. Reads after type initialization do not race with writes.
            _resultTypeLookup = new Dictionary<string, MeasurementResultType>();
            // Entries are stored with the indexer rather than Add. A repeated key would silently
            // replace the earlier entry instead of throwing.
            _resultTypeLookup["DigitalInterfaceLevelMeter"] = DigitalInterfaceLevelMeter;
            // Each key literal is typed separately from the name literal in its construction row,
            // so the compiler does not tie the two together. Keeping every key equal to the name
            // passed for its field is what lets a lookup by an instance's own name return that
            // same instance.
            _resultTypeLookup["DigitalInterfaceLevelVsTime"] = DigitalInterfaceLevelVsTime;
            _resultTypeLookup["DigitalInterfaceLevelVsFrequency"] = DigitalInterfaceLevelVsFrequency;
            _resultTypeLookup["DigitalInterfaceLevelVsPhase"] = DigitalInterfaceLevelVsPhase;
            _resultTypeLookup["DigitalInterfaceLevelVsGeneratorLevel"] = DigitalInterfaceLevelVsGeneratorLevel;
            _resultTypeLookup["DigitalInterfaceLevelVsGeneratorOffset"] = DigitalInterfaceLevelVsGeneratorOffset;
            _resultTypeLookup["DigitalInterfaceLevelVsOutputSampleRate"] = DigitalInterfaceLevelVsOutputSampleRate;
            _resultTypeLookup["DigitalInterfaceLevelVsRefSyncOutputRate"] = DigitalInterfaceLevelVsRefSyncOutputRate;
            _resultTypeLookup["DigitalInterfaceLevelVsJitterLevelUi"] = DigitalInterfaceLevelVsJitterLevelUi;
            _resultTypeLookup["DigitalInterfaceLevelVsJitterLevelSec"] = DigitalInterfaceLevelVsJitterLevelSec;
            _resultTypeLookup["DigitalInterfaceLevelVsDcxDcv1Level"] = DigitalInterfaceLevelVsDcxDcv1Level;
            _resultTypeLookup["DigitalInterfaceLevelVsDcxDcv2Level"] = DigitalInterfaceLevelVsDcxDcv2Level;
            _resultTypeLookup["DigitalInterfaceLevelVsVBiasLevel"] = DigitalInterfaceLevelVsVBiasLevel;
            // The AverageJitterLevel keys begin the second run of thirteen. The meter of block n
            // is entry 13 × (n − 1) + 1, so this meter, with n = 2, is the fourteenth entry added.
            _resultTypeLookup["AverageJitterLevelMeter"] = AverageJitterLevelMeter;
            _resultTypeLookup["AverageJitterLevelVsTime"] = AverageJitterLevelVsTime;
            _resultTypeLookup["AverageJitterLevelVsFrequency"] = AverageJitterLevelVsFrequency;
            _resultTypeLookup["AverageJitterLevelVsPhase"] = AverageJitterLevelVsPhase;
            _resultTypeLookup["AverageJitterLevelVsGeneratorLevel"] = AverageJitterLevelVsGeneratorLevel;
            _resultTypeLookup["AverageJitterLevelVsGeneratorOffset"] = AverageJitterLevelVsGeneratorOffset;
            _resultTypeLookup["AverageJitterLevelVsOutputSampleRate"] = AverageJitterLevelVsOutputSampleRate;
            _resultTypeLookup["AverageJitterLevelVsRefSyncOutputRate"] = AverageJitterLevelVsRefSyncOutputRate;
            _resultTypeLookup["AverageJitterLevelVsJitterLevelUi"] = AverageJitterLevelVsJitterLevelUi;
            _resultTypeLookup["AverageJitterLevelVsJitterLevelSec"] = AverageJitterLevelVsJitterLevelSec;
            _resultTypeLookup["AverageJitterLevelVsDcxDcv1Level"] = AverageJitterLevelVsDcxDcv1Level;
            _resultTypeLookup["AverageJitterLevelVsDcxDcv2Level"] = AverageJitterLevelVsDcxDcv2Level;
            _resultTypeLookup["AverageJitterLevelVsVBiasLevel"] = AverageJitterLevelVsVBiasLevel;
            _resultTypeLookup["BandpassLevelMeter"] = BandpassLevelMeter;
            _resultTypeLookup["BandpassLevelVsTime"] = BandpassLevelVsTime;
            _resultTypeLookup["BandpassLevelVsFrequency"] = BandpassLevelVsFrequency;
            _resultTypeLookup["BandpassLevelVsPhase"] = BandpassLevelVsPhase;
            _resultTypeLookup["BandpassLevelVsGeneratorLevel"] = BandpassLevelVsGeneratorLevel;
            _resultTypeLookup["BandpassLevelVsGeneratorOffset"] = BandpassLevelVsGeneratorOffset;
            _resultTypeLookup["BandpassLevelVsOutputSampleRate"] = BandpassLevelVsOutputSampleRate;
            _resultTypeLookup["BandpassLevelVsRefSyncOutputRate"] = BandpassLevelVsRefSyncOutputRate;
            _resultTypeLookup["BandpassLevelVsJitterLevelUi"] = BandpassLevelVsJitterLevelUi;
            _resultTypeLookup["BandpassLevelVsJitterLevelSec"] = BandpassLevelVsJitterLevelSec;
            _resultTypeLookup["BandpassLevelVsDcxDcv1Level"] = BandpassLevelVsDcxDcv1Level;
            _resultTypeLookup["BandpassLevelVsDcxDcv2Level"] = BandpassLevelVsDcxDcv2Level;
            _resultTypeLookup["BandpassLevelVsVBiasLevel"] = BandpassLevelVsVBiasLevel;
            // The ErrorRate keys cover only the thirteen block rows. AverageErrorRate and
            // InstantaneousErrorRate are stored under their own names much later, so collecting
            // the keys that start with "ErrorRate" misses both.
            _resultTypeLookup["ErrorRateMeter"] = ErrorRateMeter;
            _resultTypeLookup["ErrorRateVsTime"] = ErrorRateVsTime;
            _resultTypeLookup["ErrorRateVsFrequency"] = ErrorRateVsFrequency;
            _resultTypeLookup["ErrorRateVsPhase"] = ErrorRateVsPhase;
            _resultTypeLookup["ErrorRateVsGeneratorLevel"] = ErrorRateVsGeneratorLevel;
            _resultTypeLookup["ErrorRateVsGeneratorOffset"] = ErrorRateVsGeneratorOffset;
            _resultTypeLookup["ErrorRateVsOutputSampleRate"] = ErrorRateVsOutputSampleRate;
            _resultTypeLookup["ErrorRateVsRefSyncOutputRate"] = ErrorRateVsRefSyncOutputRate;
            _resultTypeLookup["ErrorRateVsJitterLevelUi"] = ErrorRateVsJitterLevelUi;
            _resultTypeLookup["ErrorRateVsJitterLevelSec"] = ErrorRateVsJitterLevelSec;
            _resultTypeLookup["ErrorRateVsDcxDcv1Level"] = ErrorRateVsDcxDcv1Level;
            _resultTypeLookup["ErrorRateVsDcxDcv2Level"] = ErrorRateVsDcxDcv2Level;
            _resultTypeLookup["ErrorRateVsVBiasLevel"] = ErrorRateVsVBiasLevel;
            _resultTypeLookup["CrestFactorMeter"] = CrestFactorMeter;
            _resultTypeLookup["CrestFactorVsTime"] = CrestFactorVsTime;
            _resultTypeLookup["CrestFactorVsFrequency"] = CrestFactorVsFrequency;
            _resultTypeLookup["CrestFactorVsPhase"] = CrestFactorVsPhase;
            _resultTypeLookup["CrestFactorVsGeneratorLevel"] = CrestFactorVsGeneratorLevel;
            _resultTypeLookup["CrestFactorVsGeneratorOffset"] = CrestFactorVsGeneratorOffset;
            _resultTypeLookup["CrestFactorVsOutputSampleRate"] = CrestFactorVsOutputSampleRate;
            _resultTypeLookup["CrestFactorVsRefSyncOutputRate"] = CrestFactorVsRefSyncOutputRate;
            _resultTypeLookup["CrestFactorVsJitterLevelUi"] = CrestFactorVsJitterLevelUi;
            _resultTypeLookup["CrestFactorVsJitterLevelSec"] = CrestFactorVsJitterLevelSec;
            _resultTypeLookup["CrestFactorVsDcxDcv1Level"] = CrestFactorVsDcxDcv1Level;
            _resultTypeLookup["CrestFactorVsDcxDcv2Level"] = CrestFactorVsDcxDcv2Level;
            _resultTypeLookup["CrestFactorVsVBiasLevel"] = CrestFactorVsVBiasLevel;
            _resultTypeLookup["DcLevelMeter"] = DcLevelMeter;
            _resultTypeLookup["DcLevelVsTime"] = DcLevelVsTime;
            _resultTypeLookup["DcLevelVsFrequency"] = DcLevelVsFrequency;
            _resultTypeLookup["DcLevelVsPhase"] = DcLevelVsPhase;
            _resultTypeLookup["DcLevelVsGeneratorLevel"] = DcLevelVsGeneratorLevel;
            _resultTypeLookup["DcLevelVsGeneratorOffset"] = DcLevelVsGeneratorOffset;
            _resultTypeLookup["DcLevelVsOutputSampleRate"] = DcLevelVsOutputSampleRate;
            _resultTypeLookup["DcLevelVsRefSyncOutputRate"] = DcLevelVsRefSyncOutputRate;
            _resultTypeLookup["DcLevelVsJitterLevelUi"] = DcLevelVsJitterLevelUi;
            _resultTypeLookup["DcLevelVsJitterLevelSec"] = DcLevelVsJitterLevelSec;
            _resultTypeLookup["DcLevelVsDcxDcv1Level"] = DcLevelVsDcxDcv1Level;
            _resultTypeLookup["DcLevelVsDcxDcv2Level"] = DcLevelVsDcxDcv2Level;
            _resultTypeLookup["DcLevelVsVBiasLevel"] = DcLevelVsVBiasLevel;
            // The dictionary is created without an initial capacity, so it grows and rehashes
            // several times as these entries go in. All of that happens once, during type
            // initialization.
            _resultTypeLookup["DcxOhmsMeter"] = DcxOhmsMeter;
            _resultTypeLookup["DcxOhmsVsTime"] = DcxOhmsVsTime;
            _resultTypeLookup["DcxOhmsVsFrequency"] = DcxOhmsVsFrequency;
            _resultTypeLookup["DcxOhmsVsPhase"] = DcxOhmsVsPhase;
            _resultTypeLookup["DcxOhmsVsGeneratorLevel"] = DcxOhmsVsGeneratorLevel;
            _resultTypeLookup["DcxOhmsVsGeneratorOffset"] = DcxOhmsVsGeneratorOffset;
            _resultTypeLookup["DcxOhmsVsOutputSampleRate"] = DcxOhmsVsOutputSampleRate;
            _resultTypeLookup["DcxOhmsVsRefSyncOutputRate"] = DcxOhmsVsRefSyncOutputRate;
            _resultTypeLookup["DcxOhmsVsJitterLevelUi"] = DcxOhmsVsJitterLevelUi;
            _resultTypeLookup["DcxOhmsVsJitterLevelSec"] = DcxOhmsVsJitterLevelSec;
            _resultTypeLookup["DcxOhmsVsDcxDcv1Level"] = DcxOhmsVsDcxDcv1Level;
            _resultTypeLookup["DcxOhmsVsDcxDcv2Level"] = DcxOhmsVsDcxDcv2Level;
            _resultTypeLookup["DcxOhmsVsVBiasLevel"] = DcxOhmsVsVBiasLevel;
            _resultTypeLookup["DcxVoltsMeter"] = DcxVoltsMeter;
            _resultTypeLookup["DcxVoltsVsTime"] = DcxVoltsVsTime;
            _resultTypeLookup["DcxVoltsVsFrequency"] = DcxVoltsVsFrequency;
            _resultTypeLookup["DcxVoltsVsPhase"] = DcxVoltsVsPhase;
            _resultTypeLookup["DcxVoltsVsGeneratorLevel"] = DcxVoltsVsGeneratorLevel;
            _resultTypeLookup["DcxVoltsVsGeneratorOffset"] = DcxVoltsVsGeneratorOffset;
            _resultTypeLookup["DcxVoltsVsOutputSampleRate"] = DcxVoltsVsOutputSampleRate;
            _resultTypeLookup["DcxVoltsVsRefSyncOutputRate"] = DcxVoltsVsRefSyncOutputRate;
            _resultTypeLookup["DcxVoltsVsJitterLevelUi"] = DcxVoltsVsJitterLevelUi;
            _resultTypeLookup["DcxVoltsVsJitterLevelSec"] = DcxVoltsVsJitterLevelSec;
            _resultTypeLookup["DcxVoltsVsDcxDcv1Level"] = DcxVoltsVsDcxDcv1Level;
            _resultTypeLookup["DcxVoltsVsDcxDcv2Level"] = DcxVoltsVsDcxDcv2Level;
            _resultTypeLookup["DcxVoltsVsVBiasLevel"] = DcxVoltsVsVBiasLevel;
            _resultTypeLookup["FrequencyMeter"] = FrequencyMeter;
            _resultTypeLookup["FrequencyVsTime"] = FrequencyVsTime;
            _resultTypeLookup["FrequencyVsFrequency"] = FrequencyVsFrequency;
            _resultTypeLookup["FrequencyVsPhase"] = FrequencyVsPhase;
            _resultTypeLookup["FrequencyVsGeneratorLevel"] = FrequencyVsGeneratorLevel;
            _resultTypeLookup["FrequencyVsGeneratorOffset"] = FrequencyVsGeneratorOffset;
            _resultTypeLookup["FrequencyVsOutputSampleRate"] = FrequencyVsOutputSampleRate;
            _resultTypeLookup["FrequencyVsRefSyncOutputRate"] = FrequencyVsRefSyncOutputRate;
            _resultTypeLookup["FrequencyVsJitterLevelUi"] = FrequencyVsJitterLevelUi;
            _resultTypeLookup["FrequencyVsJitterLevelSec"] = FrequencyVsJitterLevelSec;
            _resultTypeLookup["FrequencyVsDcxDcv1Level"] = FrequencyVsDcxDcv1Level;
            _resultTypeLookup["FrequencyVsDcxDcv2Level"] = FrequencyVsDcxDcv2Level;
            _resultTypeLookup["FrequencyVsVBiasLevel"] = FrequencyVsVBiasLevel;
            // Insertion order has no effect on what a lookup returns. The entries follow
            // construction order, so each run of keys can be checked line for line against its
            // block.
            _resultTypeLookup["GainMeter"] = GainMeter;
            _resultTypeLookup["GainVsTime"] = GainVsTime;
            _resultTypeLookup["GainVsFrequency"] = GainVsFrequency;
            _resultTypeLookup["GainVsPhase"] = GainVsPhase;
            _resultTypeLookup["GainVsGeneratorLevel"] = GainVsGeneratorLevel;
            _resultTypeLookup["GainVsGeneratorOffset"] = GainVsGeneratorOffset;
            _resultTypeLookup["GainVsOutputSampleRate"] = GainVsOutputSampleRate;
            _resultTypeLookup["GainVsRefSyncOutputRate"] = GainVsRefSyncOutputRate;
            _resultTypeLookup["GainVsJitterLevelUi"] = GainVsJitterLevelUi;
            _resultTypeLookup["GainVsJitterLevelSec"] = GainVsJitterLevelSec;
            _resultTypeLookup["GainVsDcxDcv1Level"] = GainVsDcxDcv1Level;
            _resultTypeLookup["GainVsDcxDcv2Level"] = GainVsDcxDcv2Level;
            _resultTypeLookup["GainVsVBiasLevel"] = GainVsVBiasLevel;
            _resultTypeLookup["ImdRatioMeter"] = ImdRatioMeter;
            _resultTypeLookup["ImdRatioVsTime"] = ImdRatioVsTime;
            _resultTypeLookup["ImdRatioVsFrequency"] = ImdRatioVsFrequency;
            _resultTypeLookup["ImdRatioVsPhase"] = ImdRatioVsPhase;
            _resultTypeLookup["ImdRatioVsGeneratorLevel"] = ImdRatioVsGeneratorLevel;
            _resultTypeLookup["ImdRatioVsGeneratorOffset"] = ImdRatioVsGeneratorOffset;
            _resultTypeLookup["ImdRatioVsOutputSampleRate"] = ImdRatioVsOutputSampleRate;
            _resultTypeLookup["ImdRatioVsRefSyncOutputRate"] = ImdRatioVsRefSyncOutputRate;
            _resultTypeLookup["ImdRatioVsJitterLevelUi"] = ImdRatioVsJitterLevelUi;
            _resultTypeLookup["ImdRatioVsJitterLevelSec"] = ImdRatioVsJitterLevelSec;
            _resultTypeLookup["ImdRatioVsDcxDcv1Level"] = ImdRatioVsDcxDcv1Level;
            _resultTypeLookup["ImdRatioVsDcxDcv2Level"] = ImdRatioVsDcxDcv2Level;
            _resultTypeLookup["ImdRatioVsVBiasLevel"] = ImdRatioVsVBiasLevel;
            _resultTypeLookup["LevelRatioMeter"] = LevelRatioMeter;
            _resultTypeLookup["LevelRatioVsTime"] = LevelRatioVsTime;
            _resultTypeLookup["LevelRatioVsFrequency"] = LevelRatioVsFrequency;
            _resultTypeLookup["LevelRatioVsPhase"] = LevelRatioVsPhase;
            _resultTypeLookup["LevelRatioVsGeneratorLevel"] = LevelRatioVsGeneratorLevel;
            _resultTypeLookup["LevelRatioVsGeneratorOffset"] = LevelRatioVsGeneratorOffset;
            _resultTypeLookup["LevelRatioVsOutputSampleRate"] = LevelRatioVsOutputSampleRate;
            _resultTypeLookup["LevelRatioVsRefSyncOutputRate"] = LevelRatioVsRefSyncOutputRate;
            _resultTypeLookup["LevelRatioVsJitterLevelUi"] = LevelRatioVsJitterLevelUi;
            _resultTypeLookup["LevelRatioVsJitterLevelSec"] = LevelRatioVsJitterLevelSec;
            _resultTypeLookup["LevelRatioVsDcxDcv1Level"] = LevelRatioVsDcxDcv1Level;
            _resultTypeLookup["LevelRatioVsDcxDcv2Level"] = LevelRatioVsDcxDcv2Level;
            _resultTypeLookup["LevelRatioVsVBiasLevel"] = LevelRatioVsVBiasLevel;
            _resultTypeLookup["PeakLevelMeter"] = PeakLevelMeter;
            _resultTypeLookup["PeakLevelVsTime"] = PeakLevelVsTime;
            _resultTypeLookup["PeakLevelVsFrequency"] = PeakLevelVsFrequency;
            _resultTypeLookup["PeakLevelVsPhase"] = PeakLevelVsPhase;
            _resultTypeLookup["PeakLevelVsGeneratorLevel"] = PeakLevelVsGeneratorLevel;
            _resultTypeLookup["PeakLevelVsGeneratorOffset"] = PeakLevelVsGeneratorOffset;
            _resultTypeLookup["PeakLevelVsOutputSampleRate"] = PeakLevelVsOutputSampleRate;
            _resultTypeLookup["PeakLevelVsRefSyncOutputRate"] = PeakLevelVsRefSyncOutputRate;
            _resultTypeLookup["PeakLevelVsJitterLevelUi"] = PeakLevelVsJitterLevelUi;
            _resultTypeLookup["PeakLevelVsJitterLevelSec"] = PeakLevelVsJitterLevelSec;
            _resultTypeLookup["PeakLevelVsDcxDcv1Level"] = PeakLevelVsDcxDcv1Level;
            _resultTypeLookup["PeakLevelVsDcxDcv2Level"] = PeakLevelVsDcxDcv2Level;
            _resultTypeLookup["PeakLevelVsVBiasLevel"] = PeakLevelVsVBiasLevel;
            _resultTypeLookup["PhaseMeter"] = PhaseMeter;
            _resultTypeLookup["PhaseVsTime"] = PhaseVsTime;
            _resultTypeLookup["PhaseVsFrequency"] = PhaseVsFrequency;
            _resultTypeLookup["PhaseVsPhase"] = PhaseVsPhase;
            _resultTypeLookup["PhaseVsGeneratorLevel"] = PhaseVsGeneratorLevel;
            _resultTypeLookup["PhaseVsGeneratorOffset"] = PhaseVsGeneratorOffset;
            _resultTypeLookup["PhaseVsOutputSampleRate"] = PhaseVsOutputSampleRate;
            _resultTypeLookup["PhaseVsRefSyncOutputRate"] = PhaseVsRefSyncOutputRate;
            _resultTypeLookup["PhaseVsJitterLevelUi"] = PhaseVsJitterLevelUi;
            _resultTypeLookup["PhaseVsJitterLevelSec"] = PhaseVsJitterLevelSec;
            _resultTypeLookup["PhaseVsDcxDcv1Level"] = PhaseVsDcxDcv1Level;
            _resultTypeLookup["PhaseVsDcxDcv2Level"] = PhaseVsDcxDcv2Level;
            _resultTypeLookup["PhaseVsVBiasLevel"] = PhaseVsVBiasLevel;
            // Keys are compared with the default case-sensitive string comparer. "LevelMeter"
            // finds the Level meter, while "levelmeter" or "LEVELMETER" finds no entry.
            _resultTypeLookup["LevelMeter"] = LevelMeter;
            _resultTypeLookup["LevelVsTime"] = LevelVsTime;
            _resultTypeLookup["LevelVsFrequency"] = LevelVsFrequency;
            _resultTypeLookup["LevelVsPhase"] = LevelVsPhase;
            _resultTypeLookup["LevelVsGeneratorLevel"] = LevelVsGeneratorLevel;
            _resultTypeLookup["LevelVsGeneratorOffset"] = LevelVsGeneratorOffset;
            _resultTypeLookup["LevelVsOutputSampleRate"] = LevelVsOutputSampleRate;
            _resultTypeLookup["LevelVsRefSyncOutputRate"] = LevelVsRefSyncOutputRate;
            _resultTypeLookup["LevelVsJitterLevelUi"] = LevelVsJitterLevelUi;
            _resultTypeLookup["LevelVsJitterLevelSec"] = LevelVsJitterLevelSec;
            _resultTypeLookup["LevelVsDcxDcv1Level"] = LevelVsDcxDcv1Level;
            _resultTypeLookup["LevelVsDcxDcv2Level"] = LevelVsDcxDcv2Level;
            _resultTypeLookup["LevelVsVBiasLevel"] = LevelVsVBiasLevel;
            // Each value stored is the object already held by its field, not a new instance.
            // Comparing a looked-up value with that field by reference therefore gives true.
            _resultTypeLookup["InputSampleRateMeter"] = InputSampleRateMeter;
            _resultTypeLookup["InputSampleRateVsTime"] = InputSampleRateVsTime;
            _resultTypeLookup["InputSampleRateVsFrequency"] = InputSampleRateVsFrequency;
            _resultTypeLookup["InputSampleRateVsPhase"] = InputSampleRateVsPhase;
            _resultTypeLookup["InputSampleRateVsGeneratorLevel"] = InputSampleRateVsGeneratorLevel;
            _resultTypeLookup["InputSampleRateVsGeneratorOffset"] = InputSampleRateVsGeneratorOffset;
            _resultTypeLookup["InputSampleRateVsOutputSampleRate"] = InputSampleRateVsOutputSampleRate;
            _resultTypeLookup["InputSampleRateVsRefSyncOutputRate"] = InputSampleRateVsRefSyncOutputRate;
            _resultTypeLookup["InputSampleRateVsJitterLevelUi"] = InputSampleRateVsJitterLevelUi;
            _resultTypeLookup["InputSampleRateVsJitterLevelSec"] = InputSampleRateVsJitterLevelSec;
            _resultTypeLookup["InputSampleRateVsDcxDcv1Level"] = InputSampleRateVsDcxDcv1Level;
            _resultTypeLookup["InputSampleRateVsDcxDcv2Level"] = InputSampleRateVsDcxDcv2Level;
            _resultTypeLookup["InputSampleRateVsVBiasLevel"] = InputSampleRateVsVBiasLevel;
            _resultTypeLookup["SinadRatioMeter"] = SinadRatioMeter;
            _resultTypeLookup["SinadRatioVsTime"] = SinadRatioVsTime;
            _resultTypeLookup["SinadRatioVsFrequency"] = SinadRatioVsFrequency;
            _resultTypeLookup["SinadRatioVsPhase"] = SinadRatioVsPhase;
            _resultTypeLookup["SinadRatioVsGeneratorLevel"] = SinadRatioVsGeneratorLevel;
            _resultTypeLookup["SinadRatioVsGeneratorOffset"] = SinadRatioVsGeneratorOffset;
            _resultTypeLookup["SinadRatioVsOutputSampleRate"] = SinadRatioVsOutputSampleRate;
            _resultTypeLookup["SinadRatioVsRefSyncOutputRate"] = SinadRatioVsRefSyncOutputRate;
            _resultTypeLookup["SinadRatioVsJitterLevelUi"] = SinadRatioVsJitterLevelUi;
            _resultTypeLookup["SinadRatioVsJitterLevelSec"] = SinadRatioVsJitterLevelSec;
            _resultTypeLookup["SinadRatioVsDcxDcv1Level"] = SinadRatioVsDcxDcv1Level;
            _resultTypeLookup["SinadRatioVsDcxDcv2Level"] = SinadRatioVsDcxDcv2Level;
            _resultTypeLookup["SinadRatioVsVBiasLevel"] = SinadRatioVsVBiasLevel;
            _resultTypeLookup["ThdNLevelMeter"] = ThdNLevelMeter;
            _resultTypeLookup["ThdNLevelVsTime"] = ThdNLevelVsTime;
            _resultTypeLookup["ThdNLevelVsFrequency"] = ThdNLevelVsFrequency;
            _resultTypeLookup["ThdNLevelVsPhase"] = ThdNLevelVsPhase;
            _resultTypeLookup["ThdNLevelVsGeneratorLevel"] = ThdNLevelVsGeneratorLevel;
            _resultTypeLookup["ThdNLevelVsGeneratorOffset"] = ThdNLevelVsGeneratorOffset;
            _resultTypeLookup["ThdNLevelVsOutputSampleRate"] = ThdNLevelVsOutputSampleRate;
            _resultTypeLookup["ThdNLevelVsRefSyncOutputRate"] = ThdNLevelVsRefSyncOutputRate;
            _resultTypeLookup["ThdNLevelVsJitterLevelUi"] = ThdNLevelVsJitterLevelUi;
            _resultTypeLookup["ThdNLevelVsJitterLevelSec"] = ThdNLevelVsJitterLevelSec;
            _resultTypeLookup["ThdNLevelVsDcxDcv1Level"] = ThdNLevelVsDcxDcv1Level;
            _resultTypeLookup["ThdNLevelVsDcxDcv2Level"] = ThdNLevelVsDcxDcv2Level;
            _resultTypeLookup["ThdNLevelVsVBiasLevel"] = ThdNLevelVsVBiasLevel;
            _resultTypeLookup["ThdNRatioMeter"] = ThdNRatioMeter;
            _resultTypeLookup["ThdNRatioVsTime"] = ThdNRatioVsTime;
            _resultTypeLookup["ThdNRatioVsFrequency"] = ThdNRatioVsFrequency;
            _resultTypeLookup["ThdNRatioVsPhase"] = ThdNRatioVsPhase;
            _resultTypeLookup["ThdNRatioVsGeneratorLevel"] = ThdNRatioVsGeneratorLevel;
            _resultTypeLookup["ThdNRatioVsGeneratorOffset"] = ThdNRatioVsGeneratorOffset;
            _resultTypeLookup["ThdNRatioVsOutputSampleRate"] = ThdNRatioVsOutputSampleRate;
            _resultTypeLookup["ThdNRatioVsRefSyncOutputRate"] = ThdNRatioVsRefSyncOutputRate;
            _resultTypeLookup["ThdNRatioVsJitterLevelUi"] = ThdNRatioVsJitterLevelUi;
            _resultTypeLookup["ThdNRatioVsJitterLevelSec"] = ThdNRatioVsJitterLevelSec;
            _resultTypeLookup["ThdNRatioVsDcxDcv1Level"] = ThdNRatioVsDcxDcv1Level;
            _resultTypeLookup["ThdNRatioVsDcxDcv2Level"] = ThdNRatioVsDcxDcv2Level;
            _resultTypeLookup["ThdNRatioVsVBiasLevel"] = ThdNRatioVsVBiasLevel;
            _resultTypeLookup["BitsMeter"] = BitsMeter;
            _resultTypeLookup["BitsVsTime"] = BitsVsTime;
            _resultTypeLookup["BitsVsFrequency"] = BitsVsFrequency;
            _resultTypeLookup["BitsVsPhase"] = BitsVsPhase;
            _resultTypeLookup["BitsVsGeneratorLevel"] = BitsVsGeneratorLevel;
            _resultTypeLookup["BitsVsGeneratorOffset"] = BitsVsGeneratorOffset;
            _resultTypeLookup["BitsVsOutputSampleRate"] = BitsVsOutputSampleRate;
            _resultTypeLookup["BitsVsRefSyncOutputRate"] = BitsVsRefSyncOutputRate;
            _resultTypeLookup["BitsVsJitterLevelUi"] = BitsVsJitterLevelUi;
            _resultTypeLookup["BitsVsJitterLevelSec"] = BitsVsJitterLevelSec;
            _resultTypeLookup["BitsVsDcxDcv1Level"] = BitsVsDcxDcv1Level;
            _resultTypeLookup["BitsVsDcxDcv2Level"] = BitsVsDcxDcv2Level;
            // This key closes the twenty regular runs: 20 × 13 = 260 entries so far, one for each
            // row built before the Thd families.
            _resultTypeLookup["BitsVsVBiasLevel"] = BitsVsVBiasLevel;
            // The Thd keys follow the construction order, with Frequency before Time. The order
            // has no effect on lookup.
            _resultTypeLookup["ThdLevelMeter"] = ThdLevelMeter;
            _resultTypeLookup["ThdLevelVsFrequency"] = ThdLevelVsFrequency;
            _resultTypeLookup["ThdLevelVsTime"] = ThdLevelVsTime;
            _resultTypeLookup["ThdLevelVsGeneratorLevel"] = ThdLevelVsGeneratorLevel;
            _resultTypeLookup["ThdLevelVsJitterLevel"] = ThdLevelVsJitterLevel;
            _resultTypeLookup["ThdLevelVsMeasuredLevel"] = ThdLevelVsMeasuredLevel;
            _resultTypeLookup["ThdRatioMeter"] = ThdRatioMeter;
            _resultTypeLookup["ThdRatioVsFrequency"] = ThdRatioVsFrequency;
            _resultTypeLookup["ThdRatioVsTime"] = ThdRatioVsTime;
            _resultTypeLookup["ThdRatioVsGeneratorLevel"] = ThdRatioVsGeneratorLevel;
            _resultTypeLookup["ThdRatioVsJitterLevel"] = ThdRatioVsJitterLevel;
            _resultTypeLookup["ThdRatioVsMeasuredLevel"] = ThdRatioVsMeasuredLevel;
            // The extra JitterLevel and MeasuredLevel rows get keys of their own rather than being
            // reached through a block name. A lookup needs the full name, such as
            // "GainVsJitterLevel".
            _resultTypeLookup["GainVsJitterLevel"] = GainVsJitterLevel;
            _resultTypeLookup["SinadRatioVsJitterLevel"] = SinadRatioVsJitterLevel;
            _resultTypeLookup["SinadRatioVsMeasuredLevel"] = SinadRatioVsMeasuredLevel;
            _resultTypeLookup["LevelVsJitterLevel"] = LevelVsJitterLevel;
            // The three RmsLevelAcPlusDc Xy keys go in here. "RmsLevelAcPlusDcMeter" is added near
            // the end, matching where its row is built.
            _resultTypeLookup["RmsLevelAcPlusDcVsFrequency"] = RmsLevelAcPlusDcVsFrequency;
            _resultTypeLookup["RmsLevelAcPlusDcVsTime"] = RmsLevelAcPlusDcVsTime;
            _resultTypeLookup["RmsLevelAcPlusDcVsGeneratorLevel"] = RmsLevelAcPlusDcVsGeneratorLevel;
            _resultTypeLookup["PeakLevelVsJitterLevel"] = PeakLevelVsJitterLevel;
            _resultTypeLookup["CrestFactorVsMeasuredLevel"] = CrestFactorVsMeasuredLevel;
            _resultTypeLookup["ThdNLevelVsJitterLevel"] = ThdNLevelVsJitterLevel;
            _resultTypeLookup["ThdNLevelVsMeasuredLevel"] = ThdNLevelVsMeasuredLevel;
            _resultTypeLookup["ThdNRatioVsJitterLevel"] = ThdNRatioVsJitterLevel;
            _resultTypeLookup["ThdNRatioVsMeasuredLevel"] = ThdNRatioVsMeasuredLevel;
            _resultTypeLookup["CrosstalkMeter"] = CrosstalkMeter;
            _resultTypeLookup["CrosstalkVsFrequency"] = CrosstalkVsFrequency;
            _resultTypeLookup["GroupDelayMeter"] = GroupDelayMeter;
            _resultTypeLookup["GroupDelayVsFrequency"] = GroupDelayVsFrequency;
            // These DistortionProduct keys cover the Frequency and JitterLevel rows. The
            // VerticalBar meters and the GeneratorLevel rows are keyed further down, each beside
            // the rows built near it.
            _resultTypeLookup["DistortionProductLevelVsFrequency"] = DistortionProductLevelVsFrequency;
            _resultTypeLookup["DistortionProductLevelVsJitterLevel"] = DistortionProductLevelVsJitterLevel;
            _resultTypeLookup["DistortionProductRatioVsFrequency"] = DistortionProductRatioVsFrequency;
            _resultTypeLookup["DistortionProductRatioVsJitterLevel"] = DistortionProductRatioVsJitterLevel;
            _resultTypeLookup["GeneratorLevelMeter"] = GeneratorLevelMeter;
            _resultTypeLookup["GeneratorLevelVsFrequency"] = GeneratorLevelVsFrequency;
            _resultTypeLookup["SignalToNoiseRatioMeter"] = SignalToNoiseRatioMeter;
            _resultTypeLookup["ImdRatioVsMeasuredLevel"] = ImdRatioVsMeasuredLevel;
            _resultTypeLookup["DeviationMeter"] = DeviationMeter;
            _resultTypeLookup["DynamicRangeMeter"] = DynamicRangeMeter;
            _resultTypeLookup["DimRatioMeter"] = DimRatioMeter;
            _resultTypeLookup["DimRatioVsMeasuredLevel"] = DimRatioVsMeasuredLevel;
            // "DelayVsTime" and, much later, "DelayVsTimeResampled" are two keys for two instances
            // with identical axes. The caller's choice of key is the only thing that decides which
            // one comes back.
            _resultTypeLookup["DelayVsTime"] = DelayVsTime;
            _resultTypeLookup["FrequencyShiftMeter"] = FrequencyShiftMeter;
            // The two harmonic-sum meters are keyed next to the measured meters. The dictionary
            // keeps no separate list of the rows built with a true flag, so finding those means
            // checking each instance rather than the keys.
            _resultTypeLookup["HarmonicSumRatioMeter"] = HarmonicSumRatioMeter;
            _resultTypeLookup["HarmonicSumLevelMeter"] = HarmonicSumLevelMeter;
            _resultTypeLookup["EnobMeter"] = EnobMeter;
            _resultTypeLookup["QpeakLevelMeter"] = QpeakLevelMeter;
            _resultTypeLookup["PsrMeter"] = PsrMeter;
            _resultTypeLookup["PsrVsFrequency"] = PsrVsFrequency;
            _resultTypeLookup["PsrPlusNMeter"] = PsrPlusNMeter;
            _resultTypeLookup["PsrPlusNVsFrequency"] = PsrPlusNVsFrequency;
            _resultTypeLookup["PsrrMeter"] = PsrrMeter;
            _resultTypeLookup["PsrrVsFrequency"] = PsrrVsFrequency;
            _resultTypeLookup["PsrrPlusNMeter"] = PsrrPlusNMeter;
            _resultTypeLookup["PsrrPlusNVsFrequency"] = PsrrPlusNVsFrequency;
            _resultTypeLookup["PesqMeter"] = PesqMeter;
            _resultTypeLookup["PolqaMeter"] = PolqaMeter;
            _resultTypeLookup["MosMeter"] = MosMeter;
            _resultTypeLookup["MosVsTime"] = MosVsTime;
            _resultTypeLookup["MosAverageMeter"] = MosAverageMeter;
            _resultTypeLookup["ModulatedNoiseRatioMeter"] = ModulatedNoiseRatioMeter;
            // The Noise keys keep the GeneratorLevel-before-Frequency order in which their rows
            // were built.
            _resultTypeLookup["NoiseLevelMeter"] = NoiseLevelMeter;
            _resultTypeLookup["NoiseLevelVsGeneratorLevel"] = NoiseLevelVsGeneratorLevel;
            _resultTypeLookup["NoiseLevelVsFrequency"] = NoiseLevelVsFrequency;
            _resultTypeLookup["NoiseRatioMeter"] = NoiseRatioMeter;
            _resultTypeLookup["NoiseRatioVsGeneratorLevel"] = NoiseRatioVsGeneratorLevel;
            _resultTypeLookup["NoiseRatioVsFrequency"] = NoiseRatioVsFrequency;
            _resultTypeLookup["SampleRateMeter"] = SampleRateMeter;
            // A lookup of "FftSpectrum" or "FFTSpectrumMonitor" finds nothing. The monitor key is
            // spelled with Fft, the spectrum keys with FFT, and neither spelling exists with the
            // other's suffix.
            _resultTypeLookup["FftSpectrumMonitor"] = FftSpectrumMonitor;
            _resultTypeLookup["ScopeMonitor"] = ScopeMonitor;
            _resultTypeLookup["LevelAndDistortion"] = LevelAndDistortion;
            _resultTypeLookup["EnergyTimeCurve"] = EnergyTimeCurve;
            _resultTypeLookup["TdPlusNSpectrum"] = TdPlusNSpectrum;
            // "ImpulseResponse" and "ImpulseResponseWithWindow" return instances with the same
            // axes, so the key the caller chooses is the only thing that separates them.
            _resultTypeLookup["ImpulseResponse"] = ImpulseResponse;
            _resultTypeLookup["ImpulseResponseWithWindow"] = ImpulseResponseWithWindow;
            _resultTypeLookup["ImpulseResponseWindow"] = ImpulseResponseWindow;
            _resultTypeLookup["AmplitudeSpectralDensity"] = AmplitudeSpectralDensity;
            _resultTypeLookup["PowerSpectralDensity"] = PowerSpectralDensity;
            _resultTypeLookup["AmplitudeSpectralDensityReference"] = AmplitudeSpectralDensityReference;
            _resultTypeLookup["PowerSpectralDensityReference"] = PowerSpectralDensityReference;
            // FileMos gets an entry here. The Polqa Mos rows defined next to it above get none, so
            // looking them up by name finds nothing.
            _resultTypeLookup["FileMos"] = FileMos;
            _resultTypeLookup["AcquiredWaveform"] = AcquiredWaveform;
            _resultTypeLookup["ReferenceWaveform"] = ReferenceWaveform;
            _resultTypeLookup["AcquiredCrosstalkWaveformOneChannelDriven"] = AcquiredCrosstalkWaveformOneChannelDriven;
            _resultTypeLookup["AcquiredCrosstalkWaveformOneChannelUndriven"] = AcquiredCrosstalkWaveformOneChannelUndriven;
            // Scope and ScopeMonitor return instances with the same axes. Code that picks
            // behaviour from the axis types treats the two alike, whichever key was used.
            _resultTypeLookup["Scope"] = Scope;
            _resultTypeLookup["FFTSpectrum"] = FFTSpectrum;
            _resultTypeLookup["FFTSpectrumReference"] = FFTSpectrumReference;
            // InstantaneousErrorRate and CumulativeErrors are keyed next to each other but carry
            // different Y types, ErrorRate and Errors.
            _resultTypeLookup["InstantaneousErrorRate"] = InstantaneousErrorRate;
            _resultTypeLookup["CumulativeErrors"] = CumulativeErrors;
            _resultTypeLookup["Linearity"] = Linearity;
            _resultTypeLookup["RubAndBuzzCrestFactor"] = RubAndBuzzCrestFactor;
            _resultTypeLookup["RubAndBuzzPeakRatio"] = RubAndBuzzPeakRatio;
            _resultTypeLookup["RubAndBuzz"] = RubAndBuzz;
            _resultTypeLookup["ImpedanceMagnitude"] = ImpedanceMagnitude;
            _resultTypeLookup["ImpedancePhase"] = ImpedancePhase;
            _resultTypeLookup["ImpedanceReal"] = ImpedanceReal;
            _resultTypeLookup["ImpedanceImaginary"] = ImpedanceImaginary;
            _resultTypeLookup["NoiseDensitySpectrum"] = NoiseDensitySpectrum;
            _resultTypeLookup["DelayVsTimeResampled"] = DelayVsTimeResampled;
            // CustomXYResult, and CustomMeterResult later, are keyed like the fixed results.
            // Nothing in the entry says what quantity they hold.
            _resultTypeLookup["CustomXYResult"] = CustomXYResult;
            _resultTypeLookup["DimRatioVsLevel"] = DimRatioVsLevel;
            _resultTypeLookup["CrosstalkOneChannelUndriven"] = CrosstalkOneChannelUndriven;
            _resultTypeLookup["CrosstalkOneChannelDriven"] = CrosstalkOneChannelDriven;
            _resultTypeLookup["RelativeLevelVsFrequency"] = RelativeLevelVsFrequency;
            _resultTypeLookup["AverageJitterLevelVsJitterLevel"] = AverageJitterLevelVsJitterLevel;
            _resultTypeLookup["LinearityVsJitterLevel"] = LinearityVsJitterLevel;
            _resultTypeLookup["LinearityVsJitterLevelUi"] = LinearityVsJitterLevelUi;
            _resultTypeLookup["LinearityVsJitterLevelSec"] = LinearityVsJitterLevelSec;
            _resultTypeLookup["FrfMagnitudeSpectrum"] = FrfMagnitudeSpectrum;
            _resultTypeLookup["FrfPhaseSpectrum"] = FrfPhaseSpectrum;
            _resultTypeLookup["FrfRealSpectrum"] = FrfRealSpectrum;
            _resultTypeLookup["FrfImaginarySpectrum"] = FrfImaginarySpectrum;
            _resultTypeLookup["Coherence"] = Coherence;
            _resultTypeLookup["FrfImpulseResponse"] = FrfImpulseResponse;
            // The four difference-frequency keys are all distinct, even where the instances differ
            // only in their X member, as the two Total rows do.
            _resultTypeLookup["TotalDifferenceFrequencyDistortionAnsi"] = TotalDifferenceFrequencyDistortionAnsi;
            _resultTypeLookup["TotalDifferenceFrequencyDistortionIec"] = TotalDifferenceFrequencyDistortionIec;
            _resultTypeLookup["DifferenceFrequencyDistortionAnsi"] = DifferenceFrequencyDistortionAnsi;
            _resultTypeLookup["DifferenceFrequencyDistortionIec"] = DifferenceFrequencyDistortionIec;
            _resultTypeLookup["HOHD"] = HOHD;
            _resultTypeLookup["RubAndBuzzLoudness"] = RubAndBuzzLoudness;
            _resultTypeLookup["SoneTracRubAndBuzz"] = SoneTracRubAndBuzz;
            _resultTypeLookup["SoneTracResidualWaveform"] = SoneTracResidualWaveform;
            _resultTypeLookup["Smooth"] = Smooth;
            _resultTypeLookup["SmoothTimeDomain"] = SmoothTimeDomain;
            _resultTypeLookup["XYStatistics"] = XYStatistics;
            _resultTypeLookup["Normalize"] = Normalize;
            _resultTypeLookup["OffsetXY"] = OffsetXY;
            _resultTypeLookup["CompareXY"] = CompareXY;
            _resultTypeLookup["SpecifyXYDataPoints"] = SpecifyXYDataPoints;
            _resultTypeLookup["SensitivityXY"] = SensitivityXY;
            _resultTypeLookup["AnsiS322FitLimitsXY"] = AnsiS322FitLimitsXY;
            _resultTypeLookup["Eq"] = Eq;
            // AverageErrorRate and TotalErrors are keyed by their bare names, without a Meter
            // suffix. Building a key by appending Meter to a quantity name finds ErrorRateMeter
            // but not AverageErrorRate.
            _resultTypeLookup["AverageErrorRate"] = AverageErrorRate;
            _resultTypeLookup["TotalErrors"] = TotalErrors;
            _resultTypeLookup["TotalRmsLevelMeter"] = TotalRmsLevelMeter;
            _resultTypeLookup["ToneRmsLevelMeter"] = ToneRmsLevelMeter;
            _resultTypeLookup["MaximumToneLevelMeter"] = MaximumToneLevelMeter;
            _resultTypeLookup["ToneInterchannelPhaseMeter"] = ToneInterchannelPhaseMeter;
            _resultTypeLookup["ToneCrosstalkMeter"] = ToneCrosstalkMeter;
            // The DataTable keys Metadata, ThieleSmall and CompareBitstream sit among meter keys.
            // The dictionary holds results of every display kind in one flat set of names.
            _resultTypeLookup["Metadata"] = Metadata;
            _resultTypeLookup["ThieleSmall"] = ThieleSmall;
            _resultTypeLookup["CompareBitstream"] = CompareBitstream;
            _resultTypeLookup["AverageDelayMeter"] = AverageDelayMeter;
            _resultTypeLookup["CustomMeterResult"] = CustomMeterResult;
            _resultTypeLookup["NoiseRmsLevelMeter"] = NoiseRmsLevelMeter;
            // Each Cmrr meter has its own key, and the four keys return different instances even
            // though their axes and display kind match.
            _resultTypeLookup["CmrrMeter"] = CmrrMeter;
            _resultTypeLookup["CmrrIecMeter"] = CmrrIecMeter;
            _resultTypeLookup["CmrrPin2Meter"] = CmrrPin2Meter;
            _resultTypeLookup["CmrrPin3Meter"] = CmrrPin3Meter;
            _resultTypeLookup["TdPlusNLevelMeter"] = TdPlusNLevelMeter;
            _resultTypeLookup["TdPlusNRatioMeter"] = TdPlusNRatioMeter;
            _resultTypeLookup["DelayMeter"] = DelayMeter;
            _resultTypeLookup["RmsLevelAcPlusDcMeter"] = RmsLevelAcPlusDcMeter;
            // The six keys for the meters built with a true flag follow. "OffsetMeter" and
            // "OffsetXY" return different instances that share the Offset Y type.
            _resultTypeLookup["MeterStatistics"] = MeterStatistics;
            _resultTypeLookup["OffsetMeter"] = OffsetMeter;
            _resultTypeLookup["CompareMeter"] = CompareMeter;
            _resultTypeLookup["DataDistribution"] = DataDistribution;
            _resultTypeLookup["SpecifyXYSingleDataPoint"] = SpecifyXYSingleDataPoint;
            _resultTypeLookup["SensitivityMeter"] = SensitivityMeter;
            // The VerticalBar keys follow. DistortionProductLevelMeter and
            // DistortionProductRatioMeter have keys that end in Meter, though their rows are not
            // Meter displays.
            _resultTypeLookup["DimDistortionProductRatio"] = DimDistortionProductRatio;
            _resultTypeLookup["DistortionProductLevelMeter"] = DistortionProductLevelMeter;
            _resultTypeLookup["DistortionProductRatioMeter"] = DistortionProductRatioMeter;
            // PassFailResponse is keyed like the others. It is the one DataTable whose instance
            // has a None X.
            _resultTypeLookup["PassFailResponse"] = PassFailResponse;
            _resultTypeLookup["PolqaDataTable"] = PolqaDataTable;
            _resultTypeLookup["TedsDataTable"] = TedsDataTable;
            // These GeneratorLevel keys complete the DistortionProduct entries. With the
            // Frequency, JitterLevel and VerticalBar keys above, each of the two families has four
            // names in the dictionary.
            _resultTypeLookup["DistortionProductLevelVsGeneratorLevel"] = DistortionProductLevelVsGeneratorLevel;
            _resultTypeLookup["DistortionProductRatioVsGeneratorLevel"] = DistortionProductRatioVsGeneratorLevel;
            _resultTypeLookup["CorrelationVsTime"] = CorrelationVsTime;
            // DelaySecondsMeter is the last named result before None. A result type added later
            // needs both a construction row ahead of the dictionary and an entry of its own here,
            // or a lookup by its name finds nothing.
            _resultTypeLookup["DelaySecondsMeter"] = DelaySecondsMeter;
            // None is registered under the key "None", so a lookup by that name returns the empty
            // result type rather than failing.
            _resultTypeLookup["None"] = None;
        }
    }
}
