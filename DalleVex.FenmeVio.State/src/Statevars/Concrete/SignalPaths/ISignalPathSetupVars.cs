using DalleVex.API;
using System;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What a setting needs to know of one input of a signal path: its channels and their names.</summary>
    public interface ISignalPathSetupInputVars
    {
        /// <summary>The number of channels the input measures.</summary>
        IIntKind_ReadOnly NumTraces { get; }

        /// <summary>The connector the input measures.</summary>
        IEnumKind_ReadOnly<InputConnectorType> EffectiveInputConnector { get; }

        /// <summary>The kind of signal the input measures.</summary>
        IEnumKind_ReadOnly<InputDomain> InputDomain { get; }

        /// <summary>The name of each channel of the input.</summary>
        string[] ChannelNames { get; }

        event EventHandler ChannelNamesChanged;
    }

    /// <summary>What a setting needs to know of a signal path setup: its inputs, outputs and references.</summary>
    public interface ISignalPathSetupStateVars
    {
        ISignalPathSetupInputVars Inputs(int inputIndex);

        IIntKind_ReadOnly GetNumTracesVar(int inputIndex);

        IIntKind_ReadOnly NumOutputChannels { get; }

        ICustomKind_ReadOnly<ReferencedValues> UnitReferences { get; }

        /// <summary>Raised after a commit that changed an input or the output connector.</summary>
        event EventHandler InputOrOutputConnectorChanged;
    }
}
