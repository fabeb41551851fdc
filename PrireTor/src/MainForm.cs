/*
 * Hosts the main window, which shows full-size pages inside panel1. The panel's child controls act
 * as a stack, and the last one is the current page. A static reference to the form lets pages call
 * ShowPage, Back, ShowLayer and HideLayer without holding the form, so a MainForm must be
 * constructed before any of them is used. Before a page is replaced or popped, TryClose asks the
 * current page whether it may close. The stack is trimmed to five pages before each new page is
 * added, and each toolbar button either pushes a new page or switches to the home form.
 */
using PrireTor.Windows.Forms;
using PrireTor.Controls;
using PrireTor.Pages;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using PrireTor.Forms;
using Cloud.DocumentBrowser;

namespace PrireTor
{
    public partial class MainForm : FormBase
    {
        /// <summary>
        /// Set in the constructor, so the static helpers always act on the most recently created
        /// MainForm.
        /// </summary>
        static MainForm _instance;
        Process _wordProcess;

        public MainForm()
        {
            _instance = this;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        /// <summary>
        /// 尝试关闭当前页
        /// </summary>
        /// <returns></returns>
        static bool TryClose()
        {
            #region 关闭当前页
            // An empty panel has no page to confirm, so closing succeeds at once.
            if (_instance.panel1.Controls.Count == 0)
                return true;
            //取出当前显示的页
            IConfrimPaper paper = _instance.panel1.Controls[_instance.panel1.Controls.Count - 1] as IConfrimPaper;
            // Only an IConfrimPaper page whose CanDispose is false triggers a prompt; any other
            // page is left without asking. After a Yes, the page's own Close runs before it is
            // covered or removed.
            if (paper != null && !paper.CanDispose)
            {
                if (MessageBox.Show(paper.ConfirmInfo, "提问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
                paper.Close();
            }
            #endregion

            return true;
        }
        /// <summary>
        /// 显示页
        /// </summary>
        /// <param name="control"></param>
        public static void ShowPage(Control control)
        {
            // If the user keeps the current page, the new page never joins the panel, so it is
            // disposed in the else branch.
            if (TryClose())
            {
                //隐藏所有页
                foreach (Control ctrl in _instance.panel1.Controls)
                {
                    // Hidden pages stay in the panel so that Back can show them again.
                    ctrl.Visible = false;
                }

                //为内存着想， 保留最近五页  可自行设置大小
                if (_instance.panel1.Controls.Count > 5)
                {
                    // Example: with 7 pages, index is 2, so the two oldest pages are disposed,
                    // which removes them, leaving 5; adding the new page then gives 6.
                    int index = _instance.panel1.Controls.Count - 5;
                    for (int i = 0; i < index; i++)
                    {
                        _instance.panel1.Controls[0].Dispose();
                    }
                }

                // Fill makes the page cover the panel, and adding it last makes it the current
                // page for TryClose, Back and form_FormClosed.
                control.Dock = DockStyle.Fill;
                _instance.panel1.Controls.Add(control);
            }
            else
            {
                control.Dispose();
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        public static void Back()
        {
            // Passes a null sender, which the handler never reads.
            _instance._bnBack_Click(null, EventArgs.Empty);
        }

        //上一步
        private void _bnBack_Click(object sender, EventArgs e)
        {
            // The only remaining page is never removed, so the panel always keeps at least one
            // page once one has been shown.
            if (panel1.Controls.Count <= 1)
            {
                MessageBox.Show("已经是最后一页了!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The index is taken before TryClose, so the page being closed is the one removed.
            int idx = panel1.Controls.Count - 1;
            Control ctrl = panel1.Controls[idx];
            if (TryClose())
            {
                panel1.Controls.RemoveAt(idx);
                ctrl.Dispose();
                //取出下一页
                IConfrimPaper paper = panel1.Controls[idx - 1] as IConfrimPaper;
                if (paper != null)
                    paper.ShowControl();

                panel1.Controls[idx - 1].Visible = true;
            }
        }

        #region 遮罩层

        OpaqueLayer _layer;
        void ShowLayerPrivate()
        {
            if (_layer == null)
            {
                // The layer is created once and reused. Child index 0 puts it at the top of the
                // form's z-order, above panel2.
                _layer = new OpaqueLayer();
                Controls.Add(_layer);
                Controls.SetChildIndex(_layer, 0);
                _layer.Dock = DockStyle.Fill;
            }
            _layer.Visible = true;
            _layer.Enabled = true;
            // Raising it again on every show keeps it on top of any controls added since it was
            // created.
            _layer.BringToFront();
        }
        void HideLayerPrivate()
        {
            if (_layer != null)
            {
                // The layer stays in Controls, hidden and disabled, so the next ShowLayer reuses
                // it.
                _layer.Visible = false;
                _layer.Enabled = false;
            }
        }

        /// <summary>
        /// 显示遮罩层
        /// </summary>
        public static void ShowLayer()
        {
            _instance.ShowLayerPrivate();
        }
        /// <summary>
        /// 隐藏遮罩层
        /// </summary>
        public static void HideLayer()
        {
            _instance.HideLayerPrivate();
        }

        #endregion

        //退出系统
        private void _bnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Any answer but Yes cancels the close and leaves the pages untouched.
            if (MessageBox.Show("确定要退出系统吗?", "提问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else
            {
                // Hides the page panel and calls OfficeDocument.HideControl before the form
                // closes.
                panel1.Visible = false;
                OfficeDocument.HideControl();
            }
        }

        //选择试卷
        private void _bnPapersList_Click(object sender, EventArgs e)
        {
            ShowPage(new SelectPaper());
        }

        //任务书
        private void _bnProject_Click(object sender, EventArgs e)
        {
            ShowPage(new CheckPageMenu());
        }


        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _bnUp_Click(object sender, EventArgs e)
        {
              ShowPage(new CreatePaper());
        }


        [DllImport("kernel32.dll")]//声明外部函数
        public static extern int WinExec(string lpCmdLine, int nCmdShow);//定义函数

        private void _bnHomeView_Click(object sender, EventArgs e)
        {
            // Home must be assigned before this button is used, or the call throws
            // NullReferenceException.
            this.Visible = false;
            Home.Visible = true;
        }
        HomeForm _home;
        public HomeForm Home
        {
            get { return _home; }
            set { _home = value; }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ShowPage(new AnalyPage());
        }

        private void _bnErrors_Click(object sender, EventArgs e)
        {
            ShowPage(new ErrorQuestionsPage());
        }

        private void _bnReadme_Click(object sender, EventArgs e)
        {
            ShowReadme form = new ShowReadme();
            // The help window is modeless, so Show returns at once. Closing it hands focus back to
            // the current page.
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.Show();
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            int idx = panel1.Controls.Count - 1;
            // With no pages shown, there is nothing to focus.
            if (idx < 0)
                return;
            IConfrimPaper paper = panel1.Controls[idx] as IConfrimPaper;
            if (paper != null)
                paper.FocusControl();
        }

        [DllImport("User32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);
    }
}
