/*
 * Declares a CSV writer that is sized first, filled cell by cell, then written out as a string or
 * a file.
 */
namespace Lpr.Core.Controller
{
    public interface ICsvExporter
    {
        string ExportToString();
        bool ExportToFile(string csvFileName);
        void Init(int row, int col);
        void SetValue(string newValue, int row, int column);
    }
}
