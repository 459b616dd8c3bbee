using System;

namespace DalleVex.Om.Common
{
    /// <summary>What kind of reading a <see cref="Data"/> is.</summary>
    public enum DatumType
    {
        /// <summary>XY data: one collection, or appended acquisitions of them.</summary>
        Om,
        /// <summary>One value per channel.</summary>
        Meter,
        /// <summary>Harmonic distortion products.</summary>
        Harm,
        /// <summary>The comparison of a received bitstream with its reference file.</summary>
        BitstreamCompare,
        /// <summary>The metadata readings of a digital input over a run.</summary>
        DigitalMetaData,
        /// <summary>Rows of cells under column headings.</summary>
        Table,
    }

    /// <summary>
    /// A reading that a result holds. Each kind of reading is its own class; the As... methods give
    /// the reading as the kind the caller expects, and refuse another kind.
    /// </summary>
    public abstract class Data
    {
        public abstract DatumType DatumType { get; }

        /// <summary>The number of input channels the reading holds values of.</summary>
        public abstract int ChannelCount { get; }

        /// <summary>The reading as appended XY acquisitions.</summary>
        public virtual OmDataChannelCollectionList AsAppendedXY()
        {
            throw NotA(nameof(OmDataChannelCollectionList));
        }

        /// <summary>The reading as one XY collection.</summary>
        public virtual OmDataChannelCollection AsXY()
        {
            throw NotA(nameof(OmDataChannelCollection));
        }

        /// <summary>The reading as meter values.</summary>
        public virtual OmMeterDataChannelCollection AsMeter()
        {
            throw NotA(nameof(OmMeterDataChannelCollection));
        }

        /// <summary>The reading as harmonic distortion products.</summary>
        public virtual HarmonicDataChannelCollection AsHarmonic()
        {
            throw NotA(nameof(HarmonicDataChannelCollection));
        }

        /// <summary>The reading as the comparison of a received bitstream with its reference.</summary>
        public virtual CompareBitstreamMetaData AsBitstreamCompareData()
        {
            throw NotA(nameof(CompareBitstreamMetaData));
        }

        /// <summary>The reading as the metadata readings of a digital input over a run.</summary>
        public virtual DigitalMetaData.MetaDataResults AsDigitalMetaData()
        {
            throw NotA(nameof(DigitalMetaData.MetaDataResults));
        }

        protected InvalidCastException NotA(string kind)
        {
            return new InvalidCastException("The reading is " + GetType().Name + ", not " + kind + ".");
        }
    }
}
