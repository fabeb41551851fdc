/*
 * Shows the graded results of a finished test and keeps each answer's result in step with its
 * knowledge-point and Zt ticks. On Load, every answer in the view is graded by CheckResult, unless
 * it has no reference answer or its Param2 is "2" or "11". Each answer then becomes a row through
 * CreateItem, with the QuestionAnswerInfo kept in the row's Tag. Selecting a row fills the
 * knowledge and Zt lists with that answer's AttrItem objects and can render the question into the
 * embedded document through ShowQuestion. Toggling the result cell rewrites every IsError flag,
 * and ticking knowledge points rewrites the result, so both sides change the same shared objects.
 * Load must run before any selection, because it creates _document and attaches the selection
 * handler only after the rows exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Cloud.DocumentBrowser;
using PrireTor.Commons;
using PrireTor.Views;
using PrireTor.Controls;

namespace PrireTor.Pages
{
    /// <summary>
    /// Review page hosted by MainForm; implements IConfrimPaper so the host can ask whether it may
    /// close and can refresh or focus the document view.
    /// </summary>
    public class AnswerResult : System.Windows.Forms.UserControl, IConfrimPaper
    {
        /// <summary>
        /// Supplies the paper name and the answers; Load does nothing while this is null, and the
        /// analysis page receives the same instance.
        /// </summary>
        private AnswerQuestionView _view;
        public AnswerQuestionView View
        {
            get { return _view; }
            set { _view = value; }
        }


        /// <summary>
        /// Document inside axWebOffice1, replaced by NewDocument in Load and ShowControl; GetRange
        /// and CreateRange build ranges on it, and it is cleared before each question is shown.
        /// </summary>
        private IDocument _document;

        private System.Windows.Forms.Label _lbPaperName;
        private System.Windows.Forms.PictureBox _bnAnaly;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private ControlList _clKnowledges;
        private ControlList _clZts;
        private System.Windows.Forms.Panel panel4;
        private OfficeDocument axWebOffice1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button _bnLoadQuestion;
        private PrireTor.Windows.Forms.ListViewEx listViewEx1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label4;
        private PrireTor.Controls.EXListView _clResults;
		
		private System.ComponentModel.IContainer components = null;

		public AnswerResult()
		{
            InitializeComponent();
            
            // Column order matters: index 1 is the editable bool column, which
            // ListView_ItemChecked reads as SubItems[1], and CreateItem adds sub-items in this
            // same order.
            _clResults.Columns.Add("题号", 60, HorizontalAlignment.Center);
            EXBoolColumnHeader chtrue = new EXBoolColumnHeader("结果", 60);
            chtrue.Editable = true;
            chtrue.FalseImage = PrireTor.Properties.Resources._false;
            chtrue.TrueImage = PrireTor.Properties.Resources._true;
            _clResults.Columns.Add(chtrue);
            _clResults.Columns.Add("答题答案", 100, HorizontalAlignment.Center);
            _clResults.Columns.Add("参考答案", 100, HorizontalAlignment.Center);
            _clResults.Columns.Add("题型", 160, HorizontalAlignment.Center);                     

            // For KmId 2 or 9 the knowledge side panel is collapsed and the difficulty column is
            // never added; for other KmId values Context.ShowNdxs decides.
            if (Context.KmId == 2 || Context.KmId == 9)
            {
                this.splitContainer2.Panel2Collapsed = true;                     
            }
            else
            {
                if (Context.ShowNdxs)
                {
                    _clResults.Columns.Add("难度系数", 100, HorizontalAlignment.Center);
                }
            }


            _clZts.Columns.Add("专题", 280, HorizontalAlignment.Center);
            _clKnowledges.Columns.Add("知识点", 280, HorizontalAlignment.Center);

            // Only the Zt list gets its check handler here; the knowledge list's ItemChecked
            // handler is first attached when a row is selected.
            _clKnowledges.ListView.CheckBoxes = true;
            _clZts.ListView.CheckBoxes = true;
            this._clZts.ListView.ItemCheck += new ItemCheckEventHandler(ListView_ItemCheck);
            // With single selection, SelectedItems[0] is always the one current row that the check
            // handlers update.
            this._clResults.MultiSelect = false;
            // Only repaints the selection; a second handler, added at the end of Load, loads the
            // selected answer's details.
            this._clResults.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(_clResults_ItemSelectionChanged);
		}


        void ListView_SubItemClicked(object sender, PrireTor.Windows.Forms.SubItemEventArgs e)
        {
            e.Item.Selected = true;
        }

        /// <summary>
        /// Colours the selected row and copies the colour to every sub-item so all owner-drawn
        /// cells match; the colour is cleared on deselection.
        /// </summary>
        void _clResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            e.Item.BackColor = e.IsSelected?Color.YellowGreen:Color.Transparent;
            foreach (ListViewItem.ListViewSubItem s in e.Item.SubItems)
            {
                s.BackColor = e.Item.BackColor;
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so the new state is read from e.NewValue
        /// rather than li.Checked. The AttrItem in the Tag is updated first; after that, if a row
        /// is selected and at least one knowledge point is ticked, the row's result becomes false.
        /// </summary>
        void ListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListView lv = (ListView)sender;
            ListViewItem li = lv.Items[e.Index];
            AttrItem attr = (AttrItem)li.Tag;
            attr.IsError = e.NewValue == CheckState.Checked;
            if (this._clResults.SelectedItems.Count == 0)
                return;
            int count = _clKnowledges.ListView.CheckedItems.Count;
            if (count > 0)
            {
                ListViewItem lvi = this._clResults.SelectedItems[0];
                QuestionAnswerInfo info = lvi.Tag as QuestionAnswerInfo;
                if (!info.TheResult.HasValue || info.TheResult.Value)
                {
                    info.TheResult = false;
                }
                lvi.Checked = false;
            }
        }
       

        /// <summary>
        /// Refills both side lists from the selected answer, then clears the document and renders
        /// the question only when checkBox1 is ticked; otherwise the student uses _bnLoadQuestion.
        /// </summary>
        void ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this._clResults.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = this._clResults.SelectedItems[0];
            QuestionAnswerInfo info = lvi.Tag as QuestionAnswerInfo;
            // Ordinal is zero-based, so Ordinal 0 shows as "第1题".
            this.label2.Text = "第" + (info.Ordinal + 1).ToString() + "题";

            _clZts.ListView.Items.Clear();
            _clKnowledges.ListView.Items.Clear();

            // The handlers are detached while items are added, so setting li.Checked does not
            // write back into the AttrItems or change the row's result. Removing a new delegate
            // works because delegates with the same target and method compare equal.
            this._clZts.ListView.ItemCheck -= new ItemCheckEventHandler(ListView_ItemCheck);
            this._clKnowledges.ListView.ItemChecked -= new ItemCheckedEventHandler(ListView_ItemChecked);
            foreach (AttrItem attr in info.Zts)
            {
                Zt zt = Zt.GetZt(attr.AttrId);
                // Zts with AttrId 0, or with no Zt found, are left out of the list.
                if (attr.AttrId == 0 || zt == null)
                    continue;
                ListViewItem li = new ListViewItem(zt.DisplayName);
                // A null IsError counts as not ticked.
                li.Checked = attr.IsError != null?attr.IsError.Value:false;
                li.Tag = attr;
                _clZts.ListView.Items.Add(li);
            }
            foreach (AttrItem attr in info.Knowledges)
            {
                // Knowledge points with AttrId 0, or with no known point, are skipped the same
                // way.
                if (attr.AttrId == 0)
                    continue;
                KnowledgePoint kp = KnowledgePoint.GetKnowledgeById(attr.AttrId);
                if (kp == null)
                    continue;
                ListViewItem li = new ListViewItem(kp.DisplayName);
                if (attr.IsError != null && attr.IsError.Value)
                {
                    li.Checked = true;
                }
                li.Tag = attr;
                _clKnowledges.ListView.Items.Add(li);
            }
            this._clZts.ListView.ItemCheck += new ItemCheckEventHandler(ListView_ItemCheck);
            this._clKnowledges.ListView.ItemChecked += new ItemCheckedEventHandler(ListView_ItemChecked);

            // Cleared even when auto display is off, so the previous question's detail never stays
            // under a new selection.
            _document.Content.Text = "";
            if (!this.checkBox1.Checked)
            {
                return;
            }
            this.ShowQuestion(info.Question);
        }

        /// <summary>
        /// ItemChecked fires after the change, so li.Checked already holds the new state. The
        /// result of the selected row is then rebuilt from the tick count. With one or more
        /// knowledge points ticked, the answer becomes wrong and every Zt is marked as an error.
        /// With none ticked it becomes right and all Zts are cleared. For example, unticking the
        /// last ticked point marks the question correct.
        /// </summary>
        void ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem li = e.Item;
            AttrItem attr2 = (AttrItem)li.Tag;
            attr2.IsError = li.Checked;
            if (this._clResults.SelectedItems.Count == 0)
                return;
            int count = _clKnowledges.ListView.CheckedItems.Count;
            if (count > 0)
            {
                ListViewItem lvi = this._clResults.SelectedItems[0];
                QuestionAnswerInfo info = lvi.Tag as QuestionAnswerInfo;
                if (!info.TheResult.HasValue || info.TheResult.Value)
                {
                    info.TheResult = false;
                }
                // The bool cell is updated by hand to match, because setting TheResult alone does
                // not change what the row displays.
                EXBoolListViewSubItem item = (EXBoolListViewSubItem)lvi.SubItems[1];
                lvi.Checked = false;
                item.BoolValue = lvi.Checked;
                lvi.ListView.Invalidate(item.Bounds);
                foreach (AttrItem attr in info.Zts)
                {
                    attr.IsError = true;
                }
            }
            else
            {
                ListViewItem lvi = this._clResults.SelectedItems[0];
                QuestionAnswerInfo info = lvi.Tag as QuestionAnswerInfo;
                if (!info.TheResult.HasValue || !info.TheResult.Value)
                {
                    info.TheResult = true;
                }
                EXBoolListViewSubItem item = (EXBoolListViewSubItem)lvi.SubItems[1];
                lvi.Checked = true;
                item.BoolValue = lvi.Checked;
                lvi.ListView.Invalidate(item.Bounds);
                foreach (AttrItem attr in info.Zts)
                {
                    attr.IsError = false;
                }
            }

        }

        
        /// <summary>
        /// Returns an empty range at Content.End - 1, so assigning Text inserts just before the
        /// last position of the current content.
        /// </summary>
        private IRange GetRange()
        {
            object start = _document.Content.End - 1;
            return _document.Range(ref start, ref start);
        }

        /// <summary>
        /// Appends the file, then works only on the range the file added, between the old and new
        /// content end. It replaces {0}, {1}, … with consecutive numbers from start and stops at
        /// the first placeholder that is not found. For example, start 5 and count 4 turn {0}..{3}
        /// into 5..8. It always returns null.
        /// </summary>
        private IRange ShowYYDocument(string file, int start, int count)
        {
            file = Context.GetPath(file);
            object end = axWebOffice1.Document.Content.End;
            axWebOffice1.AppendFile(file);

            IDocument doc = axWebOffice1.Document;
            object end2 = doc.Content.End;
            IRange range = doc.Range(ref end, ref end2);

            for (int i = 0; i < count; i++)
            {
                if (!range.Replace("{" + i + "}", start.ToString()))
                {
                    break;
                }
                start++;
            }
            return null;
        }


        /// <summary>
        /// Appends the question's parts in a fixed order. The type description goes at the top,
        /// then attribute 7's file, the question file and the reference answer, and then attributes
        /// 10, 2 and 11, each with its heading. Callers clear the document first.
        /// </summary>
        void ShowQuestion(Question question)
        {
            IRange range = null;
            QuestionType qType = QuestionType.GetTypeById(question.TypeId);
            if (qType != null && qType.Description != null && qType.Description.Length > 0)
            {
                // CreateRange targets position 0, so the description is written at the start of
                // the document.
                range = CreateRange();
                range.SetFontName("宋体");
                range.SetFontSize(12);
                range.Text = "\t" + qType.Description + "\r\n";
            }
            

            QuestionAttr pda = question.GetAttr(7);
            if (pda != null)
            {
                range = GetRange();
                // For KmId 6 or 8, finds the run of rows sharing this question's
                // DocumentQuestionId. start is the row whose QuestionId equals that id, end is the
                // last row after it, and the scan stops once a different id follows. For example,
                // rows 4 to 7 give ShowYYDocument(file, 5, 4). With no later row, end stays 0 and
                // the file is added without numbering.
                if (Context.KmId == 6 || Context.KmId == 8)
                {
                    int start = -1;
                    int end = 0;
                    for (int i = 0; i < this._clResults.Items.Count; i++)
                    {
                        QuestionAnswerInfo info = _clResults.Items[i].Tag as QuestionAnswerInfo;
                        if (info.Question.DocumentQuestionId == question.DocumentQuestionId)
                        {
                            if (info.Question.DocumentQuestionId == info.Question.QuestionId)
                            {
                                start = i;
                            }
                            else if (start != -1)
                            {
                                end = i;
                            }
                        }
                        else
                        {
                            if (end > 0)
                            {
                                break;
                            }
                        }
                    }

                    if (end > 0)
                    {
                        ShowYYDocument(pda.File, start + 1, end + 1 - start);
                    }
                    else
                    {
                        Context.AddFile(axWebOffice1, pda.File);
                    }
                }
                else
                {
                    Context.AddFile(axWebOffice1, pda.File);
                }
            }

            Context.AddFile(axWebOffice1, question.File);


            //  加载答案   

            QuestionAttr answer = question.GetAnwser();

            // Only an answer attribute with AttrId above 0 is shown. How it is shown depends on
            // Param2: "2" and "11" show the answer file under a heading, "1" shows Param1 inline,
            // and "3" shows 对 or 错. Any other value depends on the question type.
            if (answer != null && answer.AttrId > 0)
            {
                // AppendLine comes before each section so its heading starts on a new line after
                // the previous file.
                Context.AppendLine(axWebOffice1);
                range = GetRange();
                
                if (answer.Param2 == "2" || answer.Param2 == "11")
                {
                    range.Text = "参考答案: \r\n";
                    if (answer.File != null && answer.File.Length > 0)
                    {
                        Context.AddFile(axWebOffice1, answer.File);
                    }
                }
                else if (answer.Param2 == "1")
                {
                    range.Text = "参考答案: " + (answer.Param1 ?? "").Trim() + "\n";
                }
                else if (answer.Param2 == "3")
                {
                    // Param1 values "1", "是" or "对" display as 对, and anything else as 错.
                    range.Text = "参考答案：" + (answer.Param1 == "1" || answer.Param1 == "是" || answer.Param1 == "对" ? "对" :"错") + "\r\n";

                }
                else
                {
                    range.Text = "参考答案:";
                    TypeOfQuestion questionType = (TypeOfQuestion)question.QuestionType.QuestionTypeInfo;
                    // Jdt and Tkt questions take their reference answer from the file; other types
                    // show the trimmed Param1 when it is not empty.
                    if (questionType == TypeOfQuestion.Jdt || questionType == TypeOfQuestion.Tkt)
                    {
                        if (answer.File != null && answer.File.Length > 0)
                        {
                            Context.AddFile(axWebOffice1, answer.File);
                        }
                    }
                    else
                    {
                        if (answer.Param1 != null && answer.Param1.Length > 0)
                        {
                            range.Text = "参考答案: " + answer.Param1.Trim() + "\n";
                        }
                    }
                }
            }
            // Attributes TingLi, Jie and 11 are each appended only when AttrId is above 0 and a
            // file name is set.
            answer = question.GetAttr(TypeOfAttr.TingLi);
            if (answer != null && answer.AttrId > 0 && answer.File != null && answer.File.Length > 0)
            {
                Context.AppendLine(axWebOffice1);
                range = GetRange();
                range.Text = "听力材料:\r\n";
                Context.AddFile(axWebOffice1, answer.File);
            }
            answer = question.GetAttr(TypeOfAttr.Jie);
            if (answer != null && answer.AttrId > 0 && answer.File != null && answer.File.Length > 0)
            {
                Context.AppendLine(axWebOffice1);
                range = GetRange();
                range.Text = "解析:\r\n";
                Context.AddFile(axWebOffice1, answer.File);
            }
            answer = question.GetAttr(11);
            if (answer != null && answer.AttrId > 0 && answer.File != null && answer.File.Length > 0)
            {
                Context.AppendLine(axWebOffice1);
                range = GetRange();
                range.Text = "范文:\r\n";
                Context.AddFile(axWebOffice1, answer.File);
            }
        }
        /// <summary>
        /// Empty range at position 0, used to insert at the very top of the document.
        /// </summary>
        private IRange CreateRange()
        {
            object index = 0;
            return _document.Range(ref index, ref index);
        }


        /// <summary>
        /// Grades automatically and returns false whenever it cannot decide. For Param2 "1", the
        /// student's answer must match the reference in length, and every character must appear in
        /// the reference, ignoring case and order. For example, "db" against "BD" passes, while
        /// "AC" against "AB" fails at C. For Param2 "3", a reference of "1" or "对" means 对 and
        /// anything else means 错, compared exactly with the student's answer. Param2 "" applies the
        /// same two rules to Dxt and Pdt types; any other type or Param2 gives false.
        /// </summary>
        private bool CheckResult(QuestionAnswerInfo info, QuestionType type)
        {
            QuestionAttr answer = info.Question.GetAnwser();
            if (answer == null)
                return false;
            if (answer.Param2 == "1")
            {
                // A missing student answer counts as wrong.
                if (info.Answer == null)
                    return false;
                QuestionAttr attr = info.Question.GetAnwser();
                if (info.Answer.Length != attr.Param1.Length)
                {
                    return false;
                }
                var codes = info.Answer.ToUpper();
                var codes2 = attr.Param1.ToUpper();
                foreach (var i in codes)
                {
                    if (!codes2.Contains(i))
                    {
                        return false;
                    }
                }
                return true;
            }
            else if (answer.Param2 == "3")
            {
                QuestionAttr attr = info.Question.GetAnwser();
                // An empty reference cannot be graded and counts as wrong.
                if (attr == null || attr.Param1 == "")
                {
                    return false;
                }
                else {
                    string val = "";
                    if (attr.Param1 == "1" || attr.Param1 == "对")
                    {
                        val = "对";
                    }
                    else
                        val = "错";
                    return val == info.Answer;
                }
            }
            else if (answer.Param2 == "")//自动判断
            {
                if (type.QuestionTypeInfo == (int)TypeOfQuestion.Dxt)
                {
                    if (info.Answer == null)
                        return false;
                    QuestionAttr attr = info.Question.GetAnwser();
                    if (info.Answer.Length != attr.Param1.Length)
                    {
                        return false;
                    }
                    var codes = info.Answer.ToUpper();
                    var codes2 = attr.Param1.ToUpper();
                    foreach (var i in codes)
                    {
                        if (!codes2.Contains(i))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (type.QuestionTypeInfo == (int)TypeOfQuestion.Pdt)
                {
                    QuestionAttr attr = info.Question.GetAnwser();
                    if (attr == null || attr.Param1 == "")
                    {
                        return false;
                    }
                    else {
                        string val = "";
                        if (attr.Param1 == "1" || attr.Param1 == "对")
                        {
                            val = "对";
                        }
                        else
                            val = "错";
                        return val == info.Answer;
                    }
                }
                else {
                    return false;
                }
            }
            else
                return false;
        }

        
        /// <summary>
        /// Builds one row: question number, result cell, student answer, reference answer, type
        /// name, difficulty, and a trailing blank. A null result leaves the cell ungraded. The
        /// Param2 "3" and "1" checks come before the file check, so those answers show text even
        /// when a file is attached. A missing answer, or one with a file, shows a blank student
        /// answer with "主观试题".
        /// </summary>
        private ListViewItem CreateItem(bool? result, QuestionAnswerInfo a, QuestionType type)
        {
            var li = new EXListViewItem((a.Ordinal + 1).ToString());
            li.SubItems.Add(new EXBoolListViewSubItem(result));
            QuestionAttr anw = a.Question.GetAnwser();
            if (anw != null && anw.Param2 == "3")
            {
                li.SubItems.Add(a.Answer);
                li.SubItems.Add(anw == null ? "" : (anw.Param1 == "1" || anw.Param1 == "对" ? "对" : "错"));
            }
            else if (anw != null && anw.Param2 == "1")
            {
                li.SubItems.Add(a.Answer);
                li.SubItems.Add(anw.Param1);
            }
            else if (anw == null || (anw.File != null && anw.File.Length > 0))
            {
                li.SubItems.Add("");
                li.SubItems.Add("主观试题");                
            }
            else if (anw.Param2 == "")
            {
                if (type.QuestionTypeInfo == (int)TypeOfQuestion.Pdt)
                {
                    li.SubItems.Add(a.Answer);
                    li.SubItems.Add(anw == null ? "" : (anw.Param1 == "1" || anw.Param1 == "对" ? "对" : "错"));
                }
                else
                {
                    li.SubItems.Add(a.Answer);
                    li.SubItems.Add(anw.Param1);
                }
            }
            else
            {
                li.SubItems.Add(a.Answer);
                li.SubItems.Add(anw.Param1);
            }
            li.SubItems.Add(type.DisplayName);

            // GetAttr(3)'s Param1 fills the difficulty cell, blank when missing; the cell is added
            // even when the column was not created.
            QuestionAttr qsNdxs = a.Question.GetAttr(3);
            if (qsNdxs != null)
            {
                li.SubItems.Add(qsNdxs.Param1);
            }
            else
            {
                li.SubItems.Add("");
            }
            li.SubItems.Add("");
            li.Tag = a;
            return li;
        }

		/// <summary>
		/// Creates the document and applies margins from PageSettings in the form "left:right", for
		/// example "2.5:3". Returning early when _view is null also leaves the selection handler
		/// unattached, so _document is never used before it exists.
		/// </summary>
		private void AnswerResult_Load(object sender, EventArgs e)
		{
            if (_view == null)
                return;
            axWebOffice1.NewDocument();
            _document = axWebOffice1.Document;

            if(Context.PageSettings != null && Context.PageSettings.Length > 0)
            {
                string[] vs = Context.PageSettings.Split(':');
                _document.LeftMargin = float.Parse(vs[0]);
                _document.RightMargin = float.Parse(vs[1]);
            }



            this._lbPaperName.Text = _view.Paper.DisplayName;
            foreach (var a in _view.Answers)
            {
                ListViewItem lvItem = null;
                QuestionType type = Context.GetQuestionType(a.Question);

                QuestionAttr attr = a.Question.GetAnwser();
                // Ungraded answers keep whatever TheResult they already hold; graded ones store
                // the new result.
                if (attr == null || attr.Param2 == "2" || attr.Param2 == "11")
                {
                    lvItem = CreateItem(null, a, type);
                }
                else
                {
                    bool check = CheckResult(a, type); 
                    lvItem = CreateItem(check, a, type);
                    a.TheResult = check;
                }

                // All knowledge points and Zts are marked as errors only when TheResult is false
                // and the question is not a 填空题 (Tkt).
                if (a.TheResult == null || a.TheResult.Value || type.QuestionTypeInfo == (int)TypeOfQuestion.Tkt)
                {

                }
                else
                {
                    foreach (var attr2 in a.Knowledges)
                    {
                        attr2.IsError = true;
                    }

                    foreach (var attr2 in a.Zts)
                    {
                        attr2.IsError = true;
                    }
                }
                
                _clResults.Items.Add(lvItem);
            }
            // Attached after all rows are added, so building the list raises neither handler.
            _clResults.BoolItemCheckChanged += new EventHandler<PrireTor.Controls.EXListView.BoolSubmItemCheckChangedEventArgs>(_clResults_BoolItemCheckChanged);
            _clResults.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
		}

        /// <summary>
        /// Runs when the student flips a result cell. The new result is stored, and every knowledge
        /// point and Zt of that answer is then marked as an error or cleared to match. Ticking the
        /// visible items also raises ListView_ItemChecked for each one, which writes IsError again
        /// and re-derives the selected row's result from the tick count.
        /// </summary>
        void _clResults_BoolItemCheckChanged(object sender, PrireTor.Controls.EXListView.BoolSubmItemCheckChangedEventArgs e)
        {
            //  更改数据
            QuestionAnswerInfo info = (QuestionAnswerInfo)e.Item.Tag;
            info.TheResult = e.Checked;
            
            
            if (e.Checked == false)
            {
                foreach (var attr2 in info.Knowledges)
                {
                    attr2.IsError = true;
                }
                //  更改知识点
                foreach (ListViewItem lvi in _clKnowledges.ListView.Items)
                {
                    lvi.Checked = true;
                }

                foreach (var attr2 in info.Zts)
                {
                    attr2.IsError = true;
                }
            }
            else
            {
                foreach (var attr2 in info.Knowledges)
                {
                    attr2.IsError = false;
                }
                //  更改知识点
                foreach (ListViewItem lvi in _clKnowledges.ListView.Items)
                {
                    lvi.Checked = false;
                }
                foreach (var attr2 in info.Zts)
                {
                    attr2.IsError = false;
                }
            }
        }

        /// <summary>
        /// The document view is hidden before switching pages. The analysis page gets the same view
        /// object, so it sees the corrected results and IsError flags.
        /// </summary>
        private void _bnAnaly_Click(object sender, System.EventArgs e)
        {
            AnswerAnaly page = new AnswerAnaly();
            this.axWebOffice1.Visible = false;
            page.View = _view;
            MainForm.ShowPage(page);
        }

        /// <summary>
        /// Loads the selected question whether or not checkBox1 is ticked, after clearing the
        /// previous content.
        /// </summary>
        private void _bnLoadQuestion_Click(object sender, EventArgs e)
        {
            _document.Content.Text = "";
            if (this._clResults.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = this._clResults.SelectedItems[0];
            QuestionAnswerInfo info = lvi.Tag as QuestionAnswerInfo;
            
            this.ShowQuestion(info.Question);
        }

        #region IConfrimPaper 成员

        /// <summary>
        /// Returns an empty confirm text and allows disposal at any time, so the host can leave
        /// this page without asking.
        /// </summary>
        public string ConfirmInfo
        {
            get { return ""; }
        }

        public bool CanDispose
        {
            get { return true; }
        }

        public void Close()
        {
        }

        /// <summary>
        /// Each time the page is shown, a new empty document replaces _document, so the detail
        /// appears again only after a row is selected or the load button is clicked.
        /// </summary>
        public void ShowControl()
        {
            axWebOffice1.NewDocument();
            _document = axWebOffice1.Document;
        }

        public void FocusControl()
        {
            axWebOffice1.Focus();
        }

        #endregion


        /// <summary>
        /// Disposes the designer-created components along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnswerResult));
            this._lbPaperName = new System.Windows.Forms.Label();
            this._bnAnaly = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._clResults = new PrireTor.Controls.EXListView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.listViewEx1 = new PrireTor.Windows.Forms.ListViewEx();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this._clKnowledges = new PrireTor.Controls.ControlList();
            this._clZts = new PrireTor.Controls.ControlList();
            this.panel4 = new System.Windows.Forms.Panel();
            this.axWebOffice1 = new Cloud.DocumentBrowser.OfficeDocument();
            this.panel3 = new System.Windows.Forms.Panel();
            this._bnLoadQuestion = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._bnAnaly)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbPaperName
            // 
            this._lbPaperName.AutoSize = true;
            this._lbPaperName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._lbPaperName.Location = new System.Drawing.Point(20, 22);
            this._lbPaperName.Name = "_lbPaperName";
            this._lbPaperName.Size = new System.Drawing.Size(75, 20);
            this._lbPaperName.TabIndex = 0;
            this._lbPaperName.Text = "[试卷名称]";
            // 
            // _bnAnaly
            // 
            this._bnAnaly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._bnAnaly.Image = ((System.Drawing.Image)(resources.GetObject("_bnAnaly.Image")));
            this._bnAnaly.Location = new System.Drawing.Point(674, 17);
            this._bnAnaly.Name = "_bnAnaly";
            this._bnAnaly.Size = new System.Drawing.Size(169, 32);
            this._bnAnaly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._bnAnaly.TabIndex = 1;
            this._bnAnaly.TabStop = false;
            this._bnAnaly.Click += new System.EventHandler(this._bnAnaly_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._lbPaperName);
            this.panel1.Controls.Add(this._bnAnaly);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(874, 63);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 63);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel2.Size = new System.Drawing.Size(874, 527);
            this.panel2.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(20, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2MinSize = 260;
            this.splitContainer1.Size = new System.Drawing.Size(834, 527);
            this.splitContainer1.SplitterDistance = 223;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._clResults);
            this.splitContainer2.Panel1.Controls.Add(this.panel5);
            this.splitContainer2.Panel1.Controls.Add(this.listViewEx1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(834, 223);
            this.splitContainer2.SplitterDistance = 499;
            this.splitContainer2.TabIndex = 0;
            // 
            // _clResults
            // 
            this._clResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._clResults.ControlPadding = 4;
            this._clResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this._clResults.FullRowSelect = true;
            this._clResults.Location = new System.Drawing.Point(0, 32);
            this._clResults.Name = "_clResults";
            this._clResults.OwnerDraw = true;
            this._clResults.Size = new System.Drawing.Size(499, 191);
            this._clResults.TabIndex = 4;
            this._clResults.UseCompatibleStateImageBehavior = false;
            this._clResults.View = System.Windows.Forms.View.Details;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.checkBox1);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(499, 32);
            this.panel5.TabIndex = 2;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(134, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(140, 24);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "自动显示试题详解";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(20, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "设置答题结果";
            // 
            // listViewEx1
            // 
            this.listViewEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx1.DoubleClickActivation = false;
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.HeaderBackground = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.listViewEx1.HeaderBorder = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.listViewEx1.Location = new System.Drawing.Point(0, 0);
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.OwnerDraw = true;
            this.listViewEx1.Size = new System.Drawing.Size(499, 223);
            this.listViewEx1.TabIndex = 3;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.label3);
            this.splitContainer3.Panel1.Controls.Add(this._clKnowledges);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this._clZts);
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Size = new System.Drawing.Size(331, 223);
            this.splitContainer3.SplitterDistance = 111;
            this.splitContainer3.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(101, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "(勾选短板知识点前的对勾)";
            // 
            // _clKnowledges
            // 
            this._clKnowledges.Dock = System.Windows.Forms.DockStyle.Fill;
            this._clKnowledges.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._clKnowledges.Header = "涉及知识点";
            this._clKnowledges.Location = new System.Drawing.Point(0, 0);
            this._clKnowledges.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._clKnowledges.Name = "_clKnowledges";
            this._clKnowledges.Size = new System.Drawing.Size(331, 223);
            this._clKnowledges.TabIndex = 0;
            // 
            // _clZts
            // 
            this._clZts.Dock = System.Windows.Forms.DockStyle.Fill;
            this._clZts.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._clZts.Header = "所属专题(请在答错的项上打勾)";
            this._clZts.Location = new System.Drawing.Point(0, 0);
            this._clZts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._clZts.Name = "_clZts";
            this._clZts.Size = new System.Drawing.Size(150, 46);
            this._clZts.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.axWebOffice1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(834, 264);
            this.panel4.TabIndex = 1;
            // 
            // axWebOffice1
            // 
            this.axWebOffice1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.axWebOffice1.Enabled = true;
            this.axWebOffice1.Location = new System.Drawing.Point(1, 1);
            this.axWebOffice1.Name = "axWebOffice1";
            this.axWebOffice1.Size = new System.Drawing.Size(831, 318);
            this.axWebOffice1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._bnLoadQuestion);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(834, 36);
            this.panel3.TabIndex = 0;
            // 
            // _bnLoadQuestion
            // 
            this._bnLoadQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._bnLoadQuestion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(201)))), ((int)(((byte)(212)))));
            this._bnLoadQuestion.FlatAppearance.BorderSize = 0;
            this._bnLoadQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnLoadQuestion.Location = new System.Drawing.Point(704, 2);
            this._bnLoadQuestion.Name = "_bnLoadQuestion";
            this._bnLoadQuestion.Size = new System.Drawing.Size(127, 31);
            this._bnLoadQuestion.TabIndex = 2;
            this._bnLoadQuestion.Text = "加载试题详解";
            this._bnLoadQuestion.UseVisualStyleBackColor = false;
            this._bnLoadQuestion.Click += new System.EventHandler(this._bnLoadQuestion_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(76, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 20);
            this.label2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "试题详解";
            // 
            // AnswerResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "AnswerResult";
            this.Size = new System.Drawing.Size(874, 590);
            this.Load += new System.EventHandler(this.AnswerResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this._bnAnaly)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
