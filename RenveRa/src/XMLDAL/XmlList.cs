/*
 * Sorts the first table by a DataView sort expression into a new DataSet and keeps its first Top
 * rows; a Top of zero or less keeps everything.
 */
using System.Data;

namespace RenveRa.XMLDAL
{
    /// <summary>
    /// XML数据源的GetList(Top, strWhere, filedOrder)：排序后取前Top行（Top不大于0时全部）
    /// </summary>
    internal static class XmlList
    {
        internal static DataSet Top(DataSet ds, int Top, string filedOrder)
        {
            DataTable table = new DataView(ds.Tables[0], "", filedOrder, DataViewRowState.CurrentRows).ToTable();
            // With 5 rows and Top 2, index 2 is removed three times, leaving rows 0 and 1.
            while (Top > 0 && table.Rows.Count > Top)
            {
                table.Rows.RemoveAt(Top);
            }
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }
    }
}
