/*
 * Forwards a pass/fail text-file check to a DalleVex.API object for COM clients. The file path and
 * expected contents are read-write, while ActualFileContents has only a getter, so the result can
 * be read here but not written.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PassFailTextFileSettings
    {
        internal DalleVex.API.IPassFailTextFileSettings Instance { get; }

        internal PassFailTextFileSettings(DalleVex.API.IPassFailTextFileSettings instance)
        {
            Instance = instance;
        }

        public string FilePath
        {
            get { return Instance.FilePath; }
            set { Instance.FilePath = value; }
        }

        public string ExpectedFileContents
        {
            get { return Instance.ExpectedFileContents; }
            set { Instance.ExpectedFileContents = value; }
        }

        public string ActualFileContents
        {
            get { return Instance.ActualFileContents; }
        }
    }
}
