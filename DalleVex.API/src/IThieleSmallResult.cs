using System;

namespace DalleVex.API
{
    /// <summary>
    /// Result interface for Electro-Dynamic Parameters (Thiele/Small).
    /// </summary>
    public interface IThieleSmallResult : IGraph
    {
        /// <summary>
        /// Gets the parameter value at column 0.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Value in SI Units</returns>
        double GetValue(ThieleSmallParameter parameter);

        /// <summary>
        /// Gets the parameter value at specified column.
        /// </summary>
        /// <param name="driverIndex">Index of the column table</param>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Value in SI Units</returns>
        double GetValue(int driverIndex, ThieleSmallParameter parameter);

        /// <summary>
        /// Gets an array of parameter values.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Values in SI Units</returns>
        double[] GetValues(ThieleSmallParameter parameter);

        /// <summary>
        /// Gets the parameter at column 0 as a formatted string with or without units.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <param name="withUnitString">True = append unit suffix</param>
        /// <returns>Formatted Text value</returns>
        string GetText(ThieleSmallParameter parameter, bool withUnitString);

        /// <summary>
        /// Gets the parameter at the specified column as a formatted string with or without units.
        /// </summary>
        /// <param name="driverIndex">Index of the column table</param>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <param name="withUnitString">True = append unit suffix</param>
        /// <returns>Formatted Text value</returns>
        string GetText(int driverIndex, ThieleSmallParameter parameter, bool withUnitString);

        /// <summary>
        /// Gets an array of parameters as a formatted string with or without units.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <param name="withUnitString">True = append unit suffix</param>
        /// <returns>Formatted Text value</returns>
        string[] GetTextValues(ThieleSmallParameter parameter, bool withUnitString);

        /// <summary>
        /// Gets the lower limit of a parameter.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Lower limit value</returns>
        double GetLowerLimit(ThieleSmallParameter parameter);

        /// <summary>
        /// Sets the lower limit of a parameter.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <param name="limit">Lower limit value</param>
        void SetLowerLimit(ThieleSmallParameter parameter, double limit);

        /// <summary>
        /// Gets the upper limit of a parameter.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Upper limit value</returns>
        double GetUpperLimit(ThieleSmallParameter parameter);

        /// <summary>
        /// Sets the upper limit of a parameter.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <param name="limit">Upper limit value</param>
        void SetUpperLimit(ThieleSmallParameter parameter, double limit);

        /// <summary>
        /// Determines if the value of the parameter is above the lower limit.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Pass / Fail</returns>
        bool PassedLowerLimit(ThieleSmallParameter parameter);

        /// <summary>
        /// Determines if the value of the parameter at a given column is above the lower limit.
        /// </summary>
        /// <param name="driverIndex">Index of the column table</param>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Pass / Fail</returns>
        bool PassedLowerLimit(int driverIndex, ThieleSmallParameter parameter);

        /// <summary>
        /// Determines if the value of the parameter is below the upper limit.
        /// </summary>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Pass / Fail</returns>
        bool PassedUpperLimit(ThieleSmallParameter parameter);

        /// <summary>
        /// Determines if the value of the parameter at a given column is below the upper limit.
        /// </summary>
        /// <param name="driverIndex">Index of the column table</param>
        /// <param name="parameter">Thiele/Small Parameter enum</param>
        /// <returns>Pass / Fail</returns>
        bool PassedUpperLimit(int driverIndex, ThieleSmallParameter parameter);

        /// <summary>
        /// Exports the Thiele/Small data to a '.txt' file.
        /// </summary>
        /// <param name="fileName">Name of the file to save. File extension must be '.txt'.</param>
        void ExportData(string fileName);
    }

}
