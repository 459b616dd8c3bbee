/*
 * Gives derived settings classes whole-array read and replace access to a shared status byte-array
 * variable, plus a helper that finds an enum value's position among its type's values.
 */
using System;

namespace DalleVex.FenmeVio.UserModel
{
    internal class StatusBitsSettingsBase : MarshalByRefObject, IDisposable
    {
        private DalleVex.Om.Common.ICustomKind_ReadWrite<byte[]> statusBitsVar;
        private bool disposed = false;

        public StatusBitsSettingsBase(DalleVex.Om.Common.ICustomKind_ReadWrite<byte[]> statusBitsVar)
        {
            this.statusBitsVar = statusBitsVar;
        }

        /// <summary>
        /// Returns the position in Enum.GetValues order, not the numeric value: for members A=1 and
        /// B=4, B gives 1. An undeclared value gives -1, and with duplicate values the first match
        /// wins.
        /// </summary>
        protected static int GetEnumValueIndex(Enum enumVal)
        {
            int i = 0;
            foreach (object val in Enum.GetValues(enumVal.GetType()))
            {
                if (((Enum)val).Equals(enumVal)) return i;
                i++;
            }
            return -1;
        }

        protected byte[] GetBytes()
        {
            return statusBitsVar.Value;
        }

        protected void SetBytes(byte[] bytes)
        {
            statusBitsVar.Value = bytes;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only a call with disposing true drops the variable and sets disposed; a false call
        /// changes nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed objects
                    statusBitsVar = null;
                    disposed = true;
                }
            }
        }
    }
}
