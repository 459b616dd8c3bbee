using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A setting that names an item of the project (a blob of one of <see cref="ItemTypes"/>).</summary>
    public interface IProjectItemScalarKind : IScalarKind
    {
        BlobHandle Value { get; set; }

        /// <summary>The types of blob the setting can name.</summary>
        IEnumerable<BlobType> ItemTypes { get; }
    }

    /// <summary>A custom processing property that names a blob of the project.</summary>
    public class ProjectItemKind : CustomKind<BlobHandle>, IProjectItemScalarKind
    {
        /// <param name="itemTypes">The blob types the plug-in asks for, by name, separated by commas (any type when empty).</param>
        public ProjectItemKind(string name, string itemTypes)
            : base(name)
        {
            BlobType[] types = (itemTypes ?? string.Empty)
                .Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => Enum.TryParse(t.Trim(), true, out BlobType type) ? (BlobType?)type : null)
                .Where(t => t.HasValue)
                .Select(t => t.Value)
                .ToArray();
            ItemTypes = types.Length > 0 ? types : (BlobType[])Enum.GetValues(typeof(BlobType));
        }

        public IEnumerable<BlobType> ItemTypes { get; }
    }
}
