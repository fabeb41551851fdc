/*
 * Lists the subject's papers (历年试题), optionally narrowed by a name fragment, and opens the
 * selected one for viewing in a ShowPaper page or for answering in an AnswerQuestion page. With
 * Project set, a weak-spot check (短板检测) is in progress: the papers are ProjectPapers of that
 * project, so the answered paper is saved into it when it is analysed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Views;

namespace PrireTor.Pages
{
    public class SelectPaper : UserControl
    {
        /// <summary>
        /// Null means a new check; OnLoad, BindPapers and GetSelectedPaper all branch on it.
        /// </summary>
        private CheckProject _project;

        /// <summary>
        /// 正在进行的短板检测，为空时是新的检测
        /// </summary>
        public CheckProject Project
        {
            get { return _project; }
            set { _project = value; }
        }

        public SelectPaper()
        {
            InitializeComponent();
            controlList1.Columns.Add("年份", 80, HorizontalAlignment.Center);
            controlList1.Columns.Add("地区", 140, HorizontalAlignment.Center);
            controlList1.Columns.Add("试卷", 480);
            controlList1.ListView.FullRowSelect = true;
            controlList1.ListView.MultiSelect = false;
            controlList1.ListView.MouseDoubleClick += new MouseEventHandler(ListView_MouseDoubleClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_project != null)
            {
                _lbProject.Text = "继续短板检测：" + _project.DisplayName;
            }
            BindPapers("");
        }

        private void BindPapers(string q)
        {
            // With a project, the papers come as ProjectPaper through PaperView<ProjectPaper>. The
            // cast on the first branch gives both branches the common type IEnumerable<Paper>. The
            // list is cleared before the null check, so a null result leaves it empty.
            IEnumerable<Paper> papers = _project == null ? (IEnumerable<Paper>)new PaperView<Paper>().GetPapers(q) : new PaperView<ProjectPaper>().GetPapers(q);
            controlList1.ListView.Items.Clear();
            if (papers == null)
                return;
            foreach (Paper paper in papers)
            {
                ListViewItem item = new ListViewItem(paper.Year + "");
                item.SubItems.Add(paper.Area ?? "");
                item.SubItems.Add(paper.DisplayName ?? "");
                item.Tag = paper;
                controlList1.ListView.Items.Add(item);
            }
        }

        /// <summary>
        /// 选中的试卷，没有选择时提示并返回 null
        /// </summary>
        private Paper GetSelectedPaper()
        {
            if (controlList1.ListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("选择一个试卷!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // A ProjectPaper is linked to the current project here, at selection, so the object
            // handed to the next page carries both the id and the project. This dereferences
            // _project, which the ProjectPaper branch of BindPapers has set.
            Paper paper = (Paper)controlList1.ListView.SelectedItems[0].Tag;
            ProjectPaper projectPaper = paper as ProjectPaper;
            if (projectPaper != null)
            {
                projectPaper.ProjectId = _project.ProjectId;
                projectPaper.Project = _project;
            }
            return paper;
        }

        private void _bnSearch_Click(object sender, EventArgs e)
        {
            // The text is trimmed, so a blank box sends the same empty string that OnLoad uses for
            // the first listing.
            BindPapers(_tbSearch.Text.Trim());
        }

        private void _bnView_Click(object sender, EventArgs e)
        {
            Paper paper = GetSelectedPaper();
            if (paper == null)
                return;
            // ShowPaper is handed to MainForm before its Paper is set, whereas AnswerQuestion
            // below gets its paper in the initializer, before it is shown.
            ShowPaper page = new ShowPaper();
            MainForm.ShowPage(page);
            page.Paper = paper;
        }

        private void _bnAnswer_Click(object sender, EventArgs e)
        {
            Paper paper = GetSelectedPaper();
            if (paper == null)
                return;
            MainForm.ShowPage(new AnswerQuestion() { Paper = paper });
        }

        private void ListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click starts answering, as the list header tells the user.
            _bnAnswer_Click(sender, e);
        }

        #region 组件设计
        private IContainer components = null;
        private Panel panel1;
        private Label _lbProject;
        private TextBox _tbSearch;
        private BgButton _bnSearch;
        private BgButton _bnView;
        private BgButton _bnAnswer;
        private ControlList controlList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list is added before the panel, so the 80-high panel docks to the top first and the
        /// list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this._lbProject = new Label();
            this._tbSearch = new TextBox();
            this._bnSearch = new BgButton();
            this._bnView = new BgButton();
            this._bnAnswer = new BgButton();
            this.controlList1 = new ControlList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._lbProject);
            this.panel1.Controls.Add(this._tbSearch);
            this.panel1.Controls.Add(this._bnSearch);
            this.panel1.Controls.Add(this._bnView);
            this.panel1.Controls.Add(this._bnAnswer);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(780, 80);
            // 
            // _tbSearch
            // 
            this._tbSearch.Location = new Point(0, 18);
            this._tbSearch.Name = "_tbSearch";
            this._tbSearch.Size = new Size(200, 27);
            // 
            // _bnSearch
            // 
            this._bnSearch.BackgroundImage = PrireTor.Properties.Resources.BgButton;
            this._bnSearch.ButtonText = "搜索";
            this._bnSearch.Location = new Point(210, 16);
            this._bnSearch.Name = "_bnSearch";
            this._bnSearch.Size = new Size(70, 32);
            this._bnSearch.Click += new EventHandler(this._bnSearch_Click);
            // 
            // _bnView
            // 
            this._bnView.BackgroundImage = PrireTor.Properties.Resources.BgButton;
            this._bnView.ButtonText = "查看试卷";
            this._bnView.Location = new Point(310, 16);
            this._bnView.Name = "_bnView";
            this._bnView.Size = new Size(100, 32);
            this._bnView.Click += new EventHandler(this._bnView_Click);
            // 
            // _bnAnswer
            // 
            this._bnAnswer.BackgroundImage = PrireTor.Properties.Resources.BgButton;
            this._bnAnswer.ButtonText = "开始答题";
            this._bnAnswer.Location = new Point(420, 16);
            this._bnAnswer.Name = "_bnAnswer";
            this._bnAnswer.Size = new Size(100, 32);
            this._bnAnswer.Click += new EventHandler(this._bnAnswer_Click);
            // 
            // _lbProject
            // 
            this._lbProject.AutoSize = true;
            this._lbProject.ForeColor = Color.FromArgb(86, 175, 186);
            this._lbProject.Location = new Point(0, 54);
            this._lbProject.Name = "_lbProject";
            // 
            // controlList1
            // 
            this.controlList1.Dock = DockStyle.Fill;
            this.controlList1.Header = "历年试题（双击试卷开始答题）";
            this.controlList1.Name = "controlList1";
            // 
            // SelectPaper
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.controlList1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 10.5F);
            this.Name = "SelectPaper";
            this.Padding = new Padding(27, 0, 27, 17);
            this.Size = new Size(834, 445);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
