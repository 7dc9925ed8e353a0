// Stands in for GemBox.Spreadsheet: the workbook calls of the log export (Form34.saveLogFile),
// handed on to ClosedXML, so Save writes an .xlsx workbook whatever the file's extension.
using System.Drawing;
using System.IO;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    public static class SpreadsheetInfo
    {
        // ClosedXML needs no licence key.
        public static void SetLicense(string key)
        {
        }
    }

    public class ExcelFile
    {
        private XLWorkbook workbook = new XLWorkbook();

        public ExcelWorksheetCollection Worksheets { get; }

        public ExcelFile()
        {
            Worksheets = new ExcelWorksheetCollection(workbook);
        }

        public void Save(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                workbook.SaveAs(stream);
            }
        }
    }

    public class ExcelWorksheetCollection
    {
        private XLWorkbook workbook;

        internal ExcelWorksheetCollection(XLWorkbook workbook)
        {
            this.workbook = workbook;
        }

        public ExcelWorksheet Add(string name)
        {
            return new ExcelWorksheet(workbook.Worksheets.Add(name));
        }
    }

    public class ExcelWorksheet
    {
        private IXLWorksheet sheet;

        public CellRange Cells { get; }
        public ExcelColumnCollection Columns { get; }
        public ExcelRowCollection Rows { get; }
        public ExcelPictureCollection Pictures { get; }

        internal ExcelWorksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
            Cells = new CellRange(sheet, sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));
            Columns = new ExcelColumnCollection(sheet);
            Rows = new ExcelRowCollection(sheet);
            Pictures = new ExcelPictureCollection(sheet);
        }
    }

    // Rows and columns count from 0, as in GemBox; ClosedXML counts from 1.
    public class CellRange
    {
        private IXLWorksheet sheet;
        private IXLRange range;

        internal CellRange(IXLWorksheet sheet, IXLRange range)
        {
            this.sheet = sheet;
            this.range = range;
        }

        public ExcelCell this[int row, int column] => new ExcelCell(sheet.Cell(row + 1, column + 1));

        // name is a range in A1 notation, such as "A1:C1".
        public CellRange GetSubrange(string name)
        {
            return new CellRange(sheet, sheet.Range(name));
        }

        public bool Merged
        {
            set
            {
                if (value) range.Merge();
                else range.Unmerge();
            }
        }

        public object Value
        {
            set { range.Value = value; }
        }
    }

    public class ExcelCell
    {
        private IXLCell cell;

        internal ExcelCell(IXLCell cell)
        {
            this.cell = cell;
            Style = new CellStyle(cell);
        }

        public string Name => cell.Address.ToString();

        public object Value
        {
            set { cell.Value = value; }
        }

        public CellStyle Style { get; }
    }

    public class CellStyle
    {
        public FillPattern FillPattern { get; }

        internal CellStyle(IXLCell cell)
        {
            FillPattern = new FillPattern(cell);
        }
    }

    public class FillPattern
    {
        private IXLCell cell;

        internal FillPattern(IXLCell cell)
        {
            this.cell = cell;
        }

        public void SetSolid(Color color)
        {
            cell.Style.Fill.SetPatternType(XLFillPatternValues.Solid).Fill.SetBackgroundColor(XLColor.FromColor(color));
        }
    }

    public class ExcelColumnCollection
    {
        private IXLWorksheet sheet;

        internal ExcelColumnCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public ExcelColumn this[int index] => new ExcelColumn(sheet.Column(index + 1));
    }

    public class ExcelColumn
    {
        private IXLColumn column;

        internal ExcelColumn(IXLColumn column)
        {
            this.column = column;
        }

        // Fits the width to the contents of the rows from startRow to endRow, times scaling.
        public void AutoFit(double scaling, ExcelRow startRow, ExcelRow endRow)
        {
            column.AdjustToContents(startRow.index + 1, endRow.index + 1);
            column.Width *= scaling;
        }
    }

    public class ExcelRowCollection
    {
        private IXLWorksheet sheet;

        internal ExcelRowCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public ExcelRow this[int index] => new ExcelRow(index);

        // Rows up to the last one in use.
        public int Count => sheet.LastRowUsed()?.RowNumber() ?? 0;
    }

    public class ExcelRow
    {
        internal int index;

        internal ExcelRow(int index)
        {
            this.index = index;
        }
    }

    public class ExcelPictureCollection
    {
        private IXLWorksheet sheet;

        internal ExcelPictureCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        // The picture's top left corner sits on the cell named in A1 notation.
        public void Add(string path, string cellName)
        {
            sheet.AddPicture(path).MoveTo(sheet.Cell(cellName));
        }
    }
}
