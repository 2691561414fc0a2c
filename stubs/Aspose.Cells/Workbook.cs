// Stand-in for Aspose.Cells (a paid library, not to use): the members this program calls.
// Sheets are kept in memory; NPOI reads and writes the .xls and .xlsx files.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet> { new Worksheet() };

        public void Open(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                IWorkbook book = WorkbookFactory.Create(stream);
                Worksheets.Clear();
                for (int s = 0; s < book.NumberOfSheets; s++)
                {
                    Worksheet worksheet = new Worksheet();
                    foreach (IRow row in book.GetSheetAt(s))
                    {
                        foreach (ICell cell in row)
                        {
                            worksheet.Cells[cell.RowIndex, cell.ColumnIndex].PutValue(ValueOf(cell, cell.CellType));
                        }
                    }
                    Worksheets.Add(worksheet);
                }
            }
        }

        /// <summary>Writes .xlsx for that extension, .xls otherwise.</summary>
        public void Save(string fileName)
        {
            IWorkbook book = Path.GetExtension(fileName).ToLower() == ".xlsx" ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            for (int s = 0; s < Worksheets.Count; s++)
            {
                ISheet sheet = book.CreateSheet("Sheet" + (s + 1));
                foreach (KeyValuePair<Tuple<int, int>, Cell> pair in Worksheets[s].Cells.All)
                {
                    object value = pair.Value.Value;
                    if (value == null)
                        continue;
                    IRow row = sheet.GetRow(pair.Key.Item1) ?? sheet.CreateRow(pair.Key.Item1);
                    ICell cell = row.CreateCell(pair.Key.Item2);
                    if (value is double || value is int || value is long || value is decimal)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else if (value is bool)
                        cell.SetCellValue((bool)value);
                    else
                        cell.SetCellValue(value.ToString());
                }
            }
            using (FileStream stream = File.Create(fileName))
            {
                book.Write(stream);
            }
        }

        private static object ValueOf(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Formula: return ValueOf(cell, cell.CachedFormulaResultType);
                default: return null;
            }
        }
    }

    public class Worksheet
    {
        public Cells Cells { get; } = new Cells();
    }

    public class Cells
    {
        internal readonly SortedDictionary<Tuple<int, int>, Cell> All = new SortedDictionary<Tuple<int, int>, Cell>();

        public Cell this[int row, int column]
        {
            get
            {
                Tuple<int, int> key = Tuple.Create(row, column);
                Cell cell;
                if (!All.TryGetValue(key, out cell))
                {
                    cell = new Cell();
                    All.Add(key, cell);
                }
                return cell;
            }
        }

        /// <summary>Zero-based index of the last row holding data; -1 when there is none.</summary>
        public int MaxDataRow
        {
            get { return Last(key => key.Item1); }
        }

        /// <summary>Zero-based index of the last column holding data; -1 when there is none.</summary>
        public int MaxColumn
        {
            get { return Last(key => key.Item2); }
        }

        /// <summary>The block from (firstRow, firstColumn), a DataRow for each sheet row, cells as their values.</summary>
        public DataTable ExportDataTable(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            DataTable table = new DataTable();
            for (int c = 0; c < totalColumns; c++)
            {
                table.Columns.Add("Column" + (c + 1), typeof(object));
            }
            for (int r = 0; r < totalRows; r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < totalColumns; c++)
                {
                    Cell cell;
                    if (All.TryGetValue(Tuple.Create(firstRow + r, firstColumn + c), out cell) && cell.Value != null)
                        row[c] = cell.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private int Last(Func<Tuple<int, int>, int> index)
        {
            int last = -1;
            foreach (KeyValuePair<Tuple<int, int>, Cell> pair in All)
            {
                if (pair.Value.Value != null)
                    last = Math.Max(last, index(pair.Key));
            }
            return last;
        }
    }

    public class Cell
    {
        internal object Value;

        public void PutValue(object value)
        {
            Value = value;
        }
    }
}
