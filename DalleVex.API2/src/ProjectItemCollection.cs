using System.Collections;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProjectItemCollection : IEnumerable
    {
        internal readonly IProjectItemCollection Instance;
        internal ProjectItemCollection(IProjectItemCollection instance)
        {
            Instance = instance;
        }

        public int Count { get { return Instance.Count; } }
        public ProjectItem this[int index] { get { return new ProjectItem(Instance[index]); } }
        public ProjectItem this[string index] { get { return new ProjectItem(Instance[index]); } }
        public void DeleteAllUnusedItems() { Instance.DeleteAllUnusedItems(); }
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
