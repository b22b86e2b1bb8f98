// Stand-in for the ExcelLibrary .xls reader, which is not available here. It offers only the
// members this project calls: the compound document (OLE2) container is read with NPOI's POIFS,
// and the BIFF8 "Workbook" stream is decoded with ExcelDataReader into in-memory sheets of cells.

using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;
using ExcelLibrary.SpreadSheet;
using NPOI.POIFS.FileSystem;

namespace ExcelLibrary.CompoundDocumentFormat
{
    public sealed class CompoundDocument
    {
        private POIFSFileSystem fileSystem;

        private CompoundDocument(POIFSFileSystem fileSystem)
        {
            this.fileSystem = fileSystem;
        }

        // The whole file is read into memory, so the file itself is not held open.
        public static CompoundDocument Open(string filePath)
        {
            using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new CompoundDocument(new POIFSFileSystem(file));
            }
        }

        // Returns null when the document has no stream of that name.
        public byte[] GetStreamData(string streamName)
        {
            if (!fileSystem.Root.HasEntry(streamName))
            {
                return null;
            }

            using (DocumentInputStream input = fileSystem.CreateDocumentInputStream(streamName))
            {
                byte[] data = new byte[input.Available()];
                int total = 0;
                while (total < data.Length)
                {
                    int read = input.Read(data, total, data.Length - total);
                    if (read <= 0)
                    {
                        break;
                    }
                    total += read;
                }
                return data;
            }
        }

        public void Close()
        {
            fileSystem = null;
        }
    }
}

namespace ExcelLibrary.BinaryFileFormat
{
    public static class WorkbookDecoder
    {
        // Reads a raw BIFF8 workbook stream, one Worksheet per sheet in workbook order.
        public static Workbook Decode(Stream stream)
        {
            Workbook book = new Workbook();
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                do
                {
                    Worksheet sheet = new Worksheet();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int column = 0; column < row.Length; column++)
                        {
                            row[column] = reader.GetValue(column);
                        }
                        sheet.Cells.AddRow(row);
                    }
                    book.Worksheets.Add(sheet);
                }
                while (reader.NextResult());
            }
            return book;
        }
    }
}

namespace ExcelLibrary.SpreadSheet
{
    public sealed class Workbook
    {
        private readonly List<Worksheet> worksheets = new List<Worksheet>();

        public List<Worksheet> Worksheets
        {
            get { return worksheets; }
        }
    }

    public sealed class Worksheet
    {
        private readonly CellCollection cells = new CellCollection();

        public CellCollection Cells
        {
            get { return cells; }
        }
    }

    public sealed class CellCollection
    {
        private readonly List<object[]> rows = new List<object[]>();

        internal void AddRow(object[] row)
        {
            rows.Add(row);
        }

        // A position outside the used range reads as an empty cell.
        public Cell this[int row, int column]
        {
            get
            {
                if (row < 0 || row >= rows.Count || column < 0 || column >= rows[row].Length)
                {
                    return new Cell(null);
                }
                return new Cell(rows[row][column]);
            }
        }
    }

    public sealed class Cell
    {
        private readonly object value;

        internal Cell(object value)
        {
            this.value = value;
        }

        // What the sheet holds: a string, a double, a DateTime (date-formatted cells), a bool,
        // or null for an empty cell.
        public object Value
        {
            get { return value; }
        }

        public string StringValue
        {
            get { return value == null ? string.Empty : value.ToString(); }
        }

        public DateTime DateTimeValue
        {
            get
            {
                if (value is DateTime)
                {
                    return (DateTime)value;
                }
                if (value is double)
                {
                    // Excel stores dates as serial day numbers.
                    return DateTime.FromOADate((double)value);
                }
                if (value is string)
                {
                    return DateTime.Parse((string)value);
                }
                throw new InvalidCastException("The cell does not hold a date.");
            }
        }
    }
}
