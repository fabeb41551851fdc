/*
 * An owner-drawn ListViewEx whose cells can hold more than text. A control given to
 * AddControlToSubItem is laid over its EXControlListViewSubItem's cell, ControlPadding inside
 * its edges, each time the cell is drawn. An EXBoolListViewSubItem under an EXBoolColumnHeader
 * shows the column's TrueImage or FalseImage (nothing while its value is null); when the column
 * is Editable a user's click on the cell flips the value and raises BoolItemCheckChanged, while
 * setting BoolValue in code raises nothing. Also here: the column headers, the row and the
 * sub-item types the list works with.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PrireTor.Windows.Forms;

namespace PrireTor.Controls
{
    public class EXListView : ListViewEx
    {
        /// <summary>
        /// 嵌入控件与单元格边缘的距离
        /// </summary>
        public int ControlPadding { get; set; }

        /// <summary>
        /// 用户单击改变了某行的 bool 单元格
        /// </summary>
        public event EventHandler<BoolSubmItemCheckChangedEventArgs> BoolItemCheckChanged;

        /// <summary>
        /// 把控件放进单元格；行可以稍后才加入列表，控件在单元格第一次绘制时显示
        /// </summary>
        public void AddControlToSubItem(Control control, EXControlListViewSubItem subItem)
        {
            subItem.Control = control;
            control.Visible = false;
            // Rows are as tall as the small images, so a 1-pixel-wide image list makes room for
            // the control and its padding.
            int height = control.Height + 2 * ControlPadding;
            if (SmallImageList == null || SmallImageList.ImageSize.Height < height)
                SmallImageList = new ImageList { ImageSize = new Size(1, height) };
            CellHost.Controls.Add(control);
        }

        /// <summary>
        /// Mono draws the rows on an inner control of the list that always lies above the list's
        /// own children, so there the cell controls go onto that inner control; elsewhere onto
        /// the list itself.
        /// </summary>
        Control CellHost
        {
            get
            {
                var inner = typeof(ListView).GetField("item_control", BindingFlags.Instance | BindingFlags.NonPublic);
                return inner == null ? this : (Control)inner.GetValue(this);
            }
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            var boolItem = e.SubItem as EXBoolListViewSubItem;
            var boolColumn = e.Header as EXBoolColumnHeader;
            var controlItem = e.SubItem as EXControlListViewSubItem;
            if (boolItem != null && boolColumn != null)
            {
                e.DrawBackground();
                Image image = boolItem.BoolValue == null ? null : boolItem.BoolValue.Value ? boolColumn.TrueImage : boolColumn.FalseImage;
                if (image != null)
                    e.Graphics.DrawImage(image, e.Bounds.X + (e.Bounds.Width - image.Width) / 2,
                        e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
            }
            else if (controlItem != null && controlItem.Control != null)
            {
                e.DrawBackground();
                Rectangle r = controlItem.Bounds;
                r.Inflate(-ControlPadding, -ControlPadding);
                r.Location = controlItem.Control.Parent.PointToClient(PointToScreen(r.Location));
                controlItem.Control.Bounds = r;
                controlItem.Control.Visible = true;
            }
            else
            {
                base.OnDrawSubItem(e);
            }
        }

        protected override void OnSubItemClicked(SubItemEventArgs e)
        {
            var boolItem = e.Item.SubItems[e.SubItem] as EXBoolListViewSubItem;
            var boolColumn = Columns[e.SubItem] as EXBoolColumnHeader;
            if (boolItem != null && boolColumn != null && boolColumn.Editable)
            {
                boolItem.BoolValue = boolItem.BoolValue != true;
                Invalidate(e.SubItemBounds);
                BoolItemCheckChanged?.Invoke(this, new BoolSubmItemCheckChangedEventArgs(e.Item, boolItem.BoolValue.Value));
            }
            base.OnSubItemClicked(e);
        }

        public class BoolSubmItemCheckChangedEventArgs : EventArgs
        {
            public BoolSubmItemCheckChangedEventArgs(ListViewItem item, bool check)
            {
                Item = item;
                Checked = check;
            }

            public ListViewItem Item { get; private set; }
            public bool Checked { get; private set; }
        }
    }

    /// <summary>
    /// 放置可编辑控件的列
    /// </summary>
    public class EXEditableColumnHeader : ColumnHeader
    {
        public EXEditableColumnHeader(string text, int width)
        {
            Text = text;
            Width = width;
        }
    }

    /// <summary>
    /// 以图片显示 bool 值的列；Editable 时单击单元格切换其值
    /// </summary>
    public class EXBoolColumnHeader : ColumnHeader
    {
        public EXBoolColumnHeader(string text, int width)
        {
            Text = text;
            Width = width;
        }

        public bool Editable { get; set; }
        public Image TrueImage { get; set; }
        public Image FalseImage { get; set; }
    }

    public class EXListViewItem : ListViewItem
    {
        public EXListViewItem(string text) : base(text)
        {
        }
    }

    public class EXBoolListViewSubItem : ListViewItem.ListViewSubItem
    {
        public EXBoolListViewSubItem(bool? value)
        {
            BoolValue = value;
        }

        public bool? BoolValue { get; set; }
    }

    public class EXControlListViewSubItem : ListViewItem.ListViewSubItem
    {
        /// <summary>
        /// 单元格上的控件，由 AddControlToSubItem 设置
        /// </summary>
        internal Control Control;
    }
}
