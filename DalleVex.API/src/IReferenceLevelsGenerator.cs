/*
 * Adds no members to IArbitraryGenerator; its attributes mark it obsolete and abstract and let
 * property grids expand it.
 */
using DalleVex.API.Attributes;
using System.ComponentModel;

namespace DalleVex.API
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [HasOnOffControl]
    [ObsoleteInVersion("4.0")]
    [IsAbstract]
    [InterfaceRemovedInVersion("7.0")]
    public interface IReferenceLevelsGenerator : IArbitraryGenerator
    {
    }
}
