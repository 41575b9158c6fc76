using OfficeOpenXml;

namespace zensatia
{
    /// <summary>
    /// Workbook built by the converter, with the column and row counts the CSV writer reads.
    /// </summary>
    public class KonwerterResult
    {
        public ExcelPackage Excel { get; set; }
        public int Columns { get; set; }
        public int Rows { get; set; }
    }
}
