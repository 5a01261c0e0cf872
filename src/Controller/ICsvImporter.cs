/*
 * Declares a CSV reader that loads from a string or a file, then exposes its row count, column
 * count and cell values.
 */
namespace Lpr.Core.Controller
{
    public interface ICsvImporter
    {
        bool ImportFromString(string csvData);
        bool ImportFromFile(string csvFileName);
        int RowCount { get; }
        int ColumnCount { get; }
        string GetValue(int row, int column);
    }
}
