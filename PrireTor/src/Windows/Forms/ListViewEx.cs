/*
 * A ListView that reports which cell a click landed on and lets pages paint single cells. A
 * click on a row raises SubItemClicked with the row and the sub-item index under the mouse (on a
 * double click instead when DoubleClickActivation is set). When OwnerDraw is on, the column
 * headers are painted in HeaderBackground with a HeaderBorder frame, rows get their default
 * drawing, and every cell raises DrawSubItem2: a handler either paints the cell or sets
 * e.DrawDefault; with no handler the cell is drawn by default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrireTor.Windows.Forms
{
    public class ListViewEx : ListView
    {
        /// <summary>
        /// 为 true 时双击单元格才引发 SubItemClicked，否则单击即引发
        /// </summary>
        public bool DoubleClickActivation { get; set; }

        /// <summary>
        /// 列头背景色
        /// </summary>
        public Color HeaderBackground { get; set; } = SystemColors.Control;

        /// <summary>
        /// 列头边框色
        /// </summary>
        public Color HeaderBorder { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// 单击（或双击）某行的单元格
        /// </summary>
        public event SubItemEventHandler SubItemClicked;

        /// <summary>
        /// OwnerDraw 时每个单元格绘制前引发
        /// </summary>
        public event DrawListViewSubItemEventHandler DrawSubItem2;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation)
                RaiseSubItemClicked(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation)
                RaiseSubItemClicked(e);
        }

        /// <summary>
        /// Sub-item 0 may report the bounds of the whole row, so the cells are tried from the
        /// last one back and the first cell that holds the point wins. Sub-items beyond the
        /// columns are not shown and are skipped.
        /// </summary>
        void RaiseSubItemClicked(MouseEventArgs e)
        {
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item == null)
                return;
            for (int i = Math.Min(item.SubItems.Count, Columns.Count) - 1; i >= 0; i--)
            {
                Rectangle bounds = item.SubItems[i].Bounds;
                if (i == 0 || bounds.Contains(e.Location))
                {
                    OnSubItemClicked(new SubItemEventArgs(item, i, item.Bounds, bounds, e.Button, e.Clicks, e.X, e.Y));
                    return;
                }
            }
        }

        protected virtual void OnSubItemClicked(SubItemEventArgs e)
        {
            SubItemClicked?.Invoke(this, e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            using (var back = new SolidBrush(HeaderBackground))
                e.Graphics.FillRectangle(back, e.Bounds);
            using (var border = new Pen(HeaderBorder))
                e.Graphics.DrawRectangle(border, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            TextFormatFlags align = e.Header.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : e.Header.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, e.Bounds, ForeColor,
                align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawColumnHeader(e);
        }

        /// <summary>
        /// In details view a row is drawn cell by cell (DrawSubItem is raised only when the row
        /// itself is not drawn by default); other views draw the item by default.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = DrawSubItem2 == null;
            base.OnDrawSubItem(e);
            DrawSubItem2?.Invoke(this, e);
        }
    }
}
