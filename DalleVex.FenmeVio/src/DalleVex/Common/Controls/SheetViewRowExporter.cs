using System;
using System.Collections;
using System.Collections.Generic;
using FarPoint.Win.Spread;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// An implementation of <see cref="IEnumerator{T}"/> that enumerates the rows
    /// of a <see cref="SheetView"/> for export.
    /// </summary>
    public class SheetViewRowExporter : IEnumerator<IList>
    {
        private SheetView dataToExport;

        /// <summary>
        /// Creates a new instance of the <see cref="SheetViewRowExporter"/> class.
        /// </summary>
        /// <param name="sheetToExport">The <see cref="SheetView"/> object to export.</param>
        public SheetViewRowExporter(SheetView sheetToExport)
        {
            this.dataToExport = sheetToExport;
        }

        #region IEnumerator

        private int currentRow = -1;

        IList IEnumerator<IList>.Current
        {
            get
            {
                // Each read builds a new list with one text per column, up to NonEmptyColumnCount,
                // so two reads of one row give separate lists.
                List<string> rowData = new List<string>(dataToExport.NonEmptyColumnCount);
                for (int columnIndex = 0; columnIndex < dataToExport.NonEmptyColumnCount; columnIndex++)
                {
                    rowData.Add(dataToExport.Cells[currentRow, columnIndex].Text);
                }
                return rowData;
            }
        }

        object IEnumerator.Current
        {
            get
            {
                List<string> rowData = new List<string>(dataToExport.NonEmptyColumnCount);
                for (int columnIndex = 0; columnIndex < dataToExport.NonEmptyColumnCount; columnIndex++)
                {
                    rowData.Add(dataToExport.Cells[currentRow, columnIndex].Text);
                }
                return rowData;

            }
        }

        bool IEnumerator.MoveNext()
        {
            // The index advances before the check, so after Reset sets -1 the first call lands on
            // row 0. With a NonEmptyRowCount of 3, rows 0 to 2 return true and the fourth call
            // returns false.
            if (++this.currentRow >= this.dataToExport.NonEmptyRowCount)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        void IEnumerator.Reset()
        {
            // -1 places the enumerator before the first row.
            this.currentRow = -1;
        }

        #endregion

        #region IDisposable Members

        private bool disposed;

        /// <summary>
        /// See <see cref="IDisposable.Dispose"/>.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes managed resources.
        /// </summary>
        /// <param name="disposing">Whether managed resources should be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Once this is cleared, reading Current throws.
                    this.dataToExport = null;
                }
            }
            this.disposed = true;
        }

        /// <summary>
        /// See <see cref="object.Finalize"/>.
        /// </summary>
        ~SheetViewRowExporter()
        {
            // Passing false leaves the managed sheet reference untouched during finalization.
            this.Dispose(false);
        }

        #endregion
    }
}
