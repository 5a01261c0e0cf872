namespace Lpr.Core.Controller
{
    using System;
    using System.IO;
    using System.Text;
    using Seer.BaseLibCS;

    /// <summary>
    /// Handles both import and export of csv data stored in string or arrays.
    /// </summary>
    public class CsvImportExporter : ICsvExporter, ICsvImporter
    {
        /// <summary>
        /// Import a cvs string.
        /// </summary>
        /// <param name="csvData">Data being imported.</param>
        /// <returns><c>true</c> if successful.</returns>
        public bool ImportFromString(string csvData)
        {
            if (csvData == null)
            {
                throw new ArgumentException(Resources.csvDataParamError, "csvData");
            }

            // The previous contents are dropped even if this import then fails.
            this.ResetState();

            // Commas and newlines are split on directly, so quoted fields holding them are not
            // supported.
            string[] rows = csvData.Split('\n');
            _rowCount = rows.Length;

            // A trailing newline leaves an empty last piece that is not counted as a row;
            // "a,b\nc,d\n" gives 2 rows.
            if (string.IsNullOrEmpty(rows[rows.Length - 1]))
            {
                _rowCount--;
            }

            for (int row = 0; row < _rowCount; row++)
            {
                string[] cells = rows[row].Split(',');

                // Every row must have as many columns as the first; a mismatch clears everything
                // and returns false.
                if (_colCount != -1 && _colCount != cells.Length)
                {
                    this.ResetState();
                    return false;
                }

                _colCount = cells.Length;

                if (_values == null)
                {
                    // The array is sized on the first row, once the column count is known.
                    _values = Array.CreateInstance(typeof(string), _rowCount, _colCount);
                }

                for (int col = 0; col < _colCount; col++)
                {
                    // Trimming the carriage return accepts CRLF line endings.
                    _values.SetValue(cells[col].Trim('\r'), row, col);
                }
            }

            return true;
        }

        /// <summary>
        /// Import a csv file.
        /// </summary>
        /// <param name="csvFileName">Name of the file to import.</param>
        /// <returns><c>true</c> on success.</returns>
        public bool ImportFromFile(string csvFileName)
        {
            try
            {
                // The reader is not closed if ReadToEnd throws, since no using block wraps it.
                StreamReader reader = new StreamReader(csvFileName, true);
                string contents = reader.ReadToEnd();
                reader.Close();
                return this.ImportFromString(contents);
            }
            catch (IOException ioe)
            {
                AILog.Log(ioe);
                return false;
            }
            catch (ArgumentException ae)
            {
                AILog.Log(ae);
                return false;
            }
        }

        /// <summary>
        /// Gets the number of rows found in the data file.
        /// </summary>
        public int RowCount
        {
            get
            {
                return this._rowCount;
            }
        }

        /// <summary>
        /// Gets the number of columns found in the data file
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this._colCount;
            }
        }

        /// <summary>
        /// Gets the column value.
        /// </summary>
        /// <param name="row">The row number.</param>
        /// <param name="column">The column number.</param>
        /// <returns>Column value if present, otherwise null.</returns>
        public string GetValue(int row, int column)
        {
            this.ValidateRowColumn(row, column);
            return (string)this._values.GetValue(row, column);
        }

        /// <summary>
        /// Resets member state variables for a new import.
        /// </summary>
        private void ResetState()
        {
            this._rowCount = this._colCount = -1;
            this._values = null;
        }

        /// <summary>
        /// Validate the row and column numbers.
        /// </summary>
        /// <param name="row">The row number.</param>
        /// <param name="column">The column number.</param>
        private void ValidateRowColumn(int row, int column)
        {
            // Only upper bounds are checked; a negative index reaches the array and throws there.
            if (row >= this.RowCount)
            {
                throw new ArgumentException(Resources.rowParamError, "row");
            }

            if (column >= this.ColumnCount)
            {
                throw new ArgumentException(Resources.columnParamError, "column");
            }
        }

        /// <summary>
        /// Initialize the data structure with a given number of rows and columns.
        /// </summary>
        /// <param name="row">Number of rows.</param>
        /// <param name="col">Number of columns.</param>
        public void Init(int row, int col)
        {
            this._rowCount = row;
            this._colCount = col;
            // Cells start null until SetValue fills them.
            this._values = Array.CreateInstance(typeof(string), row, col);
        }

        /// <summary>
        /// Export the csv data structure to a string.
        /// </summary>
        /// <returns>A string containing the contents of the data structure.</returns>
        public string ExportToString()
        {
            StringBuilder resultsString = new StringBuilder();
            for (int row = 0; row < this.RowCount; row++)
            {
                StringBuilder rowString = new StringBuilder();
                for (int col = 0; col < this.ColumnCount; col++)
                {
                    rowString.Append(this._values.GetValue(row, col));
                    rowString.Append(",");
                }

                // Only the separator after the last column is dropped, so empty trailing cells keep
                // their columns.
                resultsString.AppendLine(rowString.ToString(0, Math.Max(0, rowString.Length - 1)));
            }

            return resultsString.ToString();
        }


        /// <summary>
        /// Export the csv data structure to a file.
        /// </summary>
        /// <param name="csvFileName">The file name where the contents should be exported to.</param>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        public bool ExportToFile(string csvFileName)
        {
            try
            {
                string data = this.ExportToString();

                StreamWriter writer = new StreamWriter(csvFileName, false);
                writer.Write(data);
                writer.Close();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// SetValue of the data SetValue change the value of an item in an existing data structure.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <param name="row">The row number.</param>
        /// <param name="column">The column number.</param>
        public void SetValue(string newValue, int row, int column)
        {
            this.ValidateRowColumn(row, column);

            // Empty or null values are rejected, so a cell cannot be cleared once set.
            if (string.IsNullOrEmpty(newValue))
            {
                throw new ArgumentException(Resources.newValueParamError, "newValue");
            }

            this._values.SetValue(newValue, row, column);
        }

        /// <summary>
        /// Cached row count.
        /// </summary>
        private int _rowCount = -1;

        /// <summary>
        /// Cached column count.
        /// </summary>
        private int _colCount = -1;

        /// <summary>
        /// Multi dimensional Array of comma separated value strings.
        /// </summary>
        private System.Array _values;
    }
}
