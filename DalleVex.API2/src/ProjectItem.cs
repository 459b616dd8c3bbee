using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProjectItem
    {
        internal readonly IProjectItem Instance;
        internal ProjectItem(IProjectItem instance)
        {
            Instance = instance;
        }

        public string Name { get { return Instance.Name; } }
        public ProjectItemType Type { get { return Instance.Type; } }
        public long SizeInBytes { get { return Instance.SizeInBytes; } }
        public bool IsUsedInProject { get { return Instance.IsUsedInProject; } }
        public void Export(string fileName) { Instance.Export(fileName); }
        public void Replace(string fileName) { Instance.Replace(fileName); }
        public void Delete() { Instance.Delete(); }
    }
}
