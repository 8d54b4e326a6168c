/*
 * A DataGrid where Enter moves to the next editable cell, wrapping to the next row, and any change
 * of current cell starts editing.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
   public  class WPFToolkitDataGridEx : DataGrid
    {
       protected override void OnPreviewKeyDown(KeyEventArgs e)
       {
           base.OnPreviewKeyDown(e);

           if (e.Key == Key.Return)
           {
               bool again;
               do
               {
                   again = false;
                   // At the last column, moves to the next row if there is one. On the last row
                   // nothing moves.
                   if (Columns.IndexOf(CurrentColumn) == Columns.Count - 1 && SelectedIndex < Items.Count)
                   {
                       int index = SelectedIndex + 1;
                       if (index < Items.Count)
                       {
                           SelectedIndex = index;
                           // Column 0 is skipped when the grid wraps to a new row, unless it is the
                           // only column. Column 1 is not checked for being read-only.
                           CurrentColumn = Columns[Math.Min(1, Columns.Count - 1)];
                           CurrentItem = Items[index];
                       }
                   }
                   else
                   {
                       int add = 1;
                       // Skips read-only columns. With columns A, B(read-only), C(read-only) and A
                       // current, it reaches C, sets C and repeats the loop, which then wraps to
                       // the next row.
                       while (Columns[Columns.IndexOf(CurrentColumn) + add].IsReadOnly)
                       {
                           if (Columns.IndexOf(CurrentColumn) + add == Columns.Count - 1)
                           {
                               CurrentColumn = Columns[Columns.IndexOf(CurrentColumn) + add];
                               again = true;
                               break;
                           }
                           add++;
                       }
                       if (!again)
                       {
                           CurrentColumn = Columns[Columns.IndexOf(CurrentColumn) + add];
                       }
                   }
               }
               while (again);
               e.Handled = true;
           }
       }

       protected override void OnCurrentCellChanged(EventArgs e)
       {
           base.OnCurrentCellChanged(e);
           // Every change of current cell, including those Enter makes, puts the new cell into
           // edit mode.
           BeginEdit();
       }
    }
}
