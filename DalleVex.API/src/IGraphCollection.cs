/*
 * Declares an enumerable collection of graphs that can be read by position or by result name,
 * added from a result type, an input plus result type or a type name, and deleted one, by name or
 * many at once.
 */
using System.Collections.Generic;
using System.Collections;

namespace DalleVex.API
{
    public interface IGraphCollection : IEnumerable
    {
        int Count { get; }
        IGraph this[int index] { get; }
        IGraph this[string resultName] { get; }
        bool Contains(string resultName);
        IGraph Add(MeasurementResultType resultType);
        IGraph Add(TelviRixInputSelection input, MeasurementResultType resultType);
        IGraph Add(string resultTypeName);
        MeasurementResultType[] ResultTypes { get; }
        string[] ResultTypeNames { get; }
        void Delete(int index);
        void Delete(string resultName);
        void Delete(string[] resultNames);
        void Sort(ResultSortType sortType);
    }
}
