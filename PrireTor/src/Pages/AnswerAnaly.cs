/*
 * Shows the analysis of a finished test once View is set. Load groups the answers through
 * AnalyView into knowledge points, topics, difficulty levels and question types. It fills one list
 * per group with answer and error counts and sums up how many groups have errors. Selecting a row
 * fills the lower list with that group's wrong questions, and double-clicking one opens it in a
 * ShowQuestionForm. The continue and combine buttons read the _analyView that Load creates, so a
 * non-null View must be set before either is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PrireTor.Commons;
using PrireTor.Windows.Forms;
using PrireTor.Views;
using PrireTor.Controls;
using PrireTor.Forms;

namespace PrireTor.Pages
{
    /// <summary>
    /// 答题分析
    /// </summary>
    public class AnswerAnaly : UserControl
    {
        private Panel panel1;
        private Label _lbPaperName;
        private PictureBox pictureBox1;
        private Label label1;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Lower list of the selected group's wrong questions; its two columns are added in the
        /// constructor rather than in InitializeComponent.
        /// </summary>
        private ControlList controlList1;
        /// <summary>
        /// Starts hidden in InitializeComponent, and Load hides it again for project papers.
        /// </summary>
        private PictureBox _bnCombine;
        /// <summary>
        /// Load replaces the designer text with counts of groups that have at least one wrong
        /// question.
        /// </summary>
        private Label label2;
        private TabControlEx tabControlEx1;
        private TabPage tabPage1;
        private ListViewEx _lvKnowledges;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private TabPage tabPage2;
        private ListViewEx _lvZts;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private TabPage tabPage3;
        private ListViewEx _lvNdxs;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private TabPage tabPage4;
        private ListViewEx _lvQuestionTypes;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;

        private System.ComponentModel.IContainer components = null;

        public AnswerAnaly()
        {
            InitializeComponent();
            // Double-clicking a wrong question opens its explanation.
            controlList1.ListView.MouseDoubleClick += new MouseEventHandler(ListView_MouseDoubleClick);

            controlList1.ListView.Columns.Add("试题", 380);
            controlList1.ListView.Columns.Add("来源", 420);

            // Pages removed here stay removed for the life of the control, and Load builds the
            // summary from the same Context checks. With KmId 2 or 9 only the question-type tab is
            // left; otherwise the difficulty tab goes when ShowNdxs is false.
            if(Context.KmId == 2 || Context.KmId == 9)
            {
                tabControlEx1.TabPages.Remove(tabPage1);
                tabControlEx1.TabPages.Remove(tabPage2);
                tabControlEx1.TabPages.Remove(tabPage3);
            }
            else if (!Context.ShowNdxs)
            {
                tabControlEx1.TabPages.Remove(tabPage3);
            }

            // Any KmId of 8 or more also drops the topic tab; for KmId 9 it is already gone, and
            // removing an absent page leaves the collection unchanged.
            if (Context.KmId >= 8)
                tabControlEx1.TabPages.Remove(tabPage2);
        }
        private void ListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (controlList1.ListView.SelectedItems.Count == 0) return;

            // Tag holds the Question stored by ListView_ItemSelectionChanged; any other tag gives
            // null.
            Question question = controlList1.ListView.SelectedItems[0].Tag as Question;
            ShowQuestionForm form = new ShowQuestionForm();
            form.Show();
            form.Question = question;
        }

        private AnswerQuestionView _view;
        /// <summary>
        /// Assigning View is what fills the page: Load runs on every assignment, and a null value
        /// leaves the page unchanged.
        /// </summary>
        public AnswerQuestionView View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
                this.Load();
            }
        }
        /// <summary>
        /// Built by Load and read by the selection, continue and combine handlers; it stays null
        /// until a non-null View is set.
        /// </summary>
        private AnalyView _analyView;

        private void Load()
        {
            if (_view == null) return;
            if (_view.Paper is ProjectPaper) _bnCombine.Visible = false;
            _lbPaperName.Text = _view.Paper.DisplayName;
            _lvKnowledges.Items.Clear();
            _lvZts.Items.Clear();
            _lvNdxs.Items.Clear();
            _lvQuestionTypes.Items.Clear();
            _analyView = new AnalyView(_view.Answers);
            // The flag is set after saving so that a later visit, which builds a fresh AnalyView,
            // saves the error questions only once per paper.
            if (!_view.Paper.ErrorQuestionSaved)
            {
                _analyView.SaveErrorQuestions();
            }
            _view.Paper.ErrorQuestionSaved = true;
            // These sets count the distinct ids, or names for difficulty, that have at least one
            // wrong answer, and feed the summary in label2.
            HashSet<int> setKh = new HashSet<int>();
            HashSet<int> setZt = new HashSet<int>();
            HashSet<string> setNdx = new HashSet<string>();
            HashSet<int> setQt = new HashSet<int>();
            // Knowledge points and topics are listed with the most wrong questions first; for
            // example, errors of 0, 3 and 1 list as 3, 1, 0. Difficulty levels and question types
            // keep AnalyView's order.
            foreach (AnalyItem<KnowledgePoint> item in _analyView.Knowledges.OrderByDescending(n=>n.ErrorQuestions.Count))
            {
                // A group with no Item is neither listed nor counted in the summary.
                if (item.Item == null) continue;
                ListViewItem lvItem = new ListViewItem(item.Item.DisplayName ?? "");
                lvItem.SubItems.Add(item.AllQuestions.Count + "");
                lvItem.SubItems.Add(item.ErrorQuestions.Count + "");
                if (item.ErrorQuestions.Count > 0) lvItem.BackColor = Color.LightCyan;
                // The Tag keeps the whole group so the selection handler can reach its
                // ErrorQuestions.
                lvItem.Tag = item;
                _lvKnowledges.Items.Add(lvItem);
                if (item.ErrorQuestions.Count > 0)
                    setKh.Add(item.Item.KnowledgeId);
            }
            foreach (AnalyItem<Zt> item in _analyView.Zts.OrderByDescending(n => n.ErrorQuestions.Count))
            {
                if (item.Item == null) continue;
                ListViewItem lvItem = new ListViewItem(item.Item.DisplayName ?? "");
                lvItem.SubItems.Add(item.AllQuestions.Count + "");
                lvItem.SubItems.Add(item.ErrorQuestions.Count + "");
                if (item.ErrorQuestions.Count > 0) lvItem.BackColor = Color.LightCyan;
                lvItem.Tag = item;
                _lvZts.Items.Add(lvItem);
                if (item.ErrorQuestions.Count > 0)
                    setZt.Add(item.Item.ZtId);
            }
            foreach (AnalyItem<string> item in _analyView.Ndxs)
            {
                if (item.Item == null) continue;
                ListViewItem lvItem = new ListViewItem(item.Item ?? "");
                lvItem.SubItems.Add(item.AllQuestions.Count + "");
                lvItem.SubItems.Add(item.ErrorQuestions.Count + "");
                if (item.ErrorQuestions.Count > 0) lvItem.BackColor = Color.LightCyan;
                lvItem.Tag = item;
                _lvNdxs.Items.Add(lvItem);
                if (item.ErrorQuestions.Count > 0)
                    setNdx.Add(item.Item);
            }
            foreach (AnalyItem<QuestionType> item in _analyView.QuestionTypes)
            {
                if (item.Item == null) continue;
                ListViewItem lvItem = new ListViewItem(item.Item.DisplayName ?? "");
                lvItem.SubItems.Add(item.AllQuestions.Count + "");
                lvItem.SubItems.Add(item.ErrorQuestions.Count + "");
                if (item.ErrorQuestions.Count > 0) lvItem.BackColor = Color.LightCyan;
                lvItem.Tag = item;
                _lvQuestionTypes.Items.Add(lvItem);
                if (item.ErrorQuestions.Count > 0)
                    setQt.Add(item.Item.TypeId);
            }
            // Same branches as the constructor, so the summary names only groups whose tabs are
            // shown. For example, with KmId 5, ShowNdxs false and 4, 2 and 3 faulty points, topics
            // and types, the text reads 4, 2 and 3 on three lines.
            if (Context.KmId == 2 || Context.KmId == 9)
            {
                label2.Text = "短板题型：" + setQt.Count + "种\n";
            }
            else if (!Context.ShowNdxs)
            {
                label2.Text = "短板知识点：" + setKh.Count + "个\n"
                    + (Context.KmId >= 8 ? "" : ("短板专题：" + setZt.Count + "个\n"))
                    + "短板题型：" + setQt.Count + "种\n";
            }
            else
            {
                label2.Text = "短板知识点：" + setKh.Count + "个\n"
                    + (Context.KmId >= 8 ? "" : ("短板专题：" + setZt.Count + "个\n"))
                    + "短板难度系数：" + setNdx.Count + "种\n" + "短板题型：" + setQt.Count + "种\n";
            }

            // All four lists share one handler, which finds the list from the sender; it is
            // removed first so that another View leaves it subscribed once.
            _lvKnowledges.ItemSelectionChanged -= new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            _lvNdxs.ItemSelectionChanged -= new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            _lvQuestionTypes.ItemSelectionChanged -= new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            _lvZts.ItemSelectionChanged -= new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            _lvKnowledges.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            _lvNdxs.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            _lvQuestionTypes.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            _lvZts.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
        }

        /// <summary>
        /// A worker thread polls every 100 ms through Invoke until the control has a parent. It
        /// then sets the question column to the form width less 490 on the UI thread; a 1200-pixel
        /// form gives 710.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Control form = null;
                while (form==null)
                {
                    // Parent is read inside Invoke so the read happens on the UI thread.
                    this.Invoke(new System.Threading.ThreadStart(() => { form = this.Parent; }));
                    System.Threading.Thread.Sleep(100);
                }
                this.Invoke(new System.Threading.ThreadStart(() =>
                {
                    Form frm = this.FindForm();
                    this.controlList1.ListView.Columns[0].Width = frm.Width - 490;
            }));
            });
            thread.Start();
        }

        void ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Cleared first, so a deselection, which also raises this event, leaves the list
            // empty.
            controlList1.ListView.Items.Clear();
            ListView listView = (ListView)sender;
            if (listView.SelectedItems.Count == 0) return;
            // Read as the non-generic AnalyItem so one handler serves all four typed lists.
            AnalyItem item = (AnalyItem)listView.SelectedItems[0].Tag;
            foreach (Question question in item.ErrorQuestions)
            {
                Paper paper = question.Paper;
                // For a question with no paper, or one from a combined paper, the source column
                // shows the paper looked up by its PaperId.
                if (paper == null || paper is CombineQuestionPaper)
                {
                    paper = Paper.GetPaper(question.PaperId);
                }
                ListViewItem lvItem = new ListViewItem(question.Description ?? "");
                lvItem.SubItems.Add(paper.DisplayName.Trim());
                lvItem.Tag = question;
                controlList1.ListView.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Picks the completion page by paper kind. Project papers go to AnswerCompleted3 after
        /// their analysis is saved, combined papers to AnswerCompleted2, and all others to
        /// AnswerCompleted1. The last two receive this view and its analysis.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (_view.Paper is ProjectPaper)
            {
                ProjectPaper projectPaper= (ProjectPaper)_view.Paper;
                // Saved stops the project result from being stored again when this page is reached
                // a second time.
                if (!projectPaper.Saved)
                {
                    new ProjectView().SavePage(_analyView, projectPaper);
                    projectPaper.Saved = true;
                }
                MainForm.ShowPage(new AnswerCompleted3() { Project = projectPaper.Project });
            }
            else if(_view.Paper is CombineQuestionPaper)
            {
                MainForm.ShowPage(new AnswerCompleted2() { View = _view,AnalyView=_analyView });
            }
            else
            {
                MainForm.ShowPage(new AnswerCompleted1() { View = _view,AnalyView=_analyView});
            }
            
        }

        /// <summary>
        /// Gathers the ids of knowledge points and topics with at least one wrong question into
        /// CombineSettings, in AnalyView's order, and opens CreatePaper with them. Difficulty
        /// levels and question types are not passed on.
        /// </summary>
        private void _bnCombine_Click(object sender, EventArgs e)
        {
            CombineSettings settings = new CombineSettings();

            foreach (AnalyItem<KnowledgePoint> item in _analyView.Knowledges)
            {
                if (item.ErrorQuestions.Count > 0)
                {
                    settings.Knowledges.Add(item.Item.KnowledgeId);
                }
            }
            foreach (AnalyItem<Zt> item in _analyView.Zts)
            {
                if (item.ErrorQuestions.Count > 0)
                {
                    settings.Zts.Add(item.Item.ZtId);
                }
            }

            CreatePaper page = new CreatePaper(settings);
            MainForm.ShowPage(page);
        }

        /// <summary>
        /// Releases the designer components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top panel with the paper name and the two image buttons. Below it sits a
        /// horizontal split: the summary label beside the four group tabs on top, the
        /// wrong-question list underneath.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnswerAnaly));
            this.panel1 = new Panel();
            this._bnCombine = new PictureBox();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this._lbPaperName = new Label();
            this.splitContainer1 = new SplitContainer();
            this.tabControlEx1 = new TabControlEx();
            this.tabPage1 = new TabPage();
            this._lvKnowledges = new ListViewEx();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.tabPage2 = new TabPage();
            this._lvZts = new ListViewEx();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.tabPage3 = new TabPage();
            this._lvNdxs = new ListViewEx();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.tabPage4 = new TabPage();
            this._lvQuestionTypes = new ListViewEx();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.label2 = new Label();
            this.controlList1 = new ControlList();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnCombine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._bnCombine);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this._lbPaperName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(20, 0);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 22, 0, 0);
            this.panel1.Size = new Size(623, 90);
            this.panel1.TabIndex = 0;
            // 
            // _bnCombine
            // 
            this._bnCombine.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._bnCombine.Image = (Image)resources.GetObject("_bnCombine.Image");
            this._bnCombine.Location = new Point(261, 50);
            this._bnCombine.Name = "_bnCombine";
            this._bnCombine.Size = new Size(179, 34);
            this._bnCombine.SizeMode = PictureBoxSizeMode.AutoSize;
            this._bnCombine.TabIndex = 4;
            this._bnCombine.TabStop = false;
            this._bnCombine.Visible = false;
            this._bnCombine.Click += new EventHandler(this._bnCombine_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 56);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "本次检测结果";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(450, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(169, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // _lbPaperName
            // 
            this._lbPaperName.AutoSize = true;
            this._lbPaperName.Dock = DockStyle.Left;
            this._lbPaperName.ForeColor = Color.FromArgb(86, 175, 186);
            this._lbPaperName.Location = new Point(0, 22);
            this._lbPaperName.Name = "_lbPaperName";
            this._lbPaperName.Size = new Size(75, 20);
            this._lbPaperName.TabIndex = 1;
            this._lbPaperName.Text = "[试卷名称]";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(20, 90);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tabControlEx1);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.controlList1);
            this.splitContainer1.Size = new Size(623, 382);
            this.splitContainer1.SplitterDistance = 192;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = Color.FromArgb(0, 79, 125);
            this.tabControlEx1.BackColor = Color.Empty;
            this.tabControlEx1.BorderColor = Color.FromArgb(58, 158, 218);
            this.tabControlEx1.Controls.Add(this.tabPage1);
            this.tabControlEx1.Controls.Add(this.tabPage2);
            this.tabControlEx1.Controls.Add(this.tabPage3);
            this.tabControlEx1.Controls.Add(this.tabPage4);
            this.tabControlEx1.Dock = DockStyle.Fill;
            this.tabControlEx1.Location = new Point(163, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new Size(460, 192);
            this.tabControlEx1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._lvKnowledges);
            this.tabPage1.Location = new Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(452, 162);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " 知识点 ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // _lvKnowledges
            // 
            this._lvKnowledges.BorderStyle = BorderStyle.None;
            this._lvKnowledges.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this._lvKnowledges.Dock = DockStyle.Fill;
            this._lvKnowledges.DoubleClickActivation = false;
            this._lvKnowledges.FullRowSelect = true;
            this._lvKnowledges.HeaderBackground = Color.FromArgb(232, 232, 232);
            this._lvKnowledges.HeaderBorder = Color.FromArgb(232, 232, 232);
            this._lvKnowledges.Location = new Point(0, 0);
            this._lvKnowledges.Margin = new Padding(0);
            this._lvKnowledges.Name = "_lvKnowledges";
            this._lvKnowledges.OwnerDraw = true;
            this._lvKnowledges.Size = new Size(452, 162);
            this._lvKnowledges.TabIndex = 2;
            this._lvKnowledges.UseCompatibleStateImageBehavior = false;
            this._lvKnowledges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "知识点";
            this.columnHeader1.Width = 298;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "答题数量";
            this.columnHeader2.TextAlign = HorizontalAlignment.Center;
            this.columnHeader2.Width = 93;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "错题数量";
            this.columnHeader3.TextAlign = HorizontalAlignment.Center;
            this.columnHeader3.Width = 93;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this._lvZts);
            this.tabPage2.Location = new Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(452, 162);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = " 专题 ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // _lvZts
            // 
            this._lvZts.BorderStyle = BorderStyle.None;
            this._lvZts.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this._lvZts.Dock = DockStyle.Fill;
            this._lvZts.DoubleClickActivation = false;
            this._lvZts.FullRowSelect = true;
            this._lvZts.HeaderBackground = Color.FromArgb(232, 232, 232);
            this._lvZts.HeaderBorder = Color.FromArgb(232, 232, 232);
            this._lvZts.Location = new Point(0, 0);
            this._lvZts.Margin = new Padding(0);
            this._lvZts.Name = "_lvZts";
            this._lvZts.OwnerDraw = true;
            this._lvZts.Size = new Size(452, 162);
            this._lvZts.TabIndex = 3;
            this._lvZts.UseCompatibleStateImageBehavior = false;
            this._lvZts.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "专题";
            this.columnHeader4.Width = 298;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "答题数量";
            this.columnHeader5.TextAlign = HorizontalAlignment.Center;
            this.columnHeader5.Width = 93;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "错题数量";
            this.columnHeader6.TextAlign = HorizontalAlignment.Center;
            this.columnHeader6.Width = 93;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this._lvNdxs);
            this.tabPage3.Location = new Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(452, 162);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = " 难度系数 ";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // _lvNdxs
            // 
            this._lvNdxs.BorderStyle = BorderStyle.None;
            this._lvNdxs.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this._lvNdxs.Dock = DockStyle.Fill;
            this._lvNdxs.DoubleClickActivation = false;
            this._lvNdxs.FullRowSelect = true;
            this._lvNdxs.HeaderBackground = Color.FromArgb(232, 232, 232);
            this._lvNdxs.HeaderBorder = Color.FromArgb(232, 232, 232);
            this._lvNdxs.Location = new Point(0, 0);
            this._lvNdxs.Margin = new Padding(0);
            this._lvNdxs.Name = "_lvNdxs";
            this._lvNdxs.OwnerDraw = true;
            this._lvNdxs.Size = new Size(452, 162);
            this._lvNdxs.TabIndex = 4;
            this._lvNdxs.UseCompatibleStateImageBehavior = false;
            this._lvNdxs.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "难度系数";
            this.columnHeader7.Width = 298;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "答题数量";
            this.columnHeader8.TextAlign = HorizontalAlignment.Center;
            this.columnHeader8.Width = 93;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "错题数量";
            this.columnHeader9.TextAlign = HorizontalAlignment.Center;
            this.columnHeader9.Width = 93;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this._lvQuestionTypes);
            this.tabPage4.Location = new Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(452, 162);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = " 题型 ";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // _lvQuestionTypes
            // 
            this._lvQuestionTypes.BorderStyle = BorderStyle.None;
            this._lvQuestionTypes.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this._lvQuestionTypes.Dock = DockStyle.Fill;
            this._lvQuestionTypes.DoubleClickActivation = false;
            this._lvQuestionTypes.FullRowSelect = true;
            this._lvQuestionTypes.HeaderBackground = Color.FromArgb(232, 232, 232);
            this._lvQuestionTypes.HeaderBorder = Color.FromArgb(232, 232, 232);
            this._lvQuestionTypes.Location = new Point(0, 0);
            this._lvQuestionTypes.Margin = new Padding(0);
            this._lvQuestionTypes.Name = "_lvQuestionTypes";
            this._lvQuestionTypes.OwnerDraw = true;
            this._lvQuestionTypes.Size = new Size(452, 162);
            this._lvQuestionTypes.TabIndex = 4;
            this._lvQuestionTypes.UseCompatibleStateImageBehavior = false;
            this._lvQuestionTypes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "题型";
            this.columnHeader10.Width = 298;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "答题数量";
            this.columnHeader11.Width = 93;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "错题数量";
            this.columnHeader12.Width = 93;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Left;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(3);
            this.label2.Size = new Size(163, 192);
            this.label2.TabIndex = 1;
            this.label2.Text = "短板知识点：8";
            // 
            // controlList1
            // 
            this.controlList1.Dock = DockStyle.Fill;
            this.controlList1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.controlList1.Header = "点击上面的项，查看该项的错误试题信息（双击试题查看试题详解）";
            this.controlList1.Location = new Point(0, 0);
            this.controlList1.Margin = new Padding(4, 5, 4, 5);
            this.controlList1.Name = "controlList1";
            this.controlList1.Size = new Size(623, 186);
            this.controlList1.TabIndex = 0;
            // 
            // AnswerAnaly
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 10.5F);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "AnswerAnaly";
            this.Padding = new Padding(20, 0, 20, 0);
            this.Size = new Size(663, 472);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnCombine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlEx1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
