/*
 * Draws column headers the default way. In the column ProgressColumnIndex, a cell whose text
 * parses as a number is replaced by a filled bar and a rounded percentage; any other cell is drawn
 * the default way.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlnoZa
{
    /// <summary>
    /// A ListView that, when OwnerDraw, draws the cell of column ProgressColumnIndex as a progress
    /// bar of its number (0 to 100) and everything else the usual way.
    /// </summary>
    public class ListViewEx : ListView
    {
        /// <summary>
        /// With the default of -1 no column matches, so every cell is drawn the default way.
        /// </summary>
        public int ProgressColumnIndex { get; set; } = -1;
        public Color ProgressColor { get; set; } = Color.Lime;
        public Color ProgressTextColor { get; set; } = Color.Black;

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            double percent;
            if (e.ColumnIndex != ProgressColumnIndex || !double.TryParse(e.SubItem.Text, out percent))
            {
                e.DrawDefault = true;
                return;
            }
            // Clamped to 0–100, so "150" draws a full bar labelled 100% and "-5" an empty one
            // labelled 0%.
            percent = System.Math.Max(0, System.Math.Min(100, percent));
            Rectangle bounds = e.Bounds;
            e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
            using (Brush bar = new SolidBrush(ProgressColor))
            {
                // The bar is inset by 1 px. For example, a cell 102 px wide at 40 gives (100 × 40
                // / 100) = 40 px.
                e.Graphics.FillRectangle(bar, bounds.X + 1, bounds.Y + 1, (int)((bounds.Width - 2) * percent / 100), bounds.Height - 2);
            }
            TextRenderer.DrawText(e.Graphics, percent.ToString("0") + "%", Font, bounds, ProgressTextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
