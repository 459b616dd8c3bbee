/*
 * Adds a signal-definition change event to the arbitrary generator, along with read-only state:
 * internal type, bit-exact availability, a description and averaging.
 */
namespace DalleVex.FenmeVio.UserModel.Generators
{
    using System;
    using API;
    using Om.Common;

    public interface IPesqPolqaGenerator : IBaseArbGenerator
    {
        event EventHandler SignalDefinitionChanged;

        bool IsGeneratorTypeInternal { get; }

        IBoolKind_ReadOnly BitExactAvailable { get; }

        string Description { get; }

        bool IsAverage { get; }
    }
}
