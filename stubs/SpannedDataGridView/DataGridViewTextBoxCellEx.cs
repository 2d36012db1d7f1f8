// Stands in for the SpannedDataGridView library (a DataGridView text cell spanning several columns):
// the owner cell paints its value over the cells it spans, each spanned cell paints its part of the owner.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpannedDataGridView
{
    public class DataGridViewTextBoxCellEx : DataGridViewTextBoxCell
    {
        private int m_ColumnSpan = 1;
        private DataGridViewTextBoxCellEx m_OwnerCell;

        /// <summary>
        /// Only columns span in this stub, unlike the library's cell, which also has RowSpan. A
        /// span set before the cell sits in a grid is stored as given, and no neighbour is marked
        /// as spanned until ColumnSpan is set again.
        /// </summary>
        public int ColumnSpan
        {
            get { return m_ColumnSpan; }
            set { Zmien(value); }
        }

        private void Zmien(int kolumny)
        {
            if (DataGridView == null || RowIndex < 0 || ColumnIndex < 0)
            {
                m_ColumnSpan = kolumny;
                return;
            }
            kolumny = Math.Max(1, Math.Min(kolumny, DataGridView.ColumnCount - ColumnIndex));
            Ustaw(m_ColumnSpan, null);
            m_ColumnSpan = kolumny;
            Ustaw(m_ColumnSpan, this);
            DataGridView.Invalidate();
        }

        private void Ustaw(int kolumny, DataGridViewTextBoxCellEx owner)
        {
            for (int c = ColumnIndex + 1; c < ColumnIndex + kolumny && c < DataGridView.ColumnCount; c++)
            {
                DataGridViewTextBoxCellEx cell = DataGridView[c, RowIndex] as DataGridViewTextBoxCellEx;
                if (cell != null)
                    cell.m_OwnerCell = owner;
            }
        }

        public override object Clone()
        {
            DataGridViewTextBoxCellEx cell = (DataGridViewTextBoxCellEx)base.Clone();
            cell.m_ColumnSpan = 1;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (m_OwnerCell != null && m_OwnerCell.DataGridView == DataGridView)
            {
                // spanned cell: its part of the owner's merged area
                Rectangle owner = cellBounds;
                for (int c = m_OwnerCell.ColumnIndex; c < ColumnIndex; c++)
                    if (DataGridView.Columns[c].Visible) owner.X -= DataGridView.Columns[c].Width;
                m_OwnerCell.PaintMerged(graphics, cellBounds, owner, cellState, advancedBorderStyle, paintParts);
                return;
            }
            if (m_ColumnSpan == 1)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            PaintMerged(graphics, cellBounds, cellBounds, cellState, advancedBorderStyle, paintParts);
        }

        private void PaintMerged(Graphics graphics, Rectangle clip, Rectangle cellBounds, DataGridViewElementStates cellState,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Rectangle bounds = cellBounds;
            for (int c = ColumnIndex + 1; c < ColumnIndex + m_ColumnSpan; c++)
                if (DataGridView.Columns[c].Visible) bounds.Width += DataGridView.Columns[c].Width;
            Region stary = graphics.Clip;
            graphics.SetClip(clip);
            base.Paint(graphics, bounds, bounds, RowIndex, cellState, Value, FormattedValue, ErrorText, InheritedStyle, advancedBorderStyle, paintParts);
            graphics.Clip = stary;
        }
    }
}
