/*
 * Exercises CsvImportExporter in both directions. Text and files are imported into a grid of rows
 * and columns, and grids filled with Init and SetValue are exported and read back. The tests also
 * cover the failure rules: a row whose field count differs, null text, a missing file, an index
 * past the grid and an empty value. Each test builds its own exporter. The file tests use
 * temporary paths that do not outlive the test.
 */
namespace Lpr.Core.Tests
{
    using System;
    using System.IO;
    using Lpr.Core.Controller;
    using Xunit;

    /// <summary>
    /// J1 CSV import and J2 CSV export.
    /// </summary>
    public class CsvTests
    {
        [Fact]
        public void ImportFromStringGivesTheGrid()
        {
            CsvImportExporter csv = new CsvImportExporter();

            // The first line counts as a row, so two lines give RowCount 2. GetValue takes a
            // zero-based row and column, so (1, 0) is the first field of the second line.
            Assert.True(csv.ImportFromString("plate,region\nABC123,Ohio"));
            Assert.Equal(2, csv.RowCount);
            Assert.Equal(2, csv.ColumnCount);
            Assert.Equal("ABC123", csv.GetValue(1, 0));
        }

        [Fact]
        public void ImportAcceptsCrlfAndATrailingNewlineAddsNoRow()
        {
            CsvImportExporter csv = new CsvImportExporter();

            // CRLF splits lines the same way LF does, and the trailing line ending does not
            // produce an empty third row.
            Assert.True(csv.ImportFromString("a,b\r\nc,d\r\n"));
            Assert.Equal(2, csv.RowCount);
            Assert.Equal("b", csv.GetValue(0, 1));
            Assert.Equal("d", csv.GetValue(1, 1));
        }

        [Fact]
        public void ARowWithAnotherColumnCountFailsAndClearsTheGrid()
        {
            CsvImportExporter csv = new CsvImportExporter();
            // A 1-by-2 grid is loaded first, so the test shows that a failed import discards an
            // existing grid instead of keeping it.
            csv.ImportFromString("x,y");

            Assert.False(csv.ImportFromString("a,b\nc"));
            // A count of -1 marks that no grid is held.
            Assert.Equal(-1, csv.RowCount);
            Assert.Equal(-1, csv.ColumnCount);
        }

        [Fact]
        public void NullTextThrows()
        {
            ArgumentException ex = Assert.Throws<ArgumentException>(() => new CsvImportExporter().ImportFromString(null));

            // StartsWith is used because ArgumentException appends the parameter name to its
            // message when one is given.
            Assert.StartsWith(Make.Message("csvDataParamError"), ex.Message);
        }

        [Fact]
        public void AMissingFileGivesFalseAndIsLogged()
        {
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            // The AILog stub writes to Console.Error, so redirecting it captures the logged
            // exception. The finally block restores the stream for the other tests.
            Console.SetError(log);
            try
            {
                // A fresh Guid file name means the file does not exist.
                Assert.False(new CsvImportExporter().ImportFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv")));
            }
            finally
            {
                Console.SetError(error);
            }

            Assert.Contains("FileNotFoundException", log.ToString());
        }

        [Fact]
        public void GetValuePastTheLastRowOrColumnThrows()
        {
            CsvImportExporter csv = new CsvImportExporter();
            csv.ImportFromString("a,b\nc,d");

            // In a 2-by-2 grid, 2 is one past the last index; ParamName tells which index was out
            // of range.
            Assert.Equal("row", Assert.Throws<ArgumentException>(() => csv.GetValue(2, 0)).ParamName);
            Assert.Equal("column", Assert.Throws<ArgumentException>(() => csv.GetValue(0, 2)).ParamName);
        }

        [Fact]
        public void ExportedFileImportsBackWithTheSameGrid()
        {
            CsvImportExporter csv = new CsvImportExporter();
            csv.Init(2, 2);
            csv.SetValue("ABC123", 0, 0);
            csv.SetValue("Ohio", 0, 1);
            csv.SetValue("XYZ9", 1, 0);
            csv.SetValue("Texas", 1, 1);
            // GetTempFileName creates the file; the finally block deletes it even when an
            // assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(csv.ExportToFile(file));
                CsvImportExporter imported = new CsvImportExporter();

                Assert.True(imported.ImportFromFile(file));
                Assert.Equal(2, imported.RowCount);
                Assert.Equal(2, imported.ColumnCount);
                Assert.Equal("Texas", imported.GetValue(1, 1));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SetValueRejectsAnEmptyValue()
        {
            CsvImportExporter csv = new CsvImportExporter();
            csv.Init(1, 1);

            ArgumentException ex = Assert.Throws<ArgumentException>(() => csv.SetValue(string.Empty, 0, 0));

            Assert.StartsWith(Make.Message("newValueParamError"), ex.Message);
        }

        [Fact]
        public void ARowWithUnsetTrailingCellsKeepsItsColumns()
        {
            CsvImportExporter csv = new CsvImportExporter();
            // Row 1 gets only its first cell. Import fails on rows with differing field counts, so
            // passing here means the export still writes three fields for that row.
            csv.Init(2, 3);
            csv.SetValue("ABC123", 0, 0);
            csv.SetValue("Ohio", 0, 1);
            csv.SetValue("red car", 0, 2);
            csv.SetValue("XYZ9", 1, 0);
            CsvImportExporter imported = new CsvImportExporter();

            Assert.True(imported.ImportFromString(csv.ExportToString()));
            Assert.Equal(2, imported.RowCount);
            Assert.Equal(3, imported.ColumnCount);
        }
    }
}
