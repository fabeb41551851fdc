/*
 * The mask MainForm lays over the whole window while long work runs: a control whose half-
 * transparent dark back colour is painted over the parent's background, so the pages beneath are
 * veiled and take no clicks until it is hidden again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PrireTor.Controls
{
    public class OpaqueLayer : Control
    {
        public OpaqueLayer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.FromArgb(125, Color.Black);
        }
    }
}
