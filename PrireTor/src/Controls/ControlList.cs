/*
 * A titled list: a header line showing Header above an owner-drawn ListViewEx in details view
 * with full-row selection. Pages add columns through Columns (the list's own columns) and reach
 * the list itself through ListView.
 */
using System.Drawing;
using System.Windows.Forms;
using PrireTor.Windows.Forms;

namespace PrireTor.Controls
{
    public class ControlList : UserControl
    {
        readonly Label _header;
        readonly ListViewEx _listView;

        public ControlList()
        {
            _listView = new ListViewEx { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, OwnerDraw = true };
            _header = new Label
            {
                Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft,
                BackColor = Color.FromArgb(86, 175, 186), ForeColor = Color.White
            };
            // Docking goes from the last control added: the header takes the top, the list the rest.
            Controls.Add(_listView);
            Controls.Add(_header);
        }

        /// <summary>
        /// 列表标题
        /// </summary>
        public string Header
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }

        public ListViewEx ListView
        {
            get { return _listView; }
        }

        public ListView.ColumnHeaderCollection Columns
        {
            get { return _listView.Columns; }
        }
    }
}
