/*
 * The result of a weak-spot check (查看检测结果): ProjectView.Analy over the project, listed by
 * knowledge point, topic and question type with the questions and wrong questions of each, and
 * the counts of weak items. 组卷提升 composes a practice paper from the weak knowledge points,
 * topics and types; 继续检测 goes on checking with more papers. Project must be set before the
 * page is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Views;
using PrireTor.Windows.Forms;

namespace PrireTor.Pages
{
    public class ProjectPage : UserControl
    {
        /// <summary>
        /// The caller sets this before the page loads; OnLoad and both buttons read it without a
        /// null check.
        /// </summary>
        private CheckProject _project;

        public CheckProject Project
        {
            get { return _project; }
            set { _project = value; }
        }

        public ProjectPage()
        {
            InitializeComponent();
            // Tabs are added in this order: index 0 is knowledge points, 1 is topics and 2 is
            // types. The removals below depend on that order.
            _lvKnowledges = AddTab(" 知识点 ", "知识点");
            _lvZts = AddTab(" 专题 ", "专题");
            _lvTypes = AddTab(" 题型 ", "题型");
            // For KmId 2 or 9, index 0 is removed twice: first the knowledge tab, then the topic
            // tab that has moved to 0, leaving only the type tab. Since 9 is also >= 8, this test
            // must come first. For any other KmId of 8 or more, only the topic tab at index 1
            // goes.
            if (Context.KmId == 2 || Context.KmId == 9)
            {
                tabControlEx1.TabPages.RemoveAt(0);
                tabControlEx1.TabPages.RemoveAt(0);
            }
            else if (Context.KmId >= 8)
            {
                tabControlEx1.TabPages.RemoveAt(1);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Analy runs before any result is read, so the lists and counts show what it leaves on
            // the project. All three lists are filled even when their tabs were removed.
            new ProjectView().Analy(_project);
            _lbProject.Text = _project.DisplayName;
            Fill(_lvKnowledges, _project.KnowledgeResult, n => n.DisplayName);
            Fill(_lvZts, _project.ZtResult, n => n.DisplayName);
            Fill(_lvTypes, _project.TypeResult, n => n.DisplayName);

            if (Context.KmId == 2 || Context.KmId == 9)
            {
                // The summary matches the visible tabs: with only the type tab, only the type
                // count is shown. For KmId 8 or more the topic line is dropped, and the difficulty
                // line appears only when Context.ShowNdxs is set.
                label2.Text = "短板题型：" + _project.TypeResult.ErrorCount + "种\n";
            }
            else
            {
                label2.Text = "短板知识点：" + _project.KnowledgeResult.ErrorCount + "个\n"
                    + (Context.KmId >= 8 ? "" : ("短板专题：" + _project.ZtResult.ErrorCount + "个\n"))
                    + (Context.ShowNdxs ? "短板难度系数：" + _project.ErrorNdxsCount + "种\n" : "")
                    + "短板题型：" + _project.TypeResult.ErrorCount + "种\n";
            }
        }

        /// <summary>
        /// Rows are sorted by wrong-question count, largest first, and items with a null Item are
        /// skipped. For counts 3, 0 and 5 the order is 5, 3, 0, and the first two get a light cyan
        /// background; a null name shows as an empty cell.
        /// </summary>
        private void Fill<T>(ListViewEx list, ProjectResult<T> result, Func<T, string> name)
        {
            foreach (ResultItem<T> item in result.Items.OrderByDescending(n => n.ErrorQuestions.Count))
            {
                if (item.Item == null) continue;
                ListViewItem lvItem = new ListViewItem(name(item.Item) ?? "");
                lvItem.SubItems.Add(item.AllQuestions.Count + "");
                lvItem.SubItems.Add(item.ErrorQuestions.Count + "");
                if (item.ErrorQuestions.Count > 0) lvItem.BackColor = Color.LightCyan;
                list.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// 组卷提升：用短板知识点、专题和题型组卷
        /// </summary>
        private void _bnCombine_Click(object sender, EventArgs e)
        {
            // Each of the three lists takes the ids of items with at least one wrong question, so
            // the paper covers only weak items; a null Item is skipped, as in Fill. All three
            // results are read, whichever tabs were removed for the subject.
            CombineSettings settings = new CombineSettings();
            foreach (ResultItem<KnowledgePoint> item in _project.KnowledgeResult.Items)
            {
                if (item.ErrorQuestions.Count > 0 && item.Item != null)
                    settings.Knowledges.Add(item.Item.KnowledgeId);
            }
            foreach (ResultItem<Zt> item in _project.ZtResult.Items)
            {
                if (item.ErrorQuestions.Count > 0 && item.Item != null)
                    settings.Zts.Add(item.Item.ZtId);
            }
            foreach (ResultItem<QuestionType> item in _project.TypeResult.Items)
            {
                if (item.ErrorQuestions.Count > 0 && item.Item != null)
                    settings.QuestionTypes.Add(item.Item.TypeId);
            }
            MainForm.ShowPage(new CreatePaper(settings));
        }

        private void _bnContinue_Click(object sender, EventArgs e)
        {
            // The same CheckProject goes to SelectPaper, which then lists and links papers of this
            // project.
            MainForm.ShowPage(new SelectPaper() { Project = _project });
        }

        #region 组件设计
        private IContainer components = null;
        private Panel panel1;
        private Label _lbProject;
        private BgButton _bnCombine;
        private BgButton _bnContinue;
        private Label label2;
        private TabControlEx tabControlEx1;
        private ListViewEx _lvKnowledges;
        private ListViewEx _lvZts;
        private ListViewEx _lvTypes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each tab holds one ListViewEx with the given name column followed by total and wrong
        /// question counts, the order in which Fill adds its two sub-items.
        /// </summary>
        private ListViewEx AddTab(string text, string column)
        {
            ListViewEx list = new ListViewEx();
            list.BorderStyle = BorderStyle.None;
            list.Columns.Add(column, 298);
            list.Columns.Add("试题数量", 93, HorizontalAlignment.Center);
            list.Columns.Add("错题数量", 93, HorizontalAlignment.Center);
            list.Dock = DockStyle.Fill;
            list.FullRowSelect = true;
            list.HeaderBackground = Color.FromArgb(232, 232, 232);
            list.HeaderBorder = Color.FromArgb(232, 232, 232);
            list.View = View.Details;
            TabPage page = new TabPage(text);
            page.Controls.Add(list);
            tabControlEx1.TabPages.Add(page);
            return list;
        }

        /// <summary>
        /// Buttons are anchored top-right so they stay against the right edge when the page widens;
        /// at lefts 540 and 660 with width 110 they are 10 pixels apart.
        /// </summary>
        private BgButton CreateButton(string text, int left, EventHandler click)
        {
            BgButton button = new BgButton();
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.BackgroundImage = PrireTor.Properties.Resources.BgButton;
            button.ButtonText = text;
            button.Location = new Point(left, 16);
            button.Size = new Size(110, 32);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// The tabs, the label and then the panel are added in that order, so the panel docks to
        /// the top first, the red summary label takes the left side below it, and the tabs fill the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this._lbProject = new Label();
            this._bnCombine = CreateButton("组卷提升", 540, new EventHandler(this._bnCombine_Click));
            this._bnContinue = CreateButton("继续检测", 660, new EventHandler(this._bnContinue_Click));
            this.label2 = new Label();
            this.tabControlEx1 = new TabControlEx();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._lbProject);
            this.panel1.Controls.Add(this._bnCombine);
            this.panel1.Controls.Add(this._bnContinue);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(780, 64);
            // 
            // _lbProject
            // 
            this._lbProject.AutoSize = true;
            this._lbProject.ForeColor = Color.FromArgb(86, 175, 186);
            this._lbProject.Location = new Point(0, 22);
            this._lbProject.Name = "_lbProject";
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Left;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
            this.label2.ForeColor = Color.Red;
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(3);
            this.label2.Size = new Size(163, 192);
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = Color.FromArgb(0, 79, 125);
            this.tabControlEx1.BorderColor = Color.FromArgb(58, 158, 218);
            this.tabControlEx1.Dock = DockStyle.Fill;
            this.tabControlEx1.Name = "tabControlEx1";
            // 
            // ProjectPage
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEx1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 10.5F);
            this.Name = "ProjectPage";
            this.Padding = new Padding(20, 0, 20, 17);
            this.Size = new Size(820, 445);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
