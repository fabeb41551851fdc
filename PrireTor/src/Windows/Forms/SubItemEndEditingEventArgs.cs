/*
 * Event data for the end of a cell edit in a list view. It names the row, subitem index and
 * bounds, and carries both the text shown before editing and the text that was entered. EditText
 * and CancelEdit have public setters, unlike the other properties, so a handler can replace the
 * entered text or mark the edit cancelled on the shared instance.
 */
using System;
using System.Windows.Forms;

namespace PrireTor.Windows.Forms
{
    /// <summary>
    /// Represents the event args of the <see cref="ListViewEx.SubItemEndEditing"/> event
    /// </summary>
    public class SubItemEndEditingEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the edited instances.
        /// </summary>
        /// <value>An instance of <see cref="ListViewItem"/> containing the subitem which value has been changed</value>
        public ListViewItem Item {get; private set;}

        /// <summary>
        /// Gets the edited subItem index
        /// </summary>
        /// <value>A zero based index of the subItem</value>
        public int SubItem {get; private set;}

        /// <summary>
        /// Gets the Display bound of the item including all the subitems.
        /// </summary>
        /// <value>Represent the clicked item (including all the subitems) bounds</value>
        public System.Drawing.Rectangle ItemBounds{get; private set;}

        /// <summary>
        /// Gets a <see cref="Rectangle"/> representing the display bounds of the subItem.
        /// </summary>
        /// <value>A <see cref="Rectangle"/> representing the bounds of the subItem</value>
        public System.Drawing.Rectangle SubItemBounds { get; private set; }

        /// <summary>
        /// Gets the subItem display text
        /// </summary>
        public String DisplayText { get; private set;} 

        /// <summary>
        /// Gets or sets the edited subItem edited text 
        /// </summary>
        public String EditText { get; set;}

        /// <summary>
        /// Gets a value indicating wether the edit operation has been canceled
        /// </summary>
        public bool CancelEdit {get;set;}

        /// <summary>
        /// Initialize the instance of this class.
        /// </summary>
        /// <param name="item"><see langword="System.Windows.Forms.ListViewItem"/> containing the edited subitem.</param>
        /// <param name="subItem"><see langword="System.Windows.Forms.ListViewSubItem"/> index that has been edited.</param>
        /// <param name="itemBounds">A Rectangle reprensenting the bound <paramref name="item"/></param>
        /// <param name="subItemBounds">A Rectangle representing the bound of the <paramref name="subItem"/></param>
        /// <param name="displayText">The subitem text before editing</param>
        /// <param name="editText">The subitem text after editing</param>
        /// <param name="cancelEdit">Value indicates wether edit process has been cancelled</param>
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, System.Drawing.Rectangle itemBounds, System.Drawing.Rectangle subItemBounds, String displayText, String editText, bool cancelEdit)
        {
            // Item is a reference to the live ListViewItem, not a snapshot, so changes a handler
            // makes to it show at once.
            this.Item = item;
            this.SubItem = subItem;
            this.ItemBounds = itemBounds;
            this.SubItemBounds = subItemBounds;
            // DisplayText cannot be changed after construction, so the text from before the edit
            // stays available even after a handler rewrites EditText.
            this.DisplayText = displayText;
            // Both start from the caller's values. With several subscribers on one instance, each
            // sees earlier handlers' changes, and the last one to write wins.
            this.EditText = editText;
            this.CancelEdit = cancelEdit;
        }
    }
}
