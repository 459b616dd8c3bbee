using System;
using System.ComponentModel;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
/// <summary>
/// Values 0 to 259 form 20 blocks of 13 in a fixed order: Meter, VsTime, VsFrequency, VsPhase,
/// VsGeneratorLevel, VsGeneratorOffset, VsOutputSampleRate, VsRefSyncOutputRate, VsJitterLevelUi,
/// VsJitterLevelSec, VsDcxDcv1Level, VsDcxDcv2Level, VsVBiasLevel. A block's first value is its
/// index times 13. For example, Gain is block 9, so GainMeter is 117 and GainVsPhase is 117 + 3 =
/// 120. Because every value is set by hand, a new member must take an unused number. Renumbering
/// would change what any stored or exchanged integer means.
/// </summary>
public enum MeasurementResultTypeEnum
{
	/// <summary>
	/// default(MeasurementResultTypeEnum) is this member, not None, because None is 433. An
	/// uninitialised field therefore reads as a real result type.
	/// </summary>
	DigitalInterfaceLevelMeter = 0,
	DigitalInterfaceLevelVsTime = 1,
	DigitalInterfaceLevelVsFrequency = 2,
	DigitalInterfaceLevelVsPhase = 3,
	DigitalInterfaceLevelVsGeneratorLevel = 4,
	DigitalInterfaceLevelVsGeneratorOffset = 5,
	DigitalInterfaceLevelVsOutputSampleRate = 6,
	DigitalInterfaceLevelVsRefSyncOutputRate = 7,
	DigitalInterfaceLevelVsJitterLevelUi = 8,
	DigitalInterfaceLevelVsJitterLevelSec = 9,
	DigitalInterfaceLevelVsDcxDcv1Level = 10,
	DigitalInterfaceLevelVsDcxDcv2Level = 11,
	DigitalInterfaceLevelVsVBiasLevel = 12,
	AverageJitterLevelMeter = 13,
	AverageJitterLevelVsTime = 14,
	AverageJitterLevelVsFrequency = 15,
	AverageJitterLevelVsPhase = 16,
	AverageJitterLevelVsGeneratorLevel = 17,
	AverageJitterLevelVsGeneratorOffset = 18,
	AverageJitterLevelVsOutputSampleRate = 19,
	AverageJitterLevelVsRefSyncOutputRate = 20,
	AverageJitterLevelVsJitterLevelUi = 21,
	AverageJitterLevelVsJitterLevelSec = 22,
	AverageJitterLevelVsDcxDcv1Level = 23,
	AverageJitterLevelVsDcxDcv2Level = 24,
	AverageJitterLevelVsVBiasLevel = 25,
	BandpassLevelMeter = 26,
	BandpassLevelVsTime = 27,
	BandpassLevelVsFrequency = 28,
	BandpassLevelVsPhase = 29,
	BandpassLevelVsGeneratorLevel = 30,
	BandpassLevelVsGeneratorOffset = 31,
	BandpassLevelVsOutputSampleRate = 32,
	BandpassLevelVsRefSyncOutputRate = 33,
	BandpassLevelVsJitterLevelUi = 34,
	BandpassLevelVsJitterLevelSec = 35,
	BandpassLevelVsDcxDcv1Level = 36,
	BandpassLevelVsDcxDcv2Level = 37,
	BandpassLevelVsVBiasLevel = 38,
	ErrorRateMeter = 39,
	ErrorRateVsTime = 40,
	ErrorRateVsFrequency = 41,
	ErrorRateVsPhase = 42,
	ErrorRateVsGeneratorLevel = 43,
	ErrorRateVsGeneratorOffset = 44,
	ErrorRateVsOutputSampleRate = 45,
	ErrorRateVsRefSyncOutputRate = 46,
	ErrorRateVsJitterLevelUi = 47,
	ErrorRateVsJitterLevelSec = 48,
	ErrorRateVsDcxDcv1Level = 49,
	ErrorRateVsDcxDcv2Level = 50,
	ErrorRateVsVBiasLevel = 51,
	CrestFactorMeter = 52,
	CrestFactorVsTime = 53,
	CrestFactorVsFrequency = 54,
	CrestFactorVsPhase = 55,
	CrestFactorVsGeneratorLevel = 56,
	CrestFactorVsGeneratorOffset = 57,
	CrestFactorVsOutputSampleRate = 58,
	CrestFactorVsRefSyncOutputRate = 59,
	CrestFactorVsJitterLevelUi = 60,
	CrestFactorVsJitterLevelSec = 61,
	CrestFactorVsDcxDcv1Level = 62,
	CrestFactorVsDcxDcv2Level = 63,
	CrestFactorVsVBiasLevel = 64,
	DcLevelMeter = 65,
	DcLevelVsTime = 66,
	DcLevelVsFrequency = 67,
	DcLevelVsPhase = 68,
	DcLevelVsGeneratorLevel = 69,
	DcLevelVsGeneratorOffset = 70,
	DcLevelVsOutputSampleRate = 71,
	DcLevelVsRefSyncOutputRate = 72,
	DcLevelVsJitterLevelUi = 73,
	DcLevelVsJitterLevelSec = 74,
	DcLevelVsDcxDcv1Level = 75,
	DcLevelVsDcxDcv2Level = 76,
	DcLevelVsVBiasLevel = 77,
	DcxOhmsMeter = 78,
	DcxOhmsVsTime = 79,
	DcxOhmsVsFrequency = 80,
	DcxOhmsVsPhase = 81,
	DcxOhmsVsGeneratorLevel = 82,
	DcxOhmsVsGeneratorOffset = 83,
	DcxOhmsVsOutputSampleRate = 84,
	DcxOhmsVsRefSyncOutputRate = 85,
	DcxOhmsVsJitterLevelUi = 86,
	DcxOhmsVsJitterLevelSec = 87,
	DcxOhmsVsDcxDcv1Level = 88,
	DcxOhmsVsDcxDcv2Level = 89,
	DcxOhmsVsVBiasLevel = 90,
	DcxVoltsMeter = 91,
	DcxVoltsVsTime = 92,
	DcxVoltsVsFrequency = 93,
	DcxVoltsVsPhase = 94,
	DcxVoltsVsGeneratorLevel = 95,
	DcxVoltsVsGeneratorOffset = 96,
	DcxVoltsVsOutputSampleRate = 97,
	DcxVoltsVsRefSyncOutputRate = 98,
	DcxVoltsVsJitterLevelUi = 99,
	DcxVoltsVsJitterLevelSec = 100,
	DcxVoltsVsDcxDcv1Level = 101,
	DcxVoltsVsDcxDcv2Level = 102,
	DcxVoltsVsVBiasLevel = 103,
	FrequencyMeter = 104,
	FrequencyVsTime = 105,
	FrequencyVsFrequency = 106,
	FrequencyVsPhase = 107,
	FrequencyVsGeneratorLevel = 108,
	FrequencyVsGeneratorOffset = 109,
	FrequencyVsOutputSampleRate = 110,
	FrequencyVsRefSyncOutputRate = 111,
	FrequencyVsJitterLevelUi = 112,
	FrequencyVsJitterLevelSec = 113,
	FrequencyVsDcxDcv1Level = 114,
	FrequencyVsDcxDcv2Level = 115,
	FrequencyVsVBiasLevel = 116,
	GainMeter = 117,
	GainVsTime = 118,
	GainVsFrequency = 119,
	GainVsPhase = 120,
	GainVsGeneratorLevel = 121,
	GainVsGeneratorOffset = 122,
	GainVsOutputSampleRate = 123,
	GainVsRefSyncOutputRate = 124,
	GainVsJitterLevelUi = 125,
	GainVsJitterLevelSec = 126,
	GainVsDcxDcv1Level = 127,
	GainVsDcxDcv2Level = 128,
	GainVsVBiasLevel = 129,
	ImdRatioMeter = 130,
	ImdRatioVsTime = 131,
	ImdRatioVsFrequency = 132,
	ImdRatioVsPhase = 133,
	ImdRatioVsGeneratorLevel = 134,
	ImdRatioVsGeneratorOffset = 135,
	ImdRatioVsOutputSampleRate = 136,
	ImdRatioVsRefSyncOutputRate = 137,
	ImdRatioVsJitterLevelUi = 138,
	ImdRatioVsJitterLevelSec = 139,
	ImdRatioVsDcxDcv1Level = 140,
	ImdRatioVsDcxDcv2Level = 141,
	ImdRatioVsVBiasLevel = 142,
	LevelRatioMeter = 143,
	LevelRatioVsTime = 144,
	LevelRatioVsFrequency = 145,
	LevelRatioVsPhase = 146,
	LevelRatioVsGeneratorLevel = 147,
	LevelRatioVsGeneratorOffset = 148,
	LevelRatioVsOutputSampleRate = 149,
	LevelRatioVsRefSyncOutputRate = 150,
	LevelRatioVsJitterLevelUi = 151,
	LevelRatioVsJitterLevelSec = 152,
	LevelRatioVsDcxDcv1Level = 153,
	LevelRatioVsDcxDcv2Level = 154,
	LevelRatioVsVBiasLevel = 155,
	PeakLevelMeter = 156,
	PeakLevelVsTime = 157,
	PeakLevelVsFrequency = 158,
	PeakLevelVsPhase = 159,
	PeakLevelVsGeneratorLevel = 160,
	PeakLevelVsGeneratorOffset = 161,
	PeakLevelVsOutputSampleRate = 162,
	PeakLevelVsRefSyncOutputRate = 163,
	PeakLevelVsJitterLevelUi = 164,
	PeakLevelVsJitterLevelSec = 165,
	PeakLevelVsDcxDcv1Level = 166,
	PeakLevelVsDcxDcv2Level = 167,
	PeakLevelVsVBiasLevel = 168,
	PhaseMeter = 169,
	PhaseVsTime = 170,
	PhaseVsFrequency = 171,
	PhaseVsPhase = 172,
	PhaseVsGeneratorLevel = 173,
	PhaseVsGeneratorOffset = 174,
	PhaseVsOutputSampleRate = 175,
	PhaseVsRefSyncOutputRate = 176,
	PhaseVsJitterLevelUi = 177,
	PhaseVsJitterLevelSec = 178,
	PhaseVsDcxDcv1Level = 179,
	PhaseVsDcxDcv2Level = 180,
	PhaseVsVBiasLevel = 181,
	LevelMeter = 182,
	LevelVsTime = 183,
	LevelVsFrequency = 184,
	LevelVsPhase = 185,
	LevelVsGeneratorLevel = 186,
	LevelVsGeneratorOffset = 187,
	LevelVsOutputSampleRate = 188,
	LevelVsRefSyncOutputRate = 189,
	LevelVsJitterLevelUi = 190,
	LevelVsJitterLevelSec = 191,
	LevelVsDcxDcv1Level = 192,
	LevelVsDcxDcv2Level = 193,
	LevelVsVBiasLevel = 194,
	InputSampleRateMeter = 195,
	InputSampleRateVsTime = 196,
	InputSampleRateVsFrequency = 197,
	InputSampleRateVsPhase = 198,
	InputSampleRateVsGeneratorLevel = 199,
	InputSampleRateVsGeneratorOffset = 200,
	InputSampleRateVsOutputSampleRate = 201,
	InputSampleRateVsRefSyncOutputRate = 202,
	InputSampleRateVsJitterLevelUi = 203,
	InputSampleRateVsJitterLevelSec = 204,
	InputSampleRateVsDcxDcv1Level = 205,
	InputSampleRateVsDcxDcv2Level = 206,
	InputSampleRateVsVBiasLevel = 207,
	SinadRatioMeter = 208,
	SinadRatioVsTime = 209,
	SinadRatioVsFrequency = 210,
	SinadRatioVsPhase = 211,
	SinadRatioVsGeneratorLevel = 212,
	SinadRatioVsGeneratorOffset = 213,
	SinadRatioVsOutputSampleRate = 214,
	SinadRatioVsRefSyncOutputRate = 215,
	SinadRatioVsJitterLevelUi = 216,
	SinadRatioVsJitterLevelSec = 217,
	SinadRatioVsDcxDcv1Level = 218,
	SinadRatioVsDcxDcv2Level = 219,
	SinadRatioVsVBiasLevel = 220,
	ThdNLevelMeter = 221,
	ThdNLevelVsTime = 222,
	ThdNLevelVsFrequency = 223,
	ThdNLevelVsPhase = 224,
	ThdNLevelVsGeneratorLevel = 225,
	ThdNLevelVsGeneratorOffset = 226,
	ThdNLevelVsOutputSampleRate = 227,
	ThdNLevelVsRefSyncOutputRate = 228,
	ThdNLevelVsJitterLevelUi = 229,
	ThdNLevelVsJitterLevelSec = 230,
	ThdNLevelVsDcxDcv1Level = 231,
	ThdNLevelVsDcxDcv2Level = 232,
	ThdNLevelVsVBiasLevel = 233,
	ThdNRatioMeter = 234,
	ThdNRatioVsTime = 235,
	ThdNRatioVsFrequency = 236,
	ThdNRatioVsPhase = 237,
	ThdNRatioVsGeneratorLevel = 238,
	ThdNRatioVsGeneratorOffset = 239,
	ThdNRatioVsOutputSampleRate = 240,
	ThdNRatioVsRefSyncOutputRate = 241,
	ThdNRatioVsJitterLevelUi = 242,
	ThdNRatioVsJitterLevelSec = 243,
	ThdNRatioVsDcxDcv1Level = 244,
	ThdNRatioVsDcxDcv2Level = 245,
	ThdNRatioVsVBiasLevel = 246,
	BitsMeter = 247,
	BitsVsTime = 248,
	BitsVsFrequency = 249,
	BitsVsPhase = 250,
	BitsVsGeneratorLevel = 251,
	BitsVsGeneratorOffset = 252,
	BitsVsOutputSampleRate = 253,
	BitsVsRefSyncOutputRate = 254,
	BitsVsJitterLevelUi = 255,
	BitsVsJitterLevelSec = 256,
	BitsVsDcxDcv1Level = 257,
	BitsVsDcxDcv2Level = 258,
	BitsVsVBiasLevel = 259,
	/// <summary>
	/// From here on the 13-step pattern no longer holds. The Vs suffixes differ from member to
	/// member (for example VsJitterLevel and VsMeasuredLevel), so an offset cannot be worked out
	/// from a block index.
	/// </summary>
	ThdLevelMeter = 260,
	ThdLevelVsFrequency = 261,
	ThdLevelVsTime = 262,
	ThdLevelVsGeneratorLevel = 263,
	ThdLevelVsJitterLevel = 264,
	ThdLevelVsMeasuredLevel = 265,
	ThdRatioMeter = 266,
	ThdRatioVsFrequency = 267,
	ThdRatioVsTime = 268,
	ThdRatioVsGeneratorLevel = 269,
	ThdRatioVsJitterLevel = 270,
	ThdRatioVsMeasuredLevel = 271,
	GainVsJitterLevel = 272,
	SinadRatioVsJitterLevel = 273,
	SinadRatioVsMeasuredLevel = 274,
	LevelVsJitterLevel = 275,
	RmsLevelAcPlusDcVsFrequency = 276,
	RmsLevelAcPlusDcVsTime = 277,
	RmsLevelAcPlusDcVsGeneratorLevel = 278,
	PeakLevelVsJitterLevel = 279,
	CrestFactorVsMeasuredLevel = 280,
	ThdNLevelVsJitterLevel = 281,
	ThdNLevelVsMeasuredLevel = 282,
	ThdNRatioVsJitterLevel = 283,
	ThdNRatioVsMeasuredLevel = 284,
	CrosstalkMeter = 285,
	CrosstalkVsFrequency = 286,
	GroupDelayMeter = 287,
	GroupDelayVsFrequency = 288,
	DistortionProductLevelVsFrequency = 289,
	DistortionProductLevelVsJitterLevel = 290,
	DistortionProductRatioVsFrequency = 291,
	DistortionProductRatioVsJitterLevel = 292,
	GeneratorLevelMeter = 293,
	GeneratorLevelVsFrequency = 294,
	SignalToNoiseRatioMeter = 295,
	ImdRatioVsMeasuredLevel = 296,
	DeviationMeter = 297,
	DynamicRangeMeter = 298,
	DimRatioMeter = 299,
	DimRatioVsMeasuredLevel = 300,
	DelayVsTime = 301,
	FrequencyShiftMeter = 302,
	HarmonicSumRatioMeter = 303,
	HarmonicSumLevelMeter = 304,
	EnobMeter = 305,
	QpeakLevelMeter = 306,
	PsrMeter = 307,
	PsrVsFrequency = 308,
	PsrPlusNMeter = 309,
	PsrPlusNVsFrequency = 310,
	PsrrMeter = 311,
	PsrrVsFrequency = 312,
	PsrrPlusNMeter = 313,
	PsrrPlusNVsFrequency = 314,
	PesqMeter = 315,
	PolqaMeter = 316,
	MosMeter = 317,
	MosVsTime = 318,
	MosAverageMeter = 319,
	ModulatedNoiseRatioMeter = 320,
	NoiseLevelMeter = 321,
	NoiseLevelVsGeneratorLevel = 322,
	NoiseLevelVsFrequency = 323,
	NoiseRatioMeter = 324,
	NoiseRatioVsGeneratorLevel = 325,
	NoiseRatioVsFrequency = 326,
	SampleRateMeter = 327,
	FftSpectrumMonitor = 328,
	ScopeMonitor = 329,
	LevelAndDistortion = 330,
	EnergyTimeCurve = 331,
	TdPlusNSpectrum = 332,
	ImpulseResponse = 333,
	ImpulseResponseWithWindow = 334,
	ImpulseResponseWindow = 335,
	AmplitudeSpectralDensity = 336,
	PowerSpectralDensity = 337,
	AmplitudeSpectralDensityReference = 338,
	PowerSpectralDensityReference = 339,
	FileMos = 340,
	PolqaFileMos = 341,
	PolqaMosAverageMeter = 342,
	PolqaMosMeter = 343,
	AcquiredWaveform = 344,
	ReferenceWaveform = 345,
	AcquiredCrosstalkWaveformOneChannelDriven = 346,
	AcquiredCrosstalkWaveformOneChannelUndriven = 347,
	Scope = 348,
	FFTSpectrum = 349,
	FFTSpectrumReference = 350,
	InstantaneousErrorRate = 351,
	CumulativeErrors = 352,
	Linearity = 353,
	RubAndBuzzCrestFactor = 354,
	RubAndBuzzPeakRatio = 355,
	RubAndBuzz = 356,
	ImpedanceMagnitude = 357,
	ImpedancePhase = 358,
	ImpedanceReal = 359,
	ImpedanceImaginary = 360,
	NoiseDensitySpectrum = 361,
	DelayVsTimeResampled = 362,
	CustomXYResult = 363,
	DimRatioVsLevel = 364,
	CrosstalkOneChannelUndriven = 365,
	CrosstalkOneChannelDriven = 366,
	RelativeLevelVsFrequency = 367,
	AverageJitterLevelVsJitterLevel = 368,
	LinearityVsJitterLevel = 369,
	LinearityVsJitterLevelUi = 370,
	LinearityVsJitterLevelSec = 371,
	FrfMagnitudeSpectrum = 372,
	FrfPhaseSpectrum = 373,
	FrfRealSpectrum = 374,
	FrfImaginarySpectrum = 375,
	Coherence = 376,
	FrfImpulseResponse = 377,
	TotalDifferenceFrequencyDistortionAnsi = 378,
	TotalDifferenceFrequencyDistortionIec = 379,
	DifferenceFrequencyDistortionAnsi = 380,
	DifferenceFrequencyDistortionIec = 381,
	HOHD = 382,
	RubAndBuzzLoudness = 383,
	SoneTracRubAndBuzz = 384,
	SoneTracResidualWaveform = 385,
	Smooth = 386,
	SmoothTimeDomain = 387,
	XYStatistics = 388,
	Normalize = 389,
	OffsetXY = 390,
	CompareXY = 391,
	SpecifyXYDataPoints = 392,
	SensitivityXY = 393,
	AnsiS322FitLimitsXY = 394,
	Eq = 395,
	AverageErrorRate = 396,
	TotalErrors = 397,
	TotalRmsLevelMeter = 398,
	ToneRmsLevelMeter = 399,
	MaximumToneLevelMeter = 400,
	ToneInterchannelPhaseMeter = 401,
	ToneCrosstalkMeter = 402,
	Metadata = 403,
	ThieleSmall = 404,
	CompareBitstream = 405,
	AverageDelayMeter = 406,
	CustomMeterResult = 407,
	NoiseRmsLevelMeter = 408,
	CmrrMeter = 409,
	CmrrIecMeter = 410,
	CmrrPin2Meter = 411,
	CmrrPin3Meter = 412,
	TdPlusNLevelMeter = 413,
	TdPlusNRatioMeter = 414,
	DelayMeter = 415,
	RmsLevelAcPlusDcMeter = 416,
	MeterStatistics = 417,
	OffsetMeter = 418,
	CompareMeter = 419,
	DataDistribution = 420,
	SpecifyXYSingleDataPoint = 421,
	SensitivityMeter = 422,
	DimDistortionProductRatio = 423,
	DistortionProductLevelMeter = 424,
	DistortionProductRatioMeter = 425,
	PassFailResponse = 426,
	PolqaDataTable = 427,
	TedsDataTable = 428,
	DistortionProductLevelVsGeneratorLevel = 429,
	DistortionProductRatioVsGeneratorLevel = 430,
	CorrelationVsTime = 431,
	DelaySecondsMeter = 432,
	/// <summary>
	/// None is the last value rather than 0. Code that checks for "no result type" must compare
	/// with None and cannot rely on the default value.
	/// </summary>
	None = 433
}
/// <summary>
/// The numbers are explicit and have gaps: 1 is kept for an obsolete member, and hidden members
/// start at 10000. Cast integers therefore cannot be treated as a dense range.
/// </summary>
public enum MeasurementType
{
	SignalPathSetup = 0,
	/// <summary>
	/// Obsolete with error set to true, so any source that names this member fails to compile. The
	/// member and its value 1 stay declared so that the number is never given to another
	/// measurement.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never), Obsolete("This measurement is obsolete.", true), ObsoleteInVersion("4.0")]
	ReferenceLevels = 1,
	LevelAndGain = 2,
	ThdN = 3,
	FrequencyResponse = 4,
	SignalToNoiseRatio = 5,
	CrosstalkOneChannelDriven = 6,
	CrosstalkOneChannelUndriven = 7,
	CrosstalkCustom = 8,
	InterchannelPhase = 9,
	DCLevel = 10,
	ContinuousSweep = 11,
	BandpassFrequencySweep = 12,
	SteppedFrequencySweep = 13,
	SteppedLevelSweep = 14,
	BandpassLevelSweep = 15,
	SignalAnalyzer = 16,
	MeasurementRecorder = 17,
	MetadataRecorder = 18,
	MultitoneAnalyzer = 19,
	RegulatedFrequencySweep = 20,
	MaxOutput = 21,
	MaxOutputBurst = 22,
	Cmrr = 23,
	CmrrIec = 24,
	Noise = 25,
	Frequency = 26,
	DigitalErrorRate = 27,
	DynamicRange = 28,
	AcousticResponse = 29,
	DimImd = 30,
	Imd = 31,
	ImdLevelSweep = 32,
	DimLevelSweep = 33,
	BandpassLevel = 34,
	PassFail = 35,
	Sinad = 36,
	QpeakNoise = 37,
	NoiseRecorder = 38,
	ImdFrequencySweep = 39,
	CrosstalkFrequencySweepOneChannelUndriven = 40,
	CrosstalkFrequencySweepOneChannelDriven = 41,
	CrosstalkFrequencySweepCustom = 42,
	Psr = 43,
	PsrSweep = 44,
	Pesq = 45,
	PesqAverage = 46,
	Polqa = 47,
	PolqaAverage = 48,
	CompareEncodedBitstream = 49,
	DcLevelSweep = 50,
	VddRamp = 51,
	ModulatedNoise = 52,
	ImpedanceThieleSmall = 53,
	LoudspeakerProductionTest = 54,
	DcLevelDcx = 55,
	ResistanceDcx = 56,
	JitterFrequencySweep = 57,
	JitterLevelSweep = 58,
	LevelRatio = 59,
	SampleRate = 60,
	TedsData = 61,
	SignalAcquisition = 62,
	DutDelay = 63,
	TransferFunction = 64,
	AnsiS322ImdFrequencySweep = 65,
	Iec60118ImdFrequencySweep = 66,
	/// <summary>
	/// The two calibration types are hidden from the editor and numbered from 10000, well away from
	/// the public values 0 to 66. Later public measurements can then be added without clashing with
	/// them.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	DelayCalibration = 10000,
	[EditorBrowsable(EditorBrowsableState.Never)]
	DelayChirpCalibration = 10001
}
/// <summary>
/// A separate type from the Windows Forms MessageBoxIcon. A file that imports both namespaces must
/// qualify the name. None is first, so it is the default value.
/// </summary>
public enum MessageBoxIcon
{
	None,
	Asterisk,
	Error,
	Exclamation,
	Hand,
	Information,
	Question,
	Stop,
	Warning
}
/// <summary>
/// The CsA_ fields take values 6 to 37 and the CsB_ fields take 38 to 69, in the same order. A
/// channel B field is its channel A counterpart plus 32. For example, CsA_Emphasis 9 pairs with
/// CsB_Emphasis 41. Adding a field to only one side would break this offset.
/// </summary>
public enum MetadataField
{
	LockStatus = 0,
	MeasuredSampleRate = 1,
	Iec61937DataType = 2,
	EncodedAudioMode = 3,
	EncodedDialogNormalization = 4,
	EncodedAudioBitRate = 5,
	CsA_Application = 6,
	CsA_AudioMode = 7,
	CsA_Copyright = 8,
	CsA_Emphasis = 9,
	CsA_ChannelStatusMode = 10,
	CsA_CategoryCode = 11,
	CsA_SourceNumber = 12,
	CsA_ChannelNumber = 13,
	CsA_SamplingFrequency = 14,
	CsA_ClockAccuracy = 15,
	CsA_WordLength = 16,
	CsA_SampleWordLength = 17,
	CsA_OriginalSamplingFrequency = 18,
	CsA_CGMSA = 19,
	CsA_Lock = 20,
	CsA_ChannelMode = 21,
	CsA_UserBitsManagement = 22,
	CsA_AuxBits = 23,
	CsA_SourceWordlength = 24,
	CsA_AlignmentLevel = 25,
	CsA_MultichannelMode = 26,
	CsA_SampleFrequencyScaling = 27,
	CsA_DARS = 28,
	CsA_ChannelOrigin = 29,
	CsA_ChannelDest = 30,
	CsA_LocalAddress = 31,
	CsA_TimeOfDay = 32,
	CsA_Reliability0_5 = 33,
	CsA_Reliability6_13 = 34,
	CsA_Reliability14_17 = 35,
	CsA_Reliability18_21 = 36,
	CsA_Validity = 37,
	CsB_Application = 38,
	CsB_AudioMode = 39,
	CsB_Copyright = 40,
	CsB_Emphasis = 41,
	CsB_ChannelStatusMode = 42,
	CsB_CategoryCode = 43,
	CsB_SourceNumber = 44,
	CsB_ChannelNumber = 45,
	CsB_SamplingFrequency = 46,
	CsB_ClockAccuracy = 47,
	CsB_WordLength = 48,
	CsB_SampleWordLength = 49,
	CsB_OriginalSamplingFrequency = 50,
	CsB_CGMSA = 51,
	CsB_Lock = 52,
	CsB_ChannelMode = 53,
	CsB_UserBitsManagement = 54,
	CsB_AuxBits = 55,
	CsB_SourceWordlength = 56,
	CsB_AlignmentLevel = 57,
	CsB_MultichannelMode = 58,
	CsB_SampleFrequencyScaling = 59,
	CsB_DARS = 60,
	CsB_ChannelOrigin = 61,
	CsB_ChannelDest = 62,
	CsB_LocalAddress = 63,
	CsB_TimeOfDay = 64,
	CsB_Reliability0_5 = 65,
	CsB_Reliability6_13 = 66,
	CsB_Reliability14_17 = 67,
	CsB_Reliability18_21 = 68,
	CsB_Validity = 69,
	CRC = 70,
	HdmiAifCodingType = 71,
	HdmiAifChannelCount = 72,
	HdmiAifSamplingFrequency = 73,
	HdmiAifSampleSize = 74,
	HdmiAifSpeakerAllocation = 75,
	HdmiAifLevelShift = 76,
	HdmiAifDownmix = 77,
	HdmiN = 78,
	HdmiCts = 79,
	HdmiAvMute = 80,
	HdmiHbr = 81,
	HdmiAudioLayout = 82,
	HdmiHdcpAuth = 83,
	HdmiHdcpDecrypting = 84,
	HdmiVideoResolution = 85,
	HdmiVideoRefreshRate = 86,
	DtsSyncword = 87,
	DtsBitstream = 88,
	DtsFsize = 89,
	DtsSfreq = 90,
	DtsLfe = 91,
	Pa = 92,
	Pb = 93,
	Pc = 94,
	Pd = 95,
	NumActiveBits = 96,
	DolbyBsid = 97,
	DolbyLFE = 98,
	DolbyCmixLev = 99,
	DolbySurMixLev = 100,
	DolbySurMode = 101,
	DolbyMixMode = 102,
	DolbyLtRtCmixLev = 103,
	DolbyLoRoCmixLev = 104,
	DolbyLtRtSurMixLev = 105,
	DolbyLoRoSurMixLev = 106,
	DolbyPgmScl = 107,
	DolbyCompr = 108
}
/// <summary>
/// MostRecent is 0, so it is the default when no data set is chosen.
/// </summary>
public enum MeterDataSetType
{
	MostRecent,
	Specific
}
/// <summary>
/// These values are implicit, starting at Min = 0. Inserting a member anywhere but at the end
/// shifts every later value.
/// </summary>
public enum MeterStatisticsFunctionType
{
	Min,
	Max,
	GeometricMean,
	ArithmeticMean,
	Rms,
	StdDev,
	MaxDiffFromGeometricMean,
	MaxDiffFromArithmeticMean,
	PowerAverage
}
/// <summary>
/// Follows the usual (sender, args) event pattern. Handlers receive the changed meter values in the
/// event argument.
/// </summary>
public delegate void MeterValuesChangedEventHandler(object sender, MeterValuesChangedEventArgs e);
public enum MicCcpLevel
{
	Ccp4mA,
	Ccp10mA
}
public enum MicInputConnectorType
{
	Unbalanced,
	Balanced,
	CcpSelfTest
}
/// <summary>
/// Okay is 0, so the default value means no fault. The channel faults follow as 1 and 2.
/// </summary>
public enum MicInputFaultStatus
{
	Okay = 0,
	MicInputCh1Fault,
	MicInputCh2Fault
}
/// <summary>
/// None is 0 in both mic power enums, so power is off by default. Balanced inputs offer only
/// phantom power, while unbalanced inputs offer Ccp or Dcv.
/// </summary>
public enum MicPowerBalanced
{
	None,
	Phantom
}
public enum MicPowerUnbalanced
{
	None,
	Ccp,
	Dcv
}
public enum ModGeneratorLevelRatio
{
	OneToOne,
	FourToOne,
	TenToOne
}
/// <summary>
/// A member's value is not its oversampling ratio. OsrAuto is 0, Osr1 is 1, Osr2 is 2, and Osr512
/// is 10, so casting to int does not give the ratio.
/// </summary>
public enum MultiChPdmModulatorOsr
{
	OsrAuto,
	Osr1,
	Osr2,
	Osr4,
	Osr8,
	Osr16,
	Osr32,
	Osr64,
	Osr128,
	Osr256,
	Osr512
}
/// <summary>
/// Multitone_32 is 0 here, as it is in MultitoneSignalType, but the two are separate types. A value
/// must be mapped by name or by case, not assumed from the other enum.
/// </summary>
public enum MultitoneGeneratorType
{
	Multitone_32,
	File
}
/// <summary>
/// Values are explicit, so RmsLevel stays 0 and is the default.
/// </summary>
public enum MultitoneLevelRatioType
{
	RmsLevel = 0,
	MaxLevel = 1
}
/// <summary>
/// The number in a member's name is not its value. Multitone_32 is 0, DolbyDigital_BassManagement
/// is 1, and Multitone_1 is 2, so Multitone_n has value n + 1 for n from 1 to 18.
/// </summary>
public enum MultitoneSignalType
{
	Multitone_32,
	DolbyDigital_BassManagement,
	Multitone_1,
	Multitone_2,
	Multitone_3,
	Multitone_4,
	Multitone_5,
	Multitone_6,
	Multitone_7,
	Multitone_8,
	Multitone_9,
	Multitone_10,
	Multitone_11,
	Multitone_12,
	Multitone_13,
	Multitone_14,
	Multitone_15,
	Multitone_16,
	Multitone_17,
	Multitone_18,
	/// <summary>
	/// The hidden members follow the listed signals, as 20 and 21. A new public signal added after
	/// them would take 22 and leave them in the middle of the list.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	Unknown,
	[EditorBrowsable(EditorBrowsableState.Never)]
	UserDefined
}
/// <summary>
/// Signal is 0 and is the default trigger. FreeRun is last.
/// </summary>
public enum MultitoneTriggerType
{
	Signal,
	Generator,
	Level,
	FreeRun
}
/// <summary>
/// None is 0, so a nested sweep parameter left unset means no nested sweep.
/// </summary>
public enum NestedSweepParameterType
{
	None,
	GeneratorFrequency,
	DualSineFrequencyA,
	DualSineFrequencyB,
	ImdFrequency1,
	ImdFrequency2,
	DfdMeanFrequency,
	DfdDiffFrequency,
	GeneratorPhase,
	GeneratorLevel,
	GeneratorOffset,
	OutputSampleRate,
	RefSyncOutputRate,
	Switcher,
	DcxDcv1,
	DcxDcv2,
	Dcx,
	JitterFrequency,
	JitterLevelUi,
	JitterLevelSec,
	BluetoothAbsoluteVolume,
	VBias
}
/// <summary>
/// White is 0 and is the default shape. The values are implicit, so the order must be kept.
/// </summary>
public enum NoiseShape
{
	White,
	Pink,
	Iec,
	Bs
}
/// <summary>
/// Normalize is 0 and is the default mode.
/// </summary>
public enum NormalizationMode
{
	Normalize,
	Invert
}
/// <summary>
/// Each value equals the number of bands per octave, so casting to int gives the divisor directly.
/// For example, Octave3 is 3, which means third-octave bands. The members are declared from finest
/// to coarsest, so order of declaration does not follow numeric order.
/// </summary>
public enum NthOctave
{
	/// <summary>
	/// default(NthOctave) is 0, which is not a declared member. An unset field does not hold a
	/// valid resolution.
	/// </summary>
	Octave24 = 24,
	Octave12 = 12,
	Octave9 = 9,
	Octave6 = 6,
	Octave3 = 3,
	Octave1 = 1
}
}
