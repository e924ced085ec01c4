/*
 * Drives the order grid with two sizes. It checks the file, count and unit cells filled at start,
 * then types a count into a cell and checks that the row was ordered again.
 */
using System.Windows.Forms;
using Xunit;

namespace BrariTia.Tests
{
    public class OrderWindowTests
    {
        [Fact]
        public void StartShowsARowPerPhotoAndAnEditedCountReordersIt()
        {
            Shop.Offline(Shop.Settings("L", "2L"));
            DataGridView grid = Program.OrderGrid(new[] { "/photos/a.jpg", "/photos/b.jpg" });
            using (Form form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();

                Assert.Equal(4, grid.Columns.Count);
                Assert.Equal("2L", grid.Columns[2].HeaderText);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("b.jpg", grid[0, 1].Value);
                // The fresh shared list has SelectedID 0, so each photo's starting count of 1 sits
                // on the first size.
                Assert.Equal(1, grid[1, 1].Value);
                Assert.Equal(0, grid[2, 1].Value);
                Assert.Equal("枚", grid[3, 1].Value);

                // Column 2 reaches the handler as size index 1. The earlier count on size 0 is
                // dropped, so the L cell now shows 0.
                grid.CurrentCell = grid[2, 0];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "3";
                grid.EndEdit();

                Assert.Equal(new[] { 0, 3 }, ((OrderPicture)grid.Rows[0].Tag).OrderCount);
                Assert.Equal(0, grid[1, 0].Value);
            }
        }
    }
}
