/*
 * Exposes one project item to COM callers by forwarding every member to the wrapped IProjectItem,
 * converting only the item type to this layer's ProjectItemType enum.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProjectItem
    {
        internal IProjectItem Instance { get; }

        internal ProjectItem(IProjectItem instance)
        {
            Instance = instance;
        }

        public string Name => Instance.Name;

        /// <summary>
        /// The cast converts by underlying numeric value, so a type value with no matching member
        /// here passes through unchanged.
        /// </summary>
        public ProjectItemType Type => (ProjectItemType)Instance.Type;

        public long SizeInBytes => Instance.SizeInBytes;

        public bool IsUsedInProject => Instance.IsUsedInProject;

        public void Export(string fileName)
        {
            Instance.Export(fileName);
        }

        public void Replace(string fileName)
        {
            Instance.Replace(fileName);
        }

        public void Delete()
        {
            Instance.Delete();
        }
    }
}
