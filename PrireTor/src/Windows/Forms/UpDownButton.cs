/*
 * Supplies the event data and handler signature for custom painting of up/down spin buttons.
 * Besides the Graphics and clip rectangle of a PaintEventArgs, it reports whether the mouse is
 * over the buttons, whether a button is pressed, and whether the cursor is in the up half. All
 * three are fixed at construction.
 */
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace PrireTor.Windows.Forms
{
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);

    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        private bool _mouseOver;
        private bool _mousePress;
        private bool _mouseInUpButton;

        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect, bool mouseOver, bool mousePress, bool mouseInUpButton) : base(graphics, clipRect)
        {
            this._mouseOver = mouseOver;
            this._mousePress = mousePress;
            this._mouseInUpButton = mouseInUpButton;
        }

        public bool MouseOver
        {
            get
            {
                return this._mouseOver;
            }
        }

        public bool MousePress
        {
            get
            {
                return this._mousePress;
            }
        }

        /// <summary>
        /// Read together with MouseOver and MousePress, this tells a painter which half to draw as
        /// hot or pressed.
        /// </summary>
        public bool MouseInUpButton
        {
            get
            {
                return this._mouseInUpButton;
            }
        }
    }
}
