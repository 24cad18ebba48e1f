/*
 * Provides a grid button column whose cells can be switched off. The column installs a custom cell
 * as its template, and Clone carries the Enabled flag into each copy made from that template.
 * Paint either hands the whole drawing to the normal button cell or draws a greyed, inactive
 * button itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CardMaking
{
    /// <summary>
    /// 可禁用的按钮列
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            // The grid clones CellTemplate when it creates cells for this column, so new rows get
            // this cell type.
            CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    /// <summary>
    /// 可禁用的按钮单元格,禁用时画成灰色按钮
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public bool Enabled { get; set; } = true;

        public override object Clone()
        {
            // The cast holds because the base Clone creates an instance of the runtime type, but
            // it copies only the base cell's properties, so Enabled is copied here by hand.
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                                      DataGridViewElementStates elementState, object value, object formattedValue,
                                      string errorText, DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                           errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // Disabled path: background first, then border, then button and text, so each layer is
            // drawn over the one before it.
            using (SolidBrush brush = new SolidBrush(cellStyle.BackColor))
            {
                graphics.FillRectangle(brush, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            // Shrinks 2 pixels on each side, so a 100x24 cell gives a 96x20 button inset from the
            // border.
            Rectangle buttonArea = Rectangle.Inflate(cellBounds, -2, -2);
            ControlPaint.DrawButton(graphics, buttonArea, ButtonState.Inactive);
            TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, buttonArea, SystemColors.GrayText);
        }
    }
}
