namespace DalleVex.Om.Common
{
    /// <summary>The kind of signal an input connector takes.</summary>
    public enum InputDomain
    {
        Analog,
        Digital,
        Pdm,
        Current,
        AnalogAcoustic,
        DigitalAcoustic,
        CurrentAcoustic,
        /// <summary>A digital input that measures the jitter of its signal, in unit intervals.</summary>
        JitterUI,
        /// <summary>A digital input that measures the jitter of its signal, in seconds.</summary>
        JitterSec,
    }

    /// <summary>The kind of signal the generator puts out.</summary>
    public enum OutputDomain
    {
        None,
        Off,
        Analog,
        Digital,
        Current,
        Acoustic,
        SignalDefinition,
    }

    public static class DomainExtensions
    {
        public static bool IsDigital(this InputDomain domain)
        {
            return domain == InputDomain.Digital || domain == InputDomain.DigitalAcoustic || domain == InputDomain.Pdm;
        }

        public static bool IsJitter(this InputDomain domain)
        {
            return domain == InputDomain.JitterUI || domain == InputDomain.JitterSec;
        }

        public static bool IsDigital(this OutputDomain domain)
        {
            return domain == OutputDomain.Digital;
        }
    }
}
