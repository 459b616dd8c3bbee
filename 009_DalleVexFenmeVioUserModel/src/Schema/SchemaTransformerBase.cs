using System.Collections.Generic;
using DalleVex.API;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Base for one schema-upgrade step; MinVer and MaxVer give the span of file versions a
    /// subclass handles.
    /// </summary>
    internal abstract class SchemaTransformerBase
    {
        public abstract int MinVer { get; }
        public abstract int MaxVer { get; }

        /// <summary>
        /// Rewrites the XML held by state in place.
        /// </summary>
        public abstract void TransformVersion(ProjectFileState state, IList<int> alreadyConverted,
            ProjectConversionLogMessageHandler transformWarningDel);
    }
}
