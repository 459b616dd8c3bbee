using System;
using System.Linq;

namespace DalleVex.Common.Asio
{
    /// <summary>The signal an ASIO generator plays.</summary>
    public enum GenMode
    {
        OFF,
        SINE,
        SQUARE,
        NOISE,
        ARB,
        BITTEST,
        WALKINGBITS,
        CONSTANT
    }

    /// <summary>Spectrum of the noise generator.</summary>
    public enum NoiseShape
    {
        WhiteTriangular,
        Pink,
        IEC
    }

    /// <summary>
    /// Settings of the ASIO generators. Two settings are equal when every field is equal, so the
    /// host passes on only settings that changed.
    /// </summary>
    public class GeneratorSettings
    {
        public const int MaxChannels = 16;

        public GenMode genMode = GenMode.OFF;

        /// <summary>Sine frequency in Hz and peak level as a fraction of full scale.</summary>
        public double sineFreq = 1000;
        public double sineLevel = 1;
        /// <summary>Square frequency in Hz.</summary>
        public double squareFreq = 1000;
        public NoiseShape noiseShape = NoiseShape.WhiteTriangular;
        /// <summary>Walking bits: samples each bit is held, word width, ones or zeros walking.</summary>
        public int walkingBitsSamplesPerStep = 1;
        public int walkingBitsNumBits = 24;
        public bool walkingOnes = true;
        /// <summary>The sample value of the constant generator.</summary>
        public uint constantValue;

        /// <summary>A new nonzero value starts the arbitrary waveform; 0 stops it.</summary>
        public int arbGo;
        /// <summary>How many times the waveform plays; 0 and 1 play it once, UInt32.MaxValue without end.</summary>
        public uint arbLoopFlag;
        /// <summary>Frames from one start of the waveform to the next.</summary>
        public int arbLoopTime;
        /// <summary>Frames each channel waits after a start before playing.</summary>
        public int[] arbStartDelay = new int[MaxChannels];
        /// <summary>Frames after a start until the internal trigger.</summary>
        public int arbIntTriggerDelay;

        public override bool Equals(object obj)
        {
            var other = obj as GeneratorSettings;
            return other != null
                && other.genMode == genMode
                && other.sineFreq == sineFreq
                && other.sineLevel == sineLevel
                && other.squareFreq == squareFreq
                && other.noiseShape == noiseShape
                && other.walkingBitsSamplesPerStep == walkingBitsSamplesPerStep
                && other.walkingBitsNumBits == walkingBitsNumBits
                && other.walkingOnes == walkingOnes
                && other.constantValue == constantValue
                && other.arbGo == arbGo
                && other.arbLoopFlag == arbLoopFlag
                && other.arbLoopTime == arbLoopTime
                && other.arbStartDelay.SequenceEqual(arbStartDelay)
                && other.arbIntTriggerDelay == arbIntTriggerDelay;
        }

        public override int GetHashCode()
        {
            return ((int)genMode * 31 + arbGo) ^ sineFreq.GetHashCode() ^ squareFreq.GetHashCode();
        }
    }
}
