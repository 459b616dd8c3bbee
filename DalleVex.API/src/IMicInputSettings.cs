/*
 * Per-channel microphone input settings built on the analog input channel settings. Connector,
 * balanced and unbalanced mic power, CCP level, DC level and power on/off are each read and
 * written through a Get/Set pair that takes the channel number. The interface also exposes a fault
 * status and TEDS calibration and system-check objects.
 */
using DalleVex.API.Attributes;
using System.ComponentModel;

namespace DalleVex.API
{
    public interface IMicInputSettings : IAnalogInputChannelSettings
    {
        MicInputConnectorType GetConnector(int ch);
        void SetConnector(int ch, MicInputConnectorType connector);

        MicPowerUnbalanced GetUnbalancedMicPower(int ch);
        void SetUnbalancedMicPower(int ch, MicPowerUnbalanced micPower);
        MicPowerBalanced GetBalancedMicPower(int ch);
        void SetBalancedMicPower(int ch, MicPowerBalanced micPower);
        MicCcpLevel GetCcpLevel(int ch);
        void SetCcpLevel(int ch, MicCcpLevel level);

        double GetDcvLevel(int ch);
        void SetDcvLevel(int ch, double dcLevel);

        bool GetMicPowerOn(int ch);
        void SetMicPowerOn(int ch, bool powerOn);

        /// <summary>
        /// EditorBrowsableState.Never hides TestMode from IntelliSense, but it stays part of the
        /// interface.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool TestMode { get; set; }

        /// <summary>
        /// Despite its Get prefix this is a read-only property, so it is read without parentheses.
        /// </summary>
        MicInputFaultStatus GetMicInputFaultStatus { get; }

        ITedsCalibration TedsCalibration { get; }
        ITedsSysCheck TedsSysCheck { get; }
    }
}
