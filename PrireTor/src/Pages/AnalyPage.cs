/*
 * Loads every paper through a PaperView, builds year and area checkbox filters from them, and
 * lists the matching papers, each with a tick box, in the left list. The start button runs a
 * worker thread that pulls ticked papers one at a time through GetNextPaperId. GetNextPaperId
 * reads the list on the UI thread. For each paper an OLE DB grouped count runs, and the totals
 * build up per knowledge point. The results go back to the UI thread, sorted by question count,
 * and column 4 of each row is drawn as a bar. Ticked knowledge points are passed in a
 * CombineSettings to a CreatePaper page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Persistents;
using PrireTor.Views;

namespace PrireTor.Pages
{

    /// <summary>
    /// 试卷统计分析
    /// </summary>
    public class AnalyPage : UserControl
    {
        /// <summary>
        /// Accumulator for one knowledge point across all analysed papers: Count sums its question
        /// counts, and the set records which distinct papers contributed.
        /// </summary>
        private class KnowledgeAnaly
        {
	        public KnowledgePoint Knowledge { get; set; }

	        public int Count { get; set; }

            /// <summary>
            /// Created lazily, so PaperCount is 0 until the first AddPaper; the set ignores a
            /// repeated paper id, so each paper counts once.
            /// </summary>
            private HashSet<int> _papers;

            public int PaperCount
            {
                get { return _papers == null ? 0 : _papers.Count; }
            }

            public void AddPaper(int paperId)
            {
                if (_papers == null)
                {
                    _papers = new HashSet<int>();
                }

                _papers.Add(paperId);
            }

            /// <summary>
            /// Share of all counted questions in percent, rounded to two decimals; set on the UI
            /// thread after counting finishes and read by the bar painter.
            /// </summary>
            public double Percent { get; set; }
        }

	    private readonly PaperView<Paper> _view;

        private Panel panel1;
        private SplitContainer splitContainer1;
        private ControlList controlList1;
        private Label _lbPaperName;
        private Label label2;
        private Panel panel2;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox _bnStart;
        private ControlList controlList2;
        private BgButton bgButton1;
        private BgButton bgButton3;
        private BgButton bgButton2;
        private BgButton bgButton4;
        private BgButton bgButton5;
        private IContainer components = null;

        public AnalyPage()
        {
            _view = new PaperView<Paper>();

            InitializeComponent();
            controlList1.Columns.Add("年份", 60, HorizontalAlignment.Center);
            controlList1.Columns.Add("区域", 140, HorizontalAlignment.Center);
            controlList1.Columns.Add("试卷", 350, HorizontalAlignment.Center);
            controlList1.ListView.BorderStyle = BorderStyle.Fixed3D;
            controlList1.ListView.CheckBoxes = true;
            controlList2.Columns.Add("知识点", 280, HorizontalAlignment.Center);
            controlList2.Columns.Add("试题数", 80, HorizontalAlignment.Center);
            controlList2.Columns.Add("涉及试卷数", 100, HorizontalAlignment.Center);
            controlList2.Columns.Add("占有率%", 80, HorizontalAlignment.Center);
            controlList2.Columns.Add("占有比例图", 100, HorizontalAlignment.Center);
            controlList2.ListView.BorderStyle = BorderStyle.Fixed3D;
            controlList2.ListView.CheckBoxes = true;
            // The bar column is owner-drawn by this handler; every other column falls back to
            // default drawing.
            controlList2.ListView.DrawSubItem2 += ListView_DrawSubItem2;
        }

        /// <summary>
        /// Column 4 relies on the row Tag being a KnowledgeAnaly, which only holds for rows added
        /// by the start button's result step.
        /// </summary>
        void ListView_DrawSubItem2(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                KnowledgeAnaly item = (KnowledgeAnaly)e.Item.Tag;
                e.DrawBackground();
                
                // Bar width is cell width times Percent/100, doubled so that a 50% share fills the
                // cell. For example, a 100 px cell at Percent 30 gives 30, then 60 px.
                float w = e.Bounds.Width * ((float) item.Percent / 100);
                w *= 2;

                // The bar is inset 3 px from the left and 5 px from the top and bottom of the
                // cell.
                float t = e.Bounds.Top + 5;
                float l = e.Bounds.Left + 3;
                float h = e.Bounds.Height - 10;
                e.Graphics.FillRectangle(Brushes.DarkCyan, l, t, w, h);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _view.GetPapers("");
            CheckBox ck;

            // One checkbox per year from _view.Years; every year and area box shares ck_Click, so
            // any tick re-filters the paper list.
            foreach (int year in _view.Years)
            {
                ck = new CheckBox { Text = year + "", Dock = DockStyle.Left };
                ck.Click += ck_Click;
                panel2.Controls.Add(ck);
            }

            // The set removes duplicate areas so that each area gets one sorted checkbox.
            HashSet<string> areas = new HashSet<string>();

            foreach (Paper paper in _view.Papers)
            {
                areas.Add(paper.Area);
            }

            foreach (string area in areas.OrderBy(n => n))
            {
                ck = new CheckBox { Text = area };
                ck.Click += ck_Click;
                flowLayoutPanel1.Controls.Add(ck);
            }

            BindListView(_view.Papers);
        }

        /// <summary>
        /// Rebuilds the paper list from the current ticks: values within one group are OR'ed and
        /// the two groups are AND'ed. For example, years {2012} with no area ticked gives all 2012
        /// papers in every area; no ticks at all shows every paper.
        /// </summary>
        void ck_Click(object sender, EventArgs e)
        {
            CheckBox ck;

            HashSet<int> years = new HashSet<int>();
            foreach (Control ctrl in panel2.Controls)
            {
                // The casts hold because OnLoad adds only checkboxes to panel2 and
                // flowLayoutPanel1.
                ck = (CheckBox)ctrl;
                if (ck.Checked)
                {
                    // The year is parsed back from the checkbox text that OnLoad wrote from the
                    // int.
                    years.Add(Convert.ToInt32(ck.Text));
                }
            }

            HashSet<string> areas = new HashSet<string>();
            foreach (Control ctrl in flowLayoutPanel1.Controls)
            {
                ck = (CheckBox)ctrl;
                if (ck.Checked)
                {
                    areas.Add(ck.Text);
                }
            }

            if (years.Count == 0 && areas.Count == 0)
            {
                BindListView(_view.Papers);
            }
            else if(years.Count > 0 && areas.Count > 0)
            {
                IEnumerable<Paper> papers = _view.Papers.Where(a => areas.Contains(a.Area) && years.Contains(a.Year));
                BindListView(papers);
            }
            else if(years.Count > 0)
            {
                IEnumerable<Paper> papers = _view.Papers.Where(a =>  years.Contains(a.Year));
                BindListView(papers);
            }
            else
            {
                IEnumerable<Paper> papers = _view.Papers.Where(a => areas.Contains(a.Area));
                BindListView(papers);
            }
        }

        /// <summary>
        /// The results list is cleared too, because counts from the previous paper set no longer
        /// match the rows shown.
        /// </summary>
        private void BindListView(IEnumerable<Paper> papers)
        {
            controlList2.ListView.Items.Clear();
            controlList1.ListView.Items.Clear();

            // Newest year first; each row's Tag keeps the Paper so GetNextPaperId can read its
            // PaperId.
            foreach (Paper paper in papers.OrderByDescending(n => n.Year))
            {
                ListViewItem li = new ListViewItem(paper.Year + "");
                li.SubItems.Add(paper.Area ?? "");
                li.SubItems.Add(paper.DisplayName ?? "");
                li.Tag = paper;

                controlList1.ListView.Items.Add(li);
            }
        }

        /// <summary>
        /// Cursor into controlList1 rows shared with the worker thread; it is reset to 0 before the
        /// thread starts and advanced only inside the UI-thread Invoke.
        /// </summary>
        private int _itemIndex;
        /// <summary>
        /// The last analysis started; a start while it still runs is ignored.
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// Called from the worker thread. Invoke runs the scan synchronously on the UI thread, so
        /// paper is assigned before the return. Tick states are read live, so rows not yet reached
        /// reflect ticks changed during the run. A return of 0 signals that no ticked rows remain,
        /// or that the page is disposed.
        /// </summary>
        private int GetNextPaperId()
        {
            Paper paper = null;
            // A page disposed by 上一步 ends the scan.
            if (IsDisposed)
                return 0;

            this.Invoke(new ThreadStart(() =>
            {
                while (_itemIndex < controlList1.ListView.Items.Count)
                {
                    if (controlList1.ListView.Items[_itemIndex].Checked)
                    {
                        paper = (Paper) controlList1.ListView.Items[_itemIndex].Tag;
                        ++_itemIndex;
                        break;
                    }
                    else
                    {
                        ++_itemIndex;
                    }
                }
            }));

            return paper == null ? 0 : paper.PaperId;
        }

        /// <summary>
        /// Only an empty list is rejected; if rows exist but none are ticked, the loop ends at once
        /// and no results are shown.
        /// </summary>
        private void _bnStart_Click(object sender, EventArgs e)
        {
            if (_thread != null && _thread.IsAlive)
                return;
            if(controlList1.ListView.Items.Count == 0)
            {
                MessageBox.Show("没有可分析的试卷，请重新设置筛选条件!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Old results are cleared and the cursor reset before the thread starts, so the scan
            // begins at the first row.
            controlList2.ListView.Items.Clear();
            _itemIndex = 0;

            ThreadStart start = () =>
            {
                double total = 0;
                Dictionary<int, KnowledgeAnaly> analies = new Dictionary<int, KnowledgeAnaly>();

                using (OleDbConnection conn = AccessHelper.GetConnection())
                {
                    conn.Open();

                    // For one paper, counts question–knowledge links per knowledge point; the
                    // single positional parameter is rebound for each paper.
                    using (OleDbCommand cmd = new OleDbCommand("SELECT count(*) as cnt, a.knowledgeid FROM QuestionKnowledges AS a INNER JOIN Questions AS b ON a.QuestionId = b.QuestionId where b.PaperId = ? group by a.knowledgeid", conn))
                    {
                        cmd.Parameters.Add("?", OleDbType.Integer);

                        while (true)
                        {
                            int paperId = GetNextPaperId();
                            if (paperId == 0)
                            {
                                break;
                            }

                            cmd.Parameters[0].Value = paperId;
                            using (IDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Column order follows the SELECT: 0 is the count, 1 is
                                    // knowledgeid.
                                    int knowledgeId = reader.GetInt32(1);
                                    int count = reader.GetInt32(0);

                                    // total includes rows whose knowledge point lookup returns
                                    // null, so the shown percentages can sum to less than 100.
                                    total += count;

                                    KnowledgeAnaly analy = null;

                                    // A point found earlier is reused; when GetKnowledgeById
                                    // returns null nothing is cached, so that id is looked up
                                    // again on each later row.
                                    if (!analies.TryGetValue(knowledgeId, out analy))
                                    {
                                        KnowledgePoint p = KnowledgePoint.GetKnowledgeById(knowledgeId);
                                        if (p != null)
                                        {
                                            analy = new KnowledgeAnaly { Knowledge = p };
                                            analies.Add(knowledgeId, analy);
                                        }
                                    }

                                    if (analy != null)
                                    {
                                        analy.Count += count;
                                        analy.AddPaper(paperId);
                                    }
                                }
                            }
                        }

                    }

                }

                if (analies.Count > 0 && !IsDisposed)
                {
                    // Invoke blocks the worker until the rows are on screen, and the ListView is
                    // touched only on the UI thread.
                    Invoke(new ThreadStart(() =>
                    {
                        foreach (KnowledgeAnaly a in analies.Values.OrderByDescending(n => n.Count))
                        {
                            // Two-decimal rounding via scaling: Count 37 of total 120 gives
                            // 3700/120 = 30.83…, rounded to 3083, then divided to 30.83.
                            a.Percent = Math.Round((a.Count*10000d)/total)/100;
                            ListViewItem li = new ListViewItem(a.Knowledge.DisplayName ?? "");
                            li.SubItems.Add(a.Count + "");
                            li.SubItems.Add(a.PaperCount + "");
                            li.SubItems.Add(a.Percent + "%");
                            li.SubItems.Add("");
                            li.Tag = a;

                            controlList2.ListView.Items.Add(li);
                        }
                    }));
                }
            };

            _thread = new Thread(start);
            _thread.Start();
        }

        /// <summary>
        /// Ticks the first 80% of rows by row count, not by share; rows are sorted by Count, so
        /// these are the most frequent points. For example, 7 rows gives 5.6, rounded to 6.
        /// </summary>
        private void bgButton1_Click(object sender, EventArgs e)
        {
            double count = Math.Round(controlList2.ListView.Items.Count*0.8f);

            for (int i = 0; i < count; i++)
            {
                controlList2.ListView.Items[i].Checked = true;
            }
        }

        private void bgButton2_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in controlList2.ListView.Items)
            {
                li.Checked = false;
            }
        }

        /// <summary>
        /// Collects the KnowledgeId of each ticked point into the settings and opens CreatePaper
        /// with them through MainForm.ShowPage.
        /// </summary>
        private void bgButton3_Click(object sender, EventArgs e)
        {
            if (controlList2.ListView.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择要组卷的知识点", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            CombineSettings settings = new CombineSettings();

            foreach (ListViewItem li in controlList2.ListView.CheckedItems)
            {
                settings.Knowledges.Add(((KnowledgeAnaly)li.Tag).Knowledge.KnowledgeId);
            }

            CreatePaper page = new CreatePaper(settings);
            MainForm.ShowPage(page);
        }

        /// <summary>
        /// Ticks every listed paper so that the next start analyses all of them.
        /// </summary>
        private void bgButton4_Click(object sender, EventArgs e)
        {
           foreach (ListViewItem li in controlList1.ListView.Items)
            {
                li.Checked = true;
            }
        }

        /// <summary>
        /// Inverts each paper's tick.
        /// </summary>
        private void bgButton5_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in controlList1.ListView.Items)
            {
                li.Checked = !li.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the buttons: bgButton1 (ticks the top 80%, and starts
        /// hidden), bgButton2 clears ticks, bgButton3 composes a paper, bgButton4 selects all
        /// papers, bgButton5 inverts the selection, and _bnStart starts the analysis.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AnalyPage));
            this.panel1 = new Panel();
            this.bgButton5 = new BgButton();
            this.bgButton4 = new BgButton();
            this.bgButton3 = new BgButton();
            this.bgButton2 = new BgButton();
            this.bgButton1 = new BgButton();
            this._bnStart = new PictureBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this._lbPaperName = new Label();
            this.splitContainer1 = new SplitContainer();
            this.controlList1 = new ControlList();
            this.controlList2 = new ControlList();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this._bnStart)).BeginInit();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bgButton5);
            this.panel1.Controls.Add(this.bgButton4);
            this.panel1.Controls.Add(this.bgButton3);
            this.panel1.Controls.Add(this.bgButton2);
            this.panel1.Controls.Add(this.bgButton1);
            this.panel1.Controls.Add(this._bnStart);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._lbPaperName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(20, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(947, 202);
            this.panel1.TabIndex = 0;
            // 
            // bgButton5
            // 
            this.bgButton5.BackgroundImage = ((Image)(resources.GetObject("bgButton5.BackgroundImage")));
            this.bgButton5.ButtonText = "反选";
            this.bgButton5.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bgButton5.Location = new Point(173, 154);
            this.bgButton5.Margin = new Padding(4, 5, 4, 5);
            this.bgButton5.Name = "bgButton5";
            this.bgButton5.Padding = new Padding(0, 0, 0, 3);
            this.bgButton5.Size = new Size(70, 32);
            this.bgButton5.TabIndex = 13;
            this.bgButton5.Click += new EventHandler(this.bgButton5_Click);
            // 
            // bgButton4
            // 
            this.bgButton4.BackgroundImage = ((Image)(resources.GetObject("bgButton4.BackgroundImage")));
            this.bgButton4.ButtonText = "全选";
            this.bgButton4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bgButton4.Location = new Point(95, 154);
            this.bgButton4.Margin = new Padding(4, 5, 4, 5);
            this.bgButton4.Name = "bgButton4";
            this.bgButton4.Padding = new Padding(0, 0, 0, 3);
            this.bgButton4.Size = new Size(70, 32);
            this.bgButton4.TabIndex = 12;
            this.bgButton4.Click += new EventHandler(this.bgButton4_Click);
            // 
            // bgButton3
            // 
            this.bgButton3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bgButton3.BackgroundImage = ((Image)(resources.GetObject("bgButton3.BackgroundImage")));
            this.bgButton3.ButtonText = "选择知识点组卷";
            this.bgButton3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bgButton3.Location = new Point(771, 156);
            this.bgButton3.Margin = new Padding(4, 5, 4, 5);
            this.bgButton3.Name = "bgButton3";
            this.bgButton3.Padding = new Padding(0, 0, 0, 3);
            this.bgButton3.Size = new Size(172, 32);
            this.bgButton3.TabIndex = 10;
            this.bgButton3.Click += new EventHandler(this.bgButton3_Click);
            // 
            // bgButton2
            // 
            this.bgButton2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bgButton2.BackgroundImage = ((Image)(resources.GetObject("bgButton2.BackgroundImage")));
            this.bgButton2.ButtonText = "取消选择";
            this.bgButton2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bgButton2.Location = new Point(680, 156);
            this.bgButton2.Margin = new Padding(4, 5, 4, 5);
            this.bgButton2.Name = "bgButton2";
            this.bgButton2.Padding = new Padding(0, 0, 0, 3);
            this.bgButton2.Size = new Size(83, 32);
            this.bgButton2.TabIndex = 9;
            this.bgButton2.Click += new EventHandler(this.bgButton2_Click);
            // 
            // bgButton1
            // 
            this.bgButton1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bgButton1.BackgroundImage = ((Image)(resources.GetObject("bgButton1.BackgroundImage")));
            this.bgButton1.ButtonText = "选择前80%的知识点";
            this.bgButton1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bgButton1.Location = new Point(509, 156);
            this.bgButton1.Margin = new Padding(4, 5, 4, 5);
            this.bgButton1.Name = "bgButton1";
            this.bgButton1.Padding = new Padding(0, 0, 0, 3);
            this.bgButton1.Size = new Size(163, 32);
            this.bgButton1.TabIndex = 8;
            this.bgButton1.Visible = false;
            this.bgButton1.Click += new EventHandler(this.bgButton1_Click);
            // 
            // _bnStart
            // 
            this._bnStart.Image = ((Image)(resources.GetObject("_bnStart.Image")));
            this._bnStart.Location = new Point(250, 154);
            this._bnStart.Name = "_bnStart";
            this._bnStart.Size = new Size(105, 34);
            this._bnStart.SizeMode = PictureBoxSizeMode.AutoSize;
            this._bnStart.TabIndex = 7;
            this._bnStart.TabStop = false;
            this._bnStart.Click += new EventHandler(this._bnStart_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new Point(95, 65);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(849, 84);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 69);
            this.label2.Name = "label2";
            this.label2.Size = new Size(79, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "试卷区域：";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel2.Location = new Point(95, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(849, 30);
            this.panel2.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "试卷年份：";
            // 
            // _lbPaperName
            // 
            this._lbPaperName.AutoSize = true;
            this._lbPaperName.ForeColor = Color.FromArgb(86, 175, 186);
            this._lbPaperName.Location = new Point(20, 4);
            this._lbPaperName.Name = "_lbPaperName";
            this._lbPaperName.Size = new Size(65, 20);
            this._lbPaperName.TabIndex = 2;
            this._lbPaperName.Text = "试卷筛选";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(20, 202);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.controlList1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.controlList2);
            this.splitContainer1.Size = new Size(947, 306);
            this.splitContainer1.SplitterDistance = 510;
            this.splitContainer1.TabIndex = 1;
            // 
            // controlList1
            // 
            this.controlList1.Dock = DockStyle.Fill;
            this.controlList1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.controlList1.Header = "统计分析-试题列表";
            this.controlList1.Location = new Point(0, 0);
            this.controlList1.Margin = new Padding(4, 5, 4, 5);
            this.controlList1.Name = "controlList1";
            this.controlList1.Size = new Size(510, 306);
            this.controlList1.TabIndex = 0;
            // 
            // controlList2
            // 
            this.controlList2.Dock = DockStyle.Fill;
            this.controlList2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.controlList2.Header = "统计分析-知识点分布";
            this.controlList2.Location = new Point(0, 0);
            this.controlList2.Margin = new Padding(4, 5, 4, 5);
            this.controlList2.Name = "controlList2";
            this.controlList2.Size = new Size(433, 306);
            this.controlList2.TabIndex = 0;
            // 
            // AnalyPage
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "AnalyPage";
            this.Padding = new Padding(20, 0, 20, 10);
            this.Size = new Size(987, 518);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this._bnStart)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
