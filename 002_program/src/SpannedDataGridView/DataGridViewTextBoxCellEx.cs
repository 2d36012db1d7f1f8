// Stands in for the SpannedDataGridView library (a DataGridView text cell spanning several columns/rows):
// the owner cell paints its value over the cells it spans, each spanned cell paints its part of the owner.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpannedDataGridView
{
    public class DataGridViewTextBoxCellEx : DataGridViewTextBoxCell
    {
        private int m_ColumnSpan = 1;
        private int m_RowSpan = 1;
        private DataGridViewTextBoxCellEx m_OwnerCell;

        public int ColumnSpan
        {
            get { return m_ColumnSpan; }
            set { Zmien(value, m_RowSpan); }
        }

        public int RowSpan
        {
            get { return m_RowSpan; }
            set { Zmien(m_ColumnSpan, value); }
        }

        public DataGridViewTextBoxCellEx OwnerCell
        {
            get { return m_OwnerCell; }
        }

        private void Zmien(int kolumny, int wiersze)
        {
            if (DataGridView == null || RowIndex < 0 || ColumnIndex < 0)
            {
                m_ColumnSpan = kolumny;
                m_RowSpan = wiersze;
                return;
            }
            kolumny = Math.Max(1, Math.Min(kolumny, DataGridView.ColumnCount - ColumnIndex));
            wiersze = Math.Max(1, Math.Min(wiersze, DataGridView.RowCount - RowIndex));
            Ustaw(m_ColumnSpan, m_RowSpan, null);
            m_ColumnSpan = kolumny;
            m_RowSpan = wiersze;
            Ustaw(m_ColumnSpan, m_RowSpan, this);
            DataGridView.Invalidate();
        }

        private void Ustaw(int kolumny, int wiersze, DataGridViewTextBoxCellEx owner)
        {
            for (int c = ColumnIndex; c < ColumnIndex + kolumny && c < DataGridView.ColumnCount; c++)
                for (int r = RowIndex; r < RowIndex + wiersze && r < DataGridView.RowCount; r++)
                {
                    DataGridViewTextBoxCellEx cell = DataGridView[c, r] as DataGridViewTextBoxCellEx;
                    if (cell != null && cell != this)
                        cell.m_OwnerCell = owner;
                }
        }

        public override object Clone()
        {
            DataGridViewTextBoxCellEx cell = (DataGridViewTextBoxCellEx)base.Clone();
            cell.m_ColumnSpan = 1;
            cell.m_RowSpan = 1;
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
                for (int r = m_OwnerCell.RowIndex; r < rowIndex; r++)
                    owner.Y -= DataGridView.Rows[r].Height;
                m_OwnerCell.PaintMerged(graphics, cellBounds, owner, cellState, advancedBorderStyle, paintParts);
                return;
            }
            if (m_ColumnSpan == 1 && m_RowSpan == 1)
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
            for (int r = RowIndex + 1; r < RowIndex + m_RowSpan; r++)
                bounds.Height += DataGridView.Rows[r].Height;
            Region stary = graphics.Clip;
            graphics.SetClip(clip);
            base.Paint(graphics, bounds, bounds, RowIndex, cellState, Value, FormattedValue, ErrorText, InheritedStyle, advancedBorderStyle, paintParts);
            graphics.Clip = stary;
        }
    }
}
