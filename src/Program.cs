/*
 * Loads the shop settings and then opens a window with one order grid. Each photo path from the
 * command line becomes an OrderPicture with a count of 1 on the size selected for the whole
 * program. The picture is kept in its row's Tag. ShowOrder copies the picture's counts and unit
 * into the cells, both at start and after every edit, so the grid always shows the picture's own
 * state.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BrariTia
{
    static class Program
    {
        /// <summary>
        /// Opens the order window for the photos given on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // SysPictureSize.Instance builds its size list from these same settings, so no grid
            // can be built without them; the program ends before any window is shown.
            if (XmlInfo.getXmlInformation() == null)
                return;
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = Application.ProductName;
            form.Controls.Add(OrderGrid(args));
            Application.Run(form);
        }

        /// <summary>
        /// One row per photo: its file name, a count column per print size, then the unit.
        /// </summary>
        internal static DataGridView OrderGrid(string[] args)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.Columns.Add("FILE", "ファイル");
            // Size columns follow the shared list's order, so column i + 1 holds size index i.
            foreach (SIZE size in SysPictureSize.Instance.SizeArray)
                grid.Columns.Add(new DataGridViewNumericUpDownColumn() { HeaderText = size.DATA_NAME });
            grid.Columns.Add("UNIT", "単位");
            // File and unit cells are read-only, so edits reach the handler only from count
            // columns and ColumnIndex - 1 stays a valid size index.
            grid.Columns[0].ReadOnly = true;
            grid.Columns[grid.Columns.Count - 1].ReadOnly = true;
            foreach (string path in args)
            {
                OrderPicture picture = new OrderPicture(path);
                picture.SetOrderSize(1);
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Tag = picture;
                ShowOrder(row);
            }
            // 枚数を入力したサイズで注文し直す
            grid.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                DataGridViewRow row = grid.Rows[e.RowIndex];
                ((OrderPicture)row.Tag).SetOrderSize(e.ColumnIndex - 1, Convert.ToInt32(row.Cells[e.ColumnIndex].Value));
                ShowOrder(row);
            };
            return grid;
        }

        static void ShowOrder(DataGridViewRow row)
        {
            OrderPicture picture = (OrderPicture)row.Tag;
            row.Cells[0].Value = Path.GetFileName(picture.FilePath);
            for (int i = 0; i < picture.OrderCount.Length; i++)
                row.Cells[i + 1].Value = picture.OrderCount[i];
            row.Cells[row.Cells.Count - 1].Value = picture.GetUnit;
        }
    }
}
