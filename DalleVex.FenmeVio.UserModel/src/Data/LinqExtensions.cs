/*
 * Turns a sequence of rows into a sequence of columns, lazily: column i holds element i of every
 * row, and the first row's length sets how many columns come out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Data
{
    public static class LinqExtensions
    {
        public static IEnumerable<IEnumerable<T>> Transpose<T>(this IEnumerable<IEnumerable<T>> values)
        {
            var count = values.Count();
            if (count == 0)
            {
                yield break;
            }

            var max = values.First().Count();
            for (int i = 0; i < max; i++)
            {
                var result = values.Select(ht => ht.First());
                // Each later column reads through one more stacked Skip, so a row shorter than the
                // first makes First() throw.
                values = values.Select(ht => ht.Skip(1));
                yield return result;
            }
        }
    }
}
