/*
 * Supplies a DataGridView column whose cells are edited with a NumericUpDown spin box. The
 * column's constructor installs the numeric cell as its template. When a cell enters edit mode,
 * the grid creates the control type named by the cell's EditType, and InitializeEditingControl
 * then sets that control's range and starting text. The editing control reports each value change
 * back to the grid so the current cell is marked dirty until the edit is committed.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BrariTia
{
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base( new DataGridViewNumericUpDownCell() )
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null is passed on to the base unchanged; any other template throws
                // InvalidCastException unless DataGridViewNumericUpDownCell is assignable to the
                // template's runtime type.
                if (value != null && !value.GetType().IsAssignableFrom( typeof(DataGridViewNumericUpDownCell) ))
                {
                    throw new InvalidCastException( "Must be a NumericUpDown" );
                }
                base.CellTemplate = value;
            }
        }
    }

    class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public DataGridViewNumericUpDownCell() : base()
        {
        }

        public override void InitializeEditingControl( int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle )
        {
            // The base call runs first so the control already carries the grid's settings before
            // the numeric range is applied on top.
            base.InitializeEditingControl( rowIndex, initialFormattedValue, dataGridViewCellStyle );
            // The cast yields null for any other editing control, and then the block is skipped.
            NumericUpDown editingNumericUpDown = DataGridView.EditingControl as NumericUpDown;
            if (editingNumericUpDown != null)
            {
                editingNumericUpDown.BorderStyle = BorderStyle.None;
                editingNumericUpDown.Increment = 1;         // 増加量は1に設定
                editingNumericUpDown.Maximum = 9999;        // 最大値は9999に設定
                editingNumericUpDown.Minimum = 0;           // 最小値を0に設定
                // A formatted value that is not a string, including null, becomes empty text
                // instead of failing.
                string val = initialFormattedValue as string;
                if (val == null)
                    editingNumericUpDown.Text = String.Empty;
                else
                    editingNumericUpDown.Text = val;
            }
        }

        public override Type EditType
        {
            get
            {
                // The grid creates or reuses an instance of this type as the editing control for
                // every cell of this kind.
                return typeof(DataGridViewNumericUpDownEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Let the user have the runtime type (e.g. an Image) if they want.
                // If they don't specify a type, default to Decimal.
                Type valueType = base.ValueType;
                if (valueType != null)
                {
                    return valueType;
                }
                return defaultValueType;
            }
        }

        private static Type defaultValueType = typeof(Decimal);
    }

    class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get
            {
                return Value.ToString();
            }
            set
            {
                Text = value as string;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public object GetEditingControlFormattedValue( DataGridViewDataErrorContexts context )
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl( DataGridViewCellStyle dataGridViewCellStyle )
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// Masking with KeyCode drops modifier bits, so Shift+Up is still treated as Up and kept by
        /// the control.
        /// </summary>
        public bool EditingControlWantsInputKey( Keys keyData, bool dataGridViewWantsInputKey )
        {
            // Up and down change the count; other keys go to the grid as it decides.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    return true;
                default:
                    // Any other key stays with the control only when the grid has not claimed it.
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// The selectAll request is ignored, so the text selection is left as it was.
        /// </summary>
        public void PrepareEditingControlForEdit( bool selectAll )
        {
        }

        protected override void OnValueChanged( EventArgs e )
        {
            EditingControlValueChanged = true;
            // EditingControlDataGridView must already be set by the grid before any value change,
            // since it is used here without a null check.
            EditingControlDataGridView.NotifyCurrentCellDirty( true );
            base.OnValueChanged( e );
        }
    }
}
