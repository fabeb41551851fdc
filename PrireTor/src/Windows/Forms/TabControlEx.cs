/*
 * A TabControl that paints its own tabs: each tab is framed in BorderColor, the selected one is
 * filled with BorderColor, carries white text and a small arrow in ArrowColor at its foot that
 * points down to the page it shows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PrireTor.Windows.Forms
{
    public class TabControlEx : TabControl
    {
        public TabControlEx()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// 选中页签下方箭头的颜色
        /// </summary>
        public Color ArrowColor { get; set; } = Color.Black;

        /// <summary>
        /// 页签边框及选中页签的底色
        /// </summary>
        public Color BorderColor { get; set; } = SystemColors.ControlDark;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle r = e.Bounds;
            bool selected = e.Index == SelectedIndex;
            using (var back = new SolidBrush(selected ? BorderColor : SystemColors.Control))
                e.Graphics.FillRectangle(back, r);
            using (var border = new Pen(BorderColor))
                e.Graphics.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, r, selected ? Color.White : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (selected)
            {
                int x = r.X + r.Width / 2, y = r.Bottom - 1;
                using (var arrow = new SolidBrush(ArrowColor))
                    e.Graphics.FillPolygon(arrow, new[] { new Point(x - 5, y - 5), new Point(x + 5, y - 5), new Point(x, y) });
            }
            base.OnDrawItem(e);
        }
    }
}
