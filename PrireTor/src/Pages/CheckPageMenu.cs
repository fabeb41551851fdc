/*
 * Start page with two image buttons: one hands a new SelectPaper page to MainForm.ShowPage, the
 * other hands a new ProjectList page to it.
 */
using System;
using System.Windows.Forms;

namespace PrireTor.Pages
{
    public partial class CheckPageMenu : UserControl
    {
        #region Constructor
        public CheckPageMenu()
        {
            InitializeComponent();
        }
        #endregion

        #region Events handle
        private void _bnCreate_Click(object sender, EventArgs e)
        {
            var select = new SelectPaper();
            MainForm.ShowPage(select);
        }

        private void _bnHistory_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(new ProjectList());
        }
        #endregion
    }
}
