using System;
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// Under Mono a bound DataGridView, unlike .NET's, makes its columns again when its window is
    /// created, and has no current row after its rows are filled again; the list forms set the
    /// columns before that and read DGV.CurrentRow in their buttons.
    /// </summary>
    internal static class GridCompat
    {
        /// <summary>
        /// Call before the grid is bound.
        /// </summary>
        internal static void keepColumnsAndCurrentRow(DataGridView dgv)
        {
            IntPtr handle = dgv.Handle;     //窓を先に作ると、後で列が作り直されない
            dgv.Paint += (sender, e) =>
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (dgv.CurrentCell != null || dgv.RowCount == 0) break;
                    if (col.Visible) dgv.CurrentCell = dgv[col.Index, 0];
                }
            };
        }
    }
}
