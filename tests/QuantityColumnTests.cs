/*
 * Checks the numeric up-down column and its editor. A template of another cell type is refused,
 * and setting the editor's value both formats it as text and tells the owning grid that the
 * current cell is dirty.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace BrariTia.Tests
{
    public class QuantityColumnTests
    {
        [Fact]
        public void TemplateOfAnotherCellTypeThrows()
        {
            Assert.Throws<InvalidCastException>(() => new DataGridViewNumericUpDownColumn().CellTemplate = new DataGridViewCheckBoxCell());
        }

        [Fact]
        public void EditorHandsItsValueToTheGridAndMarksTheCellDirty()
        {
            DirtyGrid grid = new DirtyGrid();
            // The editor is created from the template's EditType, the same way a grid creates it
            // when editing starts.
            DataGridViewNumericUpDownEditingControl editor = (DataGridViewNumericUpDownEditingControl)Activator.CreateInstance(new DataGridViewNumericUpDownColumn().CellTemplate.EditType);
            editor.EditingControlDataGridView = grid;

            editor.Value = 12;

            Assert.Equal("12", editor.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting));
            Assert.True(editor.EditingControlValueChanged);
            Assert.True(grid.Dirty);
        }

        // Mono's grid keeps no dirty flag of its own, so the call itself is recorded.
        class DirtyGrid : DataGridView
        {
            public bool Dirty;

            public override void NotifyCurrentCellDirty(bool dirty)
            {
                Dirty = dirty;
                base.NotifyCurrentCellDirty(dirty);
            }
        }
    }
}
