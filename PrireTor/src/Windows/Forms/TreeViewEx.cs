/*
 * Draws every row of a TreeView itself and reports selection changes. With UserPaint on, OnPaint
 * steps down the client area one ItemHeight at a time, asks GetNodeAt for the node on each row and
 * passes it to DrawCustomNode; rows with no node are filled with the background brush.
 * DrawCustomNode fills the row, then places the expand sign, an optional checkbox and an optional
 * image, and finally either raises DrawNodeItem with the space that is left or draws the node text
 * itself. The brushes and string format are created once in the constructor, shared by every paint
 * and released in Dispose; the back and fore brushes follow BackColor and ForeColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Text;


namespace PrireTor.Windows.Forms
{
    public class TreeViewEx : TreeView
    {
        public TreeViewEx()
        {
            // UserPaint sends all painting through OnPaint. AllPaintingInWmPaint and the empty
            // OnPaintBackground skip a separate erase, and double buffering hides flicker from the
            // row-by-row redraw.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // ItemHeight sets the step of the OnPaint loop. For example, a client area 240 pixels
            // tall is probed at Y = 0, 24, ..., 216.
            this.ItemHeight = 24;
            // Takes BackColor and ForeColor as they are at construction; a later change of either
            // recolours its brush.
            this._backBrush = new SolidBrush(BackColor);
            this._selectedBackBrush = new SolidBrush(Color.FromArgb(255, 51, 153, 255));
            this._stringFormat = StringFormat.GenericTypographic;
            // Centres text vertically on the Y passed to DrawString; every sign and text draw uses
            // this one format.
            this._stringFormat.LineAlignment = StringAlignment.Center;
            this._foreBrush = new SolidBrush(ForeColor);
            this._redBrush = new SolidBrush(Color.Red);
            this._selectedForeBrush = new SolidBrush(Color.White);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this._backBrush.Color = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            this._foreBrush.Color = ForeColor;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this._backBrush.Dispose();
            this._selectedBackBrush.Dispose();
            this._stringFormat.Dispose();
            this._foreBrush.Dispose();
            this._selectedForeBrush.Dispose();
            this._redBrush.Dispose();
        }

        /// <summary>
        /// Only the selected node gets Focused; DrawCustomNode checks that bit alone to switch to
        /// the highlight brushes.
        /// </summary>
        protected virtual TreeNodeStates GetNodeStates(TreeNode node)
        {
            if (node.IsSelected)
            {
                return (TreeNodeStates.Focused | TreeNodeStates.Selected);
            }
            return TreeNodeStates.Default;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Pressing empty space gives null here, which clears SelectedNode and still raises the
            // event if a node was selected.
            this._selectedNode = GetNodeAt(e.Location);
            // Pressing the node that is already selected raises nothing.
            if (this._selectedNode != SelectedNode)
            {
                this.SelectedNode = this._selectedNode;
                this.SelectedNodeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected virtual void DrawCustomNode(ref DrawTreeNodeEventArgs e, int currentY)
        {
            if (e.Node == null)
            {
                e.DrawDefault = true;
            }
            else
            {
                Graphics g = e.Graphics;
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                // The node bounds are shifted left and right as the sign, checkbox and image are
                // placed; what remains is the text area.
                RectangleF availableRect = e.Node.Bounds;
                SolidBrush backBrush = this._backBrush;
                SolidBrush foreBrush = this._foreBrush;
                Brush redBrush = this._redBrush;
                if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
                {
                    // The sign also turns white on a selected row, so it stays visible on the blue
                    // fill.
                    foreBrush = this._selectedForeBrush; backBrush = this._selectedBackBrush; redBrush = this._selectedForeBrush;
                }
                // Fills the full client width rather than just the node bounds, so the highlight
                // spans the whole row.
                g.FillRectangle(backBrush, 0, currentY, ClientRectangle.Width, ItemHeight);
                // Example: with Bounds.X = 40 and CheckBoxes on, X becomes 40-5-20 = 15, and the
                // sign is drawn at 15 - Indent.
                availableRect.X -= 5;
                if (CheckBoxes) availableRect.X -= 20;
                int drawY = currentY + ItemHeight / 2;
                // GetNodeCount(false) counts direct children only, so leaf nodes get no sign.
                if (e.Node.GetNodeCount(false) > 0)
                {
                    string nodeSign = e.Node.IsExpanded ? "-" : "+";
                    // drawY is the row centre (currentY + 12 at the default height); the sign is
                    // drawn 2 pixels above it.
                    g.DrawString(nodeSign, Font, redBrush, availableRect.X - Indent, drawY - 2, _stringFormat);
                }
                if (CheckBoxes)
                {
                    availableRect.X -= 5;
                    CheckBoxState chkState = e.Node.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
                    Size chkSize = CheckBoxRenderer.GetGlyphSize(g, chkState);
                    drawY = (int)(availableRect.Y + (availableRect.Height - chkSize.Height) / 2f);
                    CheckBoxRenderer.DrawCheckBox(g, new Point((int)availableRect.X, drawY), chkState);
                    // Example: continuing from 15, the checkbox is drawn at 15-5 = 10; with a
                    // 13-pixel glyph the content then starts at 10+13+10 = 33.
                    availableRect.X += chkSize.Width + 10;
                }
                else availableRect.X += 5;

                // An ImageIndex of -1 means no image; otherwise the image is drawn 4 pixels left
                // of X and 4 pixels down, and X advances 15.
                if (e.Node.ImageIndex != -1 && ImageList != null)
                {
                    g.DrawImage(ImageList.Images[e.Node.ImageIndex], availableRect.X - 4, availableRect.Y + 4);
                    availableRect.X += 15;
                }
                // A subscriber replaces the built-in text drawing completely and receives the
                // leftover rectangle and the brush for the current state.
                if (DrawNodeItem != null)
                {
                    DrawNodeItem(this, new DrawNodeItemEventArgs(e.Node, e.Graphics, availableRect, _stringFormat, foreBrush));
                }
                else
                {
                    // Example: Bounds.Y 48, height 24, font height 17 gives 48+7+3 = 58.
                    drawY = e.Node.Bounds.Y + (e.Node.Bounds.Height - this.Font.Height) + 3;
                    // A node's own ForeColor is kept even when the node is selected; a temporary
                    // brush is made and disposed for each draw.
                    if (e.Node.ForeColor != Color.Empty)
                    {
                        using (SolidBrush fb = new SolidBrush(e.Node.ForeColor))
                        {
                            g.DrawString(e.Node.Text, e.Node.NodeFont == null ? this.Font : e.Node.NodeFont, fb, availableRect.X, drawY, _stringFormat);
                        }
                    }
                    else
                    {
                        g.DrawString(e.Node.Text, e.Node.NodeFont == null ? this.Font : e.Node.NodeFont, foreBrush, availableRect.X, drawY, _stringFormat);
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Nodes.Count > 0)
            {
                for (int currentY = 0; currentY < ClientRectangle.Height; currentY += ItemHeight)
                {
                    TreeNode node = GetNodeAt(0, currentY);
                    if (node != null)
                    {
                        // The state comes from GetNodeStates rather than from the system, and
                        // ClipRectangle stands in for the node bounds.
                        DrawTreeNodeEventArgs tnArgs = new DrawTreeNodeEventArgs(e.Graphics, node, e.ClipRectangle, GetNodeStates(node));
                        DrawCustomNode(ref tnArgs, currentY);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(_backBrush, 0, currentY, ClientRectangle.Width, ItemHeight);
                    }
                }
            }
            else
            {
                e.Graphics.FillRectangle(_backBrush, ClientRectangle);
            }
        }
        /// <summary>
        /// Left empty so the background is never erased separately; OnPaint fills every row itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        public event EventHandler<DrawNodeItemEventArgs> DrawNodeItem;
        public event EventHandler SelectedNodeChanged;

        private SolidBrush _backBrush;
        private SolidBrush _selectedBackBrush;
        private SolidBrush _foreBrush;
        private SolidBrush _selectedForeBrush;
        private StringFormat _stringFormat;
        private SolidBrush _redBrush;
        /// <summary>
        /// The node found under the last mouse press, which may be null.
        /// </summary>
        private TreeNode _selectedNode;
    }

    /// <summary>
    /// Carries what a DrawNodeItem handler needs to draw a node; the internal constructor means
    /// only this assembly creates it.
    /// </summary>
    public class DrawNodeItemEventArgs : EventArgs
    {
        internal DrawNodeItemEventArgs(TreeNode node, Graphics g, RectangleF availableRect, StringFormat format, Brush brush)
        {
            Brush = brush;
            StringFormat = format;
            Node = node;
            Graphics = g;
            AvailableRect = availableRect;
        }

        public TreeNode Node { get; private set; }
        public RectangleF AvailableRect { get; private set; }
        public Graphics Graphics { get; private set; }
        public StringFormat StringFormat { get; private set; }
        public Brush Brush { get; private set; }
    }
}
