/*
 * Pairs a DataSet to be cleared with a prompt message, both fixed at construction; inheriting
 * CancelEventArgs gives handlers a Cancel flag to set.
 */
using System.ComponentModel;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    class ClearDataSetEventArgs : CancelEventArgs
    {
        public ClearDataSetEventArgs(DataSet ds, string prompt)
        {
            DataToClear = ds;
            PromptMessage = prompt;
        }

        public string PromptMessage { get; private set; }
        public DataSet DataToClear { get; private set; }
    }
}
