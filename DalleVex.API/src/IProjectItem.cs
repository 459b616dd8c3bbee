namespace DalleVex.API
{
    /// <summary>
    /// An item appearing under the <see cref="IProject.Files">Files</see> tab in the project tree.
    /// </summary>
    public interface IProjectItem
    {
        /// <summary>
        /// The name of the file
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The type of project item is mostly used to classify the type of file
        /// </summary>
        ProjectItemType Type { get; }
        /// <summary>
        /// The size of the file in bytes
        /// </summary>
        long SizeInBytes { get; }
        /// <summary>
        /// Whether the item is currently being used by the Graph Settings or the sequence
        /// </summary>
        bool IsUsedInProject { get; }

        /// <summary>
        /// Saves the project item outside of the TelviRix Project file
        /// </summary>
        /// <param name="fileName">The new file name to save the project item as</param>
        void Export(string fileName);
        /// <summary>
        /// Replaces a file in the TelviRix Project file while keeping references the project item is used in
        /// </summary>
        /// <param name="fileName">The file to replace <see cref="Name"/> with</param>
        void Replace(string fileName);
        /// <summary>
        /// Deletes the project item. Please ensure that the file is not used in the <see cref="IProject">Project</see> by checking <see cref="IsUsedInProject"/>
        /// </summary>
        void Delete();
    }
}
