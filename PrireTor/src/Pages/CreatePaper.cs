/*
 * Builds the practice-paper assembly screen and turns the user's choices into a
 * CombineQuestionPaper that is generated on a worker thread and then opened in an AnswerQuestion
 * page. Knowledge points form a check tree whose leaf selections are counted into the first tab's
 * caption. Topics are a flat check list that writes to that same caption, and the caption's prefix
 * later decides which of the two selection modes is sent. Source papers are filtered by checked
 * year boxes and an optional W/L stream choice. Question types carry per-difficulty counts that
 * are kept in a CombineQuestionType stored in each row's Tag. OnLoad must build every list before
 * saved settings are re-applied to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PrireTor.Controls;
using PrireTor.Commons;
using System.Threading;
using PrireTor.Views;
using PrireTor.Windows.Forms;

namespace PrireTor.Pages
{
    public partial class CreatePaper : UserControl
    {
        /// <summary>
        /// Assigned on the worker thread started by _bnStartCombine_Click, once per assembly run.
        /// </summary>
        private CombineView _combineView;
        /// <summary>
        /// Settings given to the constructor; OnLoad re-applies their knowledge points, topics and
        /// question types. It stays null when the parameterless constructor is used, so nothing is
        /// restored.
        /// </summary>
        private CombineSettings _settings;
        public CombineSettings Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Maps a leaf knowledge point's DisplayName to its tree node so that text typed in
        /// _selector can be found. Only leaves are added.
        /// </summary>
        private Dictionary<string, TreeNode> _knowledgeDict = new Dictionary<string, TreeNode>();
        /// <summary>
        /// Every paper returned by _view at load time; SelectPapers always filters from this full
        /// list, not from what is currently shown.
        /// </summary>
        private List<Paper> _papers;
        /// <summary>
        /// Source of the paper list and the distinct years; its Papers count is compared with the
        /// chosen sources when a paper is assembled.
        /// </summary>
        private PaperView<Paper> _view;

        /// <summary>
        /// While false, ItemChecked events on _lvPapers skip the count refresh, so bulk rebinds or
        /// bulk checks recount once instead of once per item.
        /// </summary>
        private bool _calcPapers;
        /// <summary>
        /// Accumulator for the recursive CalcCheckedKnowledges overload; the parameterless overload
        /// resets it to zero before each walk.
        /// </summary>
        private int _checkedKnowledgedCount;

        /// <summary>
        /// Stores the settings before Init so that OnLoad, which runs later, can restore them.
        /// </summary>
        public CreatePaper(CombineSettings settings)
        {
            _settings = settings;
            Init();
        }


        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            // Designer controls must exist before columns and event handlers are attached to them.
            InitializeComponent();

            _qtView.Columns.Add("题型", 180, HorizontalAlignment.Center);
            // This condition must match the one in BuildQuestionTypes: the single-count layout has
            // columns 0–1, the difficulty layout has columns 0–4, and the handlers index sub-items
            // 1–4 on that basis.
            if (!Context.ShowNdxs || Context.KmId == 2 ||Context.KmId==9)
            {
                _qtView.Columns.Add(new EXEditableColumnHeader("数量", 90));
            }
            else
            {
                _qtView.Columns.Add(new EXEditableColumnHeader("难度★数量", 90));
                _qtView.Columns.Add(new EXEditableColumnHeader("难度★★数量", 120));
                _qtView.Columns.Add(new EXEditableColumnHeader("难度★★★数量", 125));
                _qtView.Columns.Add("总题型数量", 90);
            }

            // Cascades mouse checks through the knowledge tree and refreshes the leaf count in the
            // tab caption.
            _tvKnowledges.AfterCheck += _tvKnowledges_AfterCheck;

            // The stream filter panel stays hidden unless enabled; the handler is then attached to
            // every radio button in it.
            if (Context.ShowWl)
            {
                pnWL.Visible = true;
                foreach (RadioButton control in pnWL.Controls)
                {
                    control.CheckedChanged += wlRb_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// 选择试卷
        /// </summary>
        void SelectPapers()
        {
            // Years come from the captions of the year checkboxes that BuildPapers added to
            // panel4, so every control in panel4 must be a CheckBox whose Text parses as an
            // integer.
            HashSet<int> years = new HashSet<int>();
            foreach (CheckBox chk in panel4.Controls)
            {
                if (chk.Checked)
                {
                    years.Add(Convert.ToInt32(chk.Text));
                }
            }

            // With no year checked, years do not filter at all; only the stream choice applies.
            if (years.Count == 0)
            {
                if (rbAll.Checked)
                {
                    BindPapers(_papers);
                }
                else if (rbW.Checked)
                {
                    // Papers with a null or empty Wl match either stream. For example, with rbW on
                    // and 2018 checked, the list shows 2018 papers whose Wl is "W", null or "".
                    BindPapers(_papers.Where(a => a.Wl == "W" || a.Wl == null || a.Wl == ""));
                }
                else
                {
                    BindPapers(_papers.Where(a => a.Wl == "L" || a.Wl == null || a.Wl == ""));
                }
            }
            else
            {
                if (rbAll.Checked)
                {
                    BindPapers(_papers.Where(a => years.Contains(a.Year)));
                }
                else if (rbW.Checked)
                {
                    BindPapers(_papers.Where(a => years.Contains(a.Year) && (a.Wl == "W" || a.Wl == null || a.Wl == "")));
                }
                else
                {
                    BindPapers(_papers.Where(a => years.Contains(a.Year) && (a.Wl == "L" || a.Wl == null || a.Wl == "")));
                }
            }
        }

        /// <summary>
        /// Switching radio buttons raises CheckedChanged on both the old and the new button, so
        /// SelectPapers runs twice per switch; the second run sees the final state.
        /// </summary>
        void wlRb_CheckedChanged(object sender, EventArgs e)
        {
            SelectPapers();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CreatePaper()
        {
            // Leaves _settings null, so OnLoad builds the lists with their defaults only.
            Init();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Default paper name built from the current local time in a fixed Chinese date
            // pattern.
            _tbName.Text = DateTime.Now.ToString("yyyy年MM月dd日HH点mm分组卷");

            // The trees and lists must be filled before the settings below are applied, because
            // restoration walks their nodes and items.
            BuildKnowledgeTree();
            BuildPapers();
            BuildZts();
            BuildNdxs();
            BuildQuestionTypes();

            // Autocomplete is set up only when KnowledgePoint.Points is loaded; the Enter handler
            // is attached in the same case.
            AutoCompleteStringCollection source = CreateSources();
            if (null != source)
            {
                _selector.AutoCompleteCustomSource = source;
                _selector.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _selector.AutoCompleteSource = AutoCompleteSource.CustomSource;
                _selector.KeyUp += _selector_KeyUp;
            }

            // For these subjects the knowledge/topic tab and the mode choice are removed, so only
            // paper sources and question types are used.
            if (Context.KmId == 2||Context.KmId==9)
            {
                tabControlEx1.TabPages.Remove(tabPage1);
                panel6.Visible = false;
            }
            else
            {
                // Both branches select knowledge-point mode; when topics are not shown, the mode
                // radio buttons and label in panel6 are also hidden.
                if (Context.ShowZt)
                {
                    radioButton1.Checked = true;
                }
                else
                {
                    radioButton1.Checked = true;
                    foreach (Control ct in panel6.Controls)
                    {
                        ct.Visible = false;
                    }
                }
            }

            // Restores a previous assembly: checked knowledge leaves and topics are shown in red,
            // and question-type rows are checked only if their TypeId was saved.
            if (_settings != null)
            {
                if (Context.KmId!=2 &&Context.KmId!=9 )
                {
                    if (_settings.Knowledges.Count > 0)
                    {
                        var data = new HashSet<int>(_settings.Knowledges);
                        // Setting Checked from code raises AfterCheck with a non-mouse action, so
                        // no parent/child cascade runs; the caption count is refreshed explicitly
                        // afterwards.
                        CheckKnowledges(data, _tvKnowledges.Nodes);
                        CalcCheckedKnowledges();
                        radioButton1.Checked = true;
                    }

                    if (_settings.Zts.Count > 0)
                    {
                        var data = new HashSet<int>(_settings.Zts);
                        foreach (TreeNode node in _tvZts.Nodes)
                        {
                            var zt = (Zt)node.Tag;
                            if (data.Contains(zt.ZtId))
                            {
                                node.Checked = true;
                                node.ForeColor = Color.Red;
                            }
                        }
                        // Counts topics without rewriting the caption, so after restoration the
                        // caption keeps the knowledge-point text.
                        CalcZts(false);
                    }
                }


                // Rows not in the saved list end up unchecked, overriding the default of every row
                // checked.
                if (_settings.QuestionTypes.Count > 0)
                {
                    var typeIds = new HashSet<int>(_settings.QuestionTypes);
                    foreach (ListViewItem item in _qtView.Items)
                    {
                        var typeId = ((CombineQuestionType)item.Tag).TypeId;
                        item.Checked = typeIds.Contains(typeId);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the whole tree depth-first and checks a node whose KnowledgePoint id matches,
        /// expanding its ancestors. The break leaves only the loop at the current level, and only
        /// when the node was newly checked.
        /// </summary>
        void SelectNode(TreeNodeCollection nodes, int id)
        {
            foreach (TreeNode node in nodes)
            {
                KnowledgePoint point = (KnowledgePoint)node.Tag;
                if (point.KnowledgeId == id)
                {
                    if (!node.Checked)
                    {
                        node.Checked = true;
                        TreeNode parent = node.Parent;
                        while (parent != null)
                        {
                            parent.Expand();
                            parent = parent.Parent;
                        }
                        break;
                    }
                }

                SelectNode(node.Nodes, id);
            }
        }

        /// <summary>
        /// Only an exact DisplayName match of a leaf is found. The node is checked from code, so
        /// the tree cascade and the caption count do not run here.
        /// </summary>
        void _selector_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string text = _selector.Text;
                TreeNode node = null;
                if (_knowledgeDict.TryGetValue(text, out node))
                {
                    node.Checked = true;
                    _tvKnowledges.SelectedNode = node;
                    TreeNode parent = node.Parent;
                    while (parent != null)
                    {
                        parent.Expand();
                        parent = parent.Parent;
                    }
                }
            }
        }

        /// <summary>
        /// Offers only leaf points (those with no SubPoints) as suggestions, matching the keys of
        /// _knowledgeDict. Returns null when the point list is not loaded.
        /// </summary>
        AutoCompleteStringCollection CreateSources()
        {
            if (KnowledgePoint.Points != null)
            {
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                foreach (KnowledgePoint point in KnowledgePoint.Points)
                {
                    if (point.SubPoints.Count == 0)
                        source.Add(point.DisplayName);
                }

                return source;
            }

            return null;
        }

        /// <summary>
        /// Recurses into every node, including children of matches, so nested ids are found at any
        /// depth; each match expands its whole ancestor chain.
        /// </summary>
        void CheckKnowledges(HashSet<int> knowledges, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                KnowledgePoint point = (KnowledgePoint)node.Tag;
                if (knowledges.Contains(point.KnowledgeId))
                {
                    node.Checked = true;
                    node.ForeColor = Color.Red;
                    TreeNode parent = node.Parent;
                    while (parent != null)
                    {
                        parent.Expand();
                        parent = parent.Parent;
                    }
                }

                CheckKnowledges(knowledges, node.Nodes);
            }
        }

        /// <summary>
        /// Adds one row per question type, each tagged with a CombineQuestionType that the text
        /// handlers keep in step with the cells and that _bnStartCombine_Click later reads. Rows
        /// start checked.
        /// </summary>
        void BuildQuestionTypes()
        {
            _qtView.BeginUpdate();
            foreach (QuestionType type in QuestionType.Types)
            {
                CombineQuestionType ct = new CombineQuestionType();
                ct.TypeId = type.TypeId;

                // A default that does not parse falls back to 1 for the first difficulty and 0 for
                // the other two.
                var count = 1;
                if (!Int32.TryParse(type.DefaultCount1, out count))
                {
                    count = 1;
                }
                ct.QuestionsCount1 = count;

                if (!Int32.TryParse(type.DefaultCount2, out count))
                {
                    count = 0;
                }
                ct.QuestionsCount2 = count;

                if (!Int32.TryParse(type.DefaultCount3, out count))
                {
                    count = 0;
                }
                ct.QuestionsCount3 = count;

                var item = new EXListViewItem(type.DisplayName);
                // Single-count layout: the counts become 1/0/0 for a listening type and
                // DefaultCount1/0/0 for the others, whose box shows DefaultCount1 until the user
                // edits it.
                if (!Context.ShowNdxs || Context.KmId == 2 || Context.KmId==9)
                {
                    ct.QuestionsCount1 = item.Text.Contains("听力") ? 1 : ct.QuestionsCount1;
                    ct.QuestionsCount2 = 0;
                    ct.QuestionsCount3 = 0;

                    var subItemControl = new EXControlListViewSubItem { Text = type.DefaultCount1 };
                    var txt = new TextBox { Text = type.DefaultCount1 };
                    item.SubItems.Add(subItemControl);

                    // Listening types get no editable box; their cell shows the default text and
                    // their count stays 1.
                    if (!item.Text.Contains("听力"))
                    {
                        _qtView.AddControlToSubItem(txt, subItemControl);
                    }

                    // The Tag records which row and which sub-item the box mirrors, so one shared
                    // handler can serve every box.
                    var countControl = new QuestionCountControl();
                    countControl.TextBox = txt;
                    countControl.Item = item;
                    countControl.SubItem = 1;
                    txt.Tag = countControl;

                    txt.TextChanged += txyw_TextChanged;
                }
                else
                {
                    // Difficulty layout: three editable boxes in sub-items 1–3, plus a total in
                    // sub-item 4.
                    var subItemControl1 = new EXControlListViewSubItem { Text = type.DefaultCount1 };

                    var subItemControl2 = new EXControlListViewSubItem { Text = type.DefaultCount2 };
                    var subItemControl3 = new EXControlListViewSubItem { Text = type.DefaultCount3 };

                    var txt1 = new TextBox { Text = type.DefaultCount1 };
                    var txt2 = new TextBox { Text = type.DefaultCount2 };
                    var txt3 = new TextBox { Text = type.DefaultCount3 };

                    if (!item.Text.Contains("听力"))
                    {
                        item.SubItems.Add(subItemControl1);
                        item.SubItems.Add(subItemControl2);
                        item.SubItems.Add(subItemControl3);

                        _qtView.AddControlToSubItem(txt1, subItemControl1);
                        _qtView.AddControlToSubItem(txt2, subItemControl2);
                        _qtView.AddControlToSubItem(txt3, subItemControl3);

                        var countControl1 = new QuestionCountControl();
                        countControl1.TextBox = txt1;
                        countControl1.Item = item;
                        countControl1.SubItem = 1;
                        txt1.Tag = countControl1;

                        var countControl2 = new QuestionCountControl();
                        countControl2.TextBox = txt2;
                        countControl2.Item = item;
                        countControl2.SubItem = 2;
                        txt2.Tag = countControl2;

                        var countControl3 = new QuestionCountControl();
                        countControl3.TextBox = txt3;
                        countControl3.Item = item;
                        countControl3.SubItem = 3;
                        txt3.Tag = countControl3;

                        txt3.TextChanged += tx3_TextChanged;
                        txt2.TextChanged += tx3_TextChanged;
                        txt1.TextChanged += tx3_TextChanged;
                        // The total of the counts parsed above; for example, defaults 2, 1, 0
                        // give an initial total of "3".
                        item.SubItems.Add((ct.QuestionsCount1 + ct.QuestionsCount2 + ct.QuestionsCount3).ToString());
                    }
                    else
                    {
                        // Listening rows get blank difficulty cells and a fixed total of 1, with
                        // counts 1/0/0.
                        ct.QuestionsCount1 = 1;
                        ct.QuestionsCount2 = 0;
                        ct.QuestionsCount3 = 0;

                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("1");
                    }
                }

                item.Tag = ct;
                item.Checked = true;
                _qtView.Items.Add(item);
            }

            _qtView.EndUpdate();
        }


        /// <summary>
        /// Handler for the single-count layout. Empty or non-numeric text is replaced with "1",
        /// which raises this event again with valid text before this call continues.
        /// </summary>
        private void txyw_TextChanged(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            if (txt.Text == "")
            {
                txt.Text = "1";
            }

            int number = 0;
            if (!Int32.TryParse(txt.Text, out number))
            {
                txt.Text = "1";
            }

            var countControl = (QuestionCountControl)txt.Tag;
            // Copies the box text into its list cell, then reads the count back from cell 1 into
            // the row's data.
            countControl.Item.SubItems[countControl.SubItem].Text = txt.Text;
            var item = countControl.Item;
            var data = (CombineQuestionType)item.Tag;

            data.QuestionsCount1 = Convert.ToInt32(item.SubItems[1].Text);
        }

        /// <summary>
        /// Handler for the difficulty layout, shared by all three boxes of a row. It uses the same
        /// "1" replacement for empty or invalid input.
        /// </summary>
        private void tx3_TextChanged(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            if (txt.Text == "")
            {
                txt.Text = "1";
            }

            int number = 0;
            if (!Int32.TryParse(txt.Text, out number))
            {
                txt.Text = "1";
            }

            var countControl = (QuestionCountControl)txt.Tag;
            countControl.Item.SubItems[countControl.SubItem].Text = txt.Text;
            var item = countControl.Item;
            var data = (CombineQuestionType)item.Tag;

            data.QuestionsCount1 = Convert.ToInt32(item.SubItems[1].Text);
            data.QuestionsCount2 = Convert.ToInt32(item.SubItems[2].Text);
            data.QuestionsCount3 = Convert.ToInt32(item.SubItems[3].Text);

            // Total column is the sum of the three cells; for example, 2, 3 and 1 give "6".
            item.SubItems[4].Text = (int.Parse(item.SubItems[1].Text) + int.Parse(item.SubItems[2].Text) + int.Parse(item.SubItems[3].Text)).ToString();
        }

        /// <summary>
        /// Recomputes the total from the stored counts rather than from the cell text, and assumes
        /// the five-column layout.
        /// </summary>
        void ListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            var ct = (CombineQuestionType)e.Item.Tag;

            e.Item.SubItems[4].Text = (ct.QuestionsCount1 + ct.QuestionsCount2 + ct.QuestionsCount3).ToString();
        }

        void ListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
        }

        /// <summary>
        /// 题目难度星级
        /// </summary>
        void BuildNdxs()
        {
            var data = Ndxs.Items;
            foreach (var text in data)
            {
                var node = new TreeNode(text ?? "");
                node.Tag = text;
            }
        }

        void _tvNdxs_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
        }

        #region 试卷
        /// <summary>
        /// 生成试卷列表
        /// </summary>
        void BuildPapers()
        {
            // Loads every paper and the distinct years, then adds one year checkbox per year;
            // clicking a checkbox re-filters the list.
            _view = new PaperView<Paper>();
            _papers = _view.GetPapers("");
            _lvPapers.ItemChecked += _lvPapers_ItemChecked;

            // Each checkbox docks left, so later years appear to the left of earlier ones in
            // panel4.
            foreach (var year in _view.Years)
            {
                var chk = new CheckBox
                {
                    Text = year.ToString(),
                    AutoSize = true,
                    Dock = DockStyle.Left
                };
                this.panel4.Controls.Add(chk);
                chk.Click += checkBox_Click;
            }

            BindPapers(_papers);
        }

        void CalcPapers()
        {
            // Shows the checked-paper count in the sources tab caption, or the plain caption when
            // none are checked.
            int count = _lvPapers.CheckedItems.Count;
            if (count == 0)
            {
                tabPage4.Text = " 试卷来源 ";
            }
            else
            {
                tabPage4.Text = " 试卷来源(" + count + ") ";
            }
        }

        void _lvPapers_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Ignores the per-item events raised during bulk changes; the bulk code calls
            // CalcPapers once itself.
            if (!_calcPapers)
                return;
            CalcPapers();
        }

        void checkBox_Click(object sender, EventArgs e)
        {
            SelectPapers();
        }

        void BindPapers(IEnumerable<Paper> papers)
        {
            // Rebuilding the items drops any previous checks. Items are added in one AddRange, and
            // the count refresh runs once at the end.
            _calcPapers = false;
            _lvPapers.Items.Clear();
            List<ListViewItem> items = new List<ListViewItem>(200);
            foreach (Paper item in papers)
            {
                var li = new ListViewItem(item.Year.ToString());
                li.SubItems.Add(item.DisplayName);
                li.Tag = item;
                items.Add(li);
            }
            _lvPapers.Items.AddRange(items.ToArray());
            _calcPapers = true;
            CalcPapers();
        }
        #endregion

        #region 试卷
        /// <summary>
        /// When the argument is true every item is checked; when it is false every item's check is
        /// inverted.
        /// </summary>
        void CheckPapers(bool selectAll)
        {
            foreach (ListViewItem item in _lvPapers.Items)
            {
                if (selectAll)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = !item.Checked;
                }
            }
        }

        void _bnPaperUn_Click(object sender, EventArgs e)
        {
            // Suppresses per-item recounts during the invert and then recounts once;
            // _bnPaperAll_Click does the same for select-all.
            _calcPapers = false;
            CheckPapers(false);
            _calcPapers = true;
            CalcPapers();
        }

        void _bnPaperAll_Click(object sender, EventArgs e)
        {
            _calcPapers = false;
            CheckPapers(true);
            _calcPapers = true;
            CalcPapers();
        }
        #endregion

        #region 知识点
        /// <summary>
        /// Points with children are drawn gray with image 1 and expanded recursively; leaves keep
        /// image 0 and are registered for lookup.
        /// </summary>
        void BuildKnowledgeTree(TreeNodeCollection nodes, List<KnowledgePoint> points)
        {
            foreach (KnowledgePoint point in points)
            {
                TreeNode item = new TreeNode(point.DisplayName, 0, 0);
                nodes.Add(item);
                item.Tag = point;
                if (point.SubPoints.Count > 0)
                {
                    item.ImageIndex = item.SelectedImageIndex = 1;
                    item.ForeColor = Color.Gray;
                    BuildKnowledgeTree(item.Nodes, point.SubPoints);
                }
                else
                {
                    // A later leaf with the same DisplayName replaces the earlier one, so lookup
                    // finds only the last.
                    _knowledgeDict[point.DisplayName] = item;
                }
            }
        }

        void BuildKnowledgeTree()
        {
            BuildKnowledgeTree(_tvKnowledges.Nodes, KnowledgePoint.TopKnowledgePoints);
            _tvKnowledges.ExpandAll();
        }

        void _bnKnowExp_Click(object sender, EventArgs e)
        {
            _tvKnowledges.ExpandAll();
        }

        void _bnKnowCol_Click(object sender, EventArgs e)
        {
            _tvKnowledges.CollapseAll();
        }

        /// <summary>
        /// A true argument inverts every node, parents included; false checks every node. Changes
        /// are made from code, so no AfterCheck cascade runs.
        /// </summary>
        void CheckOrUnCheck(TreeNodeCollection nodes, bool unCheck)
        {
            foreach (TreeNode node in nodes)
            {
                if (unCheck)
                {
                    node.Checked = !node.Checked;
                }
                else
                {
                    node.Checked = true;
                }

                CheckOrUnCheck(node.Nodes, unCheck);
            }
        }

        void _bnKnowAll_Click(object sender, EventArgs e)
        {
            CheckOrUnCheck(_tvKnowledges.Nodes, false);
            CalcCheckedKnowledges();
        }

        void _bnKnowUn_Click(object sender, EventArgs e)
        {
            CheckOrUnCheck(_tvKnowledges.Nodes, true);
            CalcCheckedKnowledges();
        }

        void CalcCheckedKnowledges()
        {
            // Only checked leaves are counted. For example, a parent with three children all
            // checked adds 3, not 4.
            _checkedKnowledgedCount = 0;
            CalcCheckedKnowledges(_tvKnowledges.Nodes);
            if (_checkedKnowledgedCount == 0)
            {
                tabPage1.Text = " 知识点 ";
            }
            else
            {
                tabPage1.Text = " 知识点(" + _checkedKnowledgedCount + ") ";
            }
        }

        void CalcCheckedKnowledges(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node.Nodes.Count == 0)
                {
                    _checkedKnowledgedCount++;
                }

                CalcCheckedKnowledges(node.Nodes);
            }

        }

        /// <summary>
        /// Copies the node's state to all descendants. Checked is set from code, so AfterCheck does
        /// not cascade again.
        /// </summary>
        void CheckSubs(TreeNode node)
        {
            foreach (TreeNode sub in node.Nodes)
            {
                sub.Checked = node.Checked;
                if (sub.Nodes.Count > 0)
                {
                    CheckSubs(sub);
                }
            }
        }

        /// <summary>
        /// If every sibling now has the node's state, the parent takes that state and the check
        /// repeats one level up; otherwise the parent and all its ancestors are unchecked. For
        /// example, checking the last unchecked of three siblings checks their parent.
        /// </summary>
        void CheckParent(TreeNode node)
        {
            bool isChecked = true;
            var parent = node.Parent;
            if (parent != null)
            {
                foreach (TreeNode sub in parent.Nodes)
                {
                    if (sub.Checked != node.Checked)
                    {
                        isChecked = false;
                        break;
                    }
                }

                if (isChecked)
                {
                    parent.Checked = node.Checked;
                    CheckParent(parent);
                }
                else
                {
                    parent.Checked = false;
                    parent = parent.Parent;
                    while (parent != null)
                    {
                        parent.Checked = false;
                        parent = parent.Parent;
                    }
                }
            }
        }

        void _tvKnowledges_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only mouse changes cascade. Changes made from code report a different action, which
            // keeps the cascade from re-entering itself.
            if (e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        node.Checked = e.Node.Checked;
                        CheckSubs(node);
                    }
                }
                else
                {
                    CheckParent(e.Node);
                }

                CalcCheckedKnowledges();
            }

        }
        #endregion

        #region 专题
        /// <summary>
        /// Topics form a flat list of root nodes, each tagged with its Zt.
        /// </summary>
        void BuildZts()
        {
            foreach (Zt zt in Zt.Zts)
            {
                var node = new TreeNode(zt.DisplayName);
                node.Tag = zt;
                _tvZts.Nodes.Add(node);
            }

            _tvZts.AfterCheck += _tvZts_AfterCheck;
        }

        /// <summary>
        /// Writes to tabPage1's caption, the same caption the knowledge count uses; its " 专题"
        /// prefix is what tells _bnStartCombine_Click to use topics.
        /// </summary>
        void CalcZts(bool changeText = true)
        {
            int count = 0;
            foreach (TreeNode node in _tvZts.Nodes)
            {
                if (node.Checked)
                {
                    count++;
                }
            }

            if (changeText)
            {
                if (count == 0)
                {
                    tabPage1.Text = " 专题 ";
                }
                else
                {
                    tabPage1.Text = " 专题(" + count + ") ";
                }
            }
        }

        void _tvZts_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                CalcZts(true);
            }
        }

        void _bnZtAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in _tvZts.Nodes)
            {
                node.Checked = true;
            }
            CalcZts(true);
        }

        /// <summary>
        /// Inverts each topic's check rather than clearing all.
        /// </summary>
        void _bnZtUn_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in _tvZts.Nodes)
            {
                node.Checked = !node.Checked;
            }
            CalcZts(true);
        }
        #endregion

      

        void _bnStartCombine_Click(object sender, EventArgs e)
        {
            MainForm.ShowLayer();

            try
            {
                var paper = new CombineQuestionPaper();
                paper.DisplayName = _tbName.Text;
                string types = "";
                // With no paper checked, every currently listed paper is used; the list already
                // reflects the year and stream filters.
                if (_lvPapers.CheckedItems.Count == 0)
                {
                    foreach (ListViewItem li in _lvPapers.Items)
                    {
                        Paper source = (Paper)li.Tag;
                        paper.Sources.Add(source.PaperId);
                    }
                }
                else
                {
                    foreach (ListViewItem li in _lvPapers.CheckedItems)
                    {
                        Paper source = (Paper)li.Tag;
                        paper.Sources.Add(source.PaperId);
                    }
                }

                // When the count equals all papers in _view, the sources list is emptied, so the
                // request carries no explicit sources.
                if (paper.Sources.Count == _view.Papers.Count)
                {
                    paper.Sources.Clear();
                }

                // The mode is read from the tab caption prefix, which radioButton1_CheckedChanged
                // keeps in step with the chosen mode. Selecting every knowledge leaf also yields
                // an empty list.
                if (tabPage1.Text.StartsWith(" 知识点"))
                {
                    GetCheckedKnowledges(_tvKnowledges.Nodes, paper.Knowledges);
                    if (paper.Knowledges.Count == KnowledgePoint.Count)
                    {
                        paper.Knowledges.Clear();
                    }
                }
                else
                {
                    paper.Knowledges.Clear();
                }

                if (tabPage1.Text.StartsWith(" 专题"))
                {
                    foreach (TreeNode node in _tvZts.Nodes)
                    {
                        if (node.Checked)
                        {
                            var zt = (Zt)node.Tag;
                            paper.Zts.Add(zt.ZtId);
                        }
                    }

                    // As with papers and knowledge points, selecting every topic sends an empty
                    // topic list.
                    if (paper.Zts.Count == _tvZts.Nodes.Count)
                    {
                        paper.Zts.Clear();
                    }
                }
                else
                {
                    paper.Zts.Clear();
                }

                // Builds a summary of checked types with their totals; for example, two types
                // totalling 6 and 3 give "A(6),B(3)", where A and B are their display names.
                foreach (ListViewItem li in _qtView.CheckedItems)
                {
                    var ct = (CombineQuestionType)li.Tag;

                    paper.Types.Add(ct);
                    types += types == "" ? "" : ",";
                    types += QuestionType.GetTypeById(ct.TypeId).DisplayName + "(" + (ct.QuestionsCount1 + ct.QuestionsCount2 + ct.QuestionsCount3) + ")";
                }
                paper.Info1 = types;
                paper.Info2 = "";
                // Generation runs off the UI thread so the form stays responsive. The try/catch
                // around this block covers only building the request and starting the thread; a
                // failure of Combine is shown from the thread on the UI thread.
                new Thread(delegate ()
                {
                    try
                    {
                        _combineView = new CombineView();
                        _combineView.Combine(paper, false);
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(new ThreadStart(delegate ()
                        {
                            MainForm.HideLayer();
                            MessageBox.Show(ex.ToString());
                        }));
                        return;
                    }

                    // The result page must be created on the UI thread, so it is marshalled back
                    // with Invoke after Combine returns.
                    this.Invoke(new ThreadStart(delegate ()
                    {
                        try
                        {
                            AnswerQuestion ctrl = new AnswerQuestion();
                            MainForm.ShowPage(ctrl);
                            ctrl.Paper = paper;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }));
                }).Start();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// Collects ids of checked leaves only, in depth-first order; checked parents add nothing
        /// themselves.
        /// </summary>
        void GetCheckedKnowledges(TreeNodeCollection nodes, List<int> list)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node.Nodes.Count == 0)
                {
                    KnowledgePoint point = (KnowledgePoint)node.Tag;
                    list.Add(point.KnowledgeId);
                }

                GetCheckedKnowledges(node.Nodes, list);
            }

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Opens the list of previous assemblies as a new page.
            CombineHistory ctrl = new CombineHistory();
            MainForm.ShowPage(ctrl);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when radioButton1 becomes checked and when checking radioButton2 unchecks
            // it. It swaps the visible panel and rewrites the caption for the active mode.
            if (radioButton1.Checked)
            {
                _pnZt.Visible = false;
                _pnKnowledge.Visible = true;
                CalcCheckedKnowledges();
            }
            else
            {
                _pnKnowledge.Visible = false;
                _pnZt.Visible = true;
                CalcZts(true);
            }
        }
    }
}
