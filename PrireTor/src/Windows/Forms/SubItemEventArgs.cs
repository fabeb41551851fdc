/*
 * Event data for a mouse click on one cell of a list view row. It carries the row, the subitem
 * index, the bounds of both the whole row and the clicked cell, and the mouse button, click count
 * and coordinates. Every value is set once in the constructor; the private setters let handlers
 * read the values but not change them.
 */
using System;
using System.Windows.Forms;

namespace PrireTor.Windows.Forms
{
    /// <summary>
    /// Represents the event arg of the <see cref="ListViewEx.SubItemClicked"/> event
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the clicked <see cref="ListViewItem"/>
        /// </summary>
        /// <value>The item.</value>
        public ListViewItem Item {get; private set;}

        /// <summary>
        /// Gets the clicked SubItem index.
        /// </summary>
        /// <value>The sub item.</value>
        public int SubItem {get; private set;}

        /// <summary>
        /// Represent the clicked items bounds including the others <see cref="ListViewItem"/> subitems.
        /// </summary>
        /// <value>The bounds.</value>
        public System.Drawing.Rectangle ItemBounds {get; private set;} 

        /// <summary>
        /// Represent the clicked <see cref="ListViewItem"/> subitem bounds.
        /// </summary>
        public System.Drawing.Rectangle SubItemBounds { get; private set; }

        /// <summary>
        /// Represent the mouse button of a mouse event.  
        /// </summary>
        /// <value>The button.</value>
        public MouseButtons Button { get; private set; }

        /// <summary>
        /// Number of times a mouse button was clicked.
        /// </summary>
        /// <value>The clicks.</value>
        public int Clicks { get; private set; }

        /// <summary>
        /// Gets the X-coordinate of a mouse click.
        /// </summary>
        /// <value>The X-coordinate of a mouse click.</value>
        public int X { get; private set; }

        /// <summary>
        /// Gets the Y-coordinate of a mouse click.
        /// </summary>
        /// <value>The Y-coordinate of a mouse click.</value>
        public int Y { get; private set; }


        /// <summary>
        /// This method initializes the instance of this class.
        /// </summary>
        /// <param name="item">Represents the clicked <see cref="ListViewItem"/></param>
        /// <param name="subItem">Represents the clicked subitem of the item</param>
        /// <param name="itemBounds">Represents the bounds of the clicked item including the other subitems.</param>
        /// <param name="subItemBounds">Represents the bounds of the only the clicked <see cref="ListViewSubItem"/></param>
        /// <param name="button">One of the System.Windows.Forms.MouseButtons values, indicating which mouse button was pressed </param>
        /// <param name="clicks">Number of times a mouse button was clicked </param>
        /// <param name="x">Gets the X coordinates of a mouse click</param>
        /// <param name="y">Gets the Y coordinates of a mouse click</param>
        public SubItemEventArgs(ListViewItem item, int subItem, System.Drawing.Rectangle itemBounds, System.Drawing.Rectangle subItemBounds, MouseButtons button, int clicks, int x, int y)
        {
            // Values are stored as given; nothing checks that subItem lies within the item's
            // subitems or that the rectangles match the item.
            this.Item = item;
            this.SubItem = subItem;
            // Rectangle is a struct, so both bounds are copies; ItemBounds spans the whole row and
            // SubItemBounds only the clicked cell.
            this.ItemBounds = itemBounds;
            this.SubItemBounds = subItemBounds;
            // Button, Clicks, X and Y mirror a MouseEventArgs, so a handler can tell right clicks
            // or double clicks apart without the original mouse event.
            this.Button = button;
            this.Clicks = clicks;
            // The coordinates are kept unchanged, in whatever coordinate space the caller passed.
            this.X = x; 
            this.Y = y;
        }
    }
}
