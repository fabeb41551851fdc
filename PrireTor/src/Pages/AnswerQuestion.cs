/*
 * Answers a paper one question at a time. Setting Paper (before or after the page is shown)
 * builds an AnswerQuestionView over it, a QuestionOrdinals strip of question buttons and a new
 * document, then shows the first question. The current question is written into the document
 * without its answer (type description, group material, number, question file); choice questions
 * take letters and true/false questions 对/错 into the question's QuestionAnswerInfo.Answer, and a
 * listening question plays its audio in a VoiceControl. 交卷 hands the view to AnswerResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cloud.DocumentBrowser;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Pages.Controls;
using PrireTor.Views;

namespace PrireTor.Pages
{
    public class AnswerQuestion : UserControl, IConfrimPaper
    {
        private Paper _paper;
        private AnswerQuestionView _view;
        private IDocument _document;
        private QuestionAnswerInfo _current;
        private bool _loaded;
        private bool _submitted;
        // 单选时勾选一项会取消其它项
        private bool _single;

        public Paper Paper
        {
            get { return _paper; }
            set
            {
                _paper = value;
                if (_loaded)
                {
                    LoadPaper();
                }
            }
        }

        public AnswerQuestion()
        {
            InitializeComponent();
            questionOrdinals1.QuestionChanged += new EventHandler<QuestionChangedArgs>(questionOrdinals1_QuestionChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _loaded = true;
            if (_paper != null)
            {
                LoadPaper();
            }
        }

        private void LoadPaper()
        {
            _view = new AnswerQuestionView(_paper);
            _lbPaperName.Text = _paper.DisplayName;
            questionOrdinals1.View = _view;
            NewDocument();
            MainForm.HideLayer();
            if (!_view.HasQuestions)
            {
                _lbOrdinal.Text = "没有符合条件的试题";
                return;
            }
            ShowQuestion(_view.Next());
        }

        private void NewDocument()
        {
            axWebOffice1.NewDocument();
            _document = axWebOffice1.Document;
            if (Context.PageSettings != null && Context.PageSettings.Length > 0)
            {
                string[] ss = Context.PageSettings.Split(':');
                _document.LeftMargin = float.Parse(ss[0]);
                _document.RightMargin = float.Parse(ss[1]);
            }
        }

        private IRange GetRange()
        {
            object end = _document.Content.End - 1;
            return _document.Range(ref end, ref end);
        }

        /// <summary>
        /// 显示一道题（不含答案）和它的作答方式
        /// </summary>
        private void ShowQuestion(QuestionAnswerInfo info)
        {
            _current = info;
            questionOrdinals1.Read(info.Ordinal);
            _lbOrdinal.Text = "第" + (info.Ordinal + 1) + "题 / 共" + _view.Answers.Count + "题";

            Question q = info.Question;
            QuestionType type = Context.GetQuestionType(q);
            _document.Content.Text = "";
            IRange range;
            if (type != null && type.Description != null && type.Description.Length > 0)
            {
                range = GetRange();
                range.Text = "\t" + type.Description + "\r\n";
            }
            // 题组材料在前
            QuestionAttr material = (q.ParentQuestion ?? q).GetAttr(7);
            if (material != null)
            {
                Context.AddFile(axWebOffice1, material.File);
            }
            range = GetRange();
            range.Text = "\r\n" + (info.Ordinal + 1) + ". ";
            Context.AddFile(axWebOffice1, q.File);

            // 听力题播放题目的听力录音（听力材料的 Param1）
            QuestionAttr voice = null;
            if (type != null && type.DisplayName != null && type.DisplayName.Contains("听力"))
            {
                voice = q.GetAttr(TypeOfAttr.TingLi) ?? (q.ParentQuestion == null ? null : q.ParentQuestion.GetAttr(TypeOfAttr.TingLi));
            }
            bool listening = voice != null && voice.Param1 != null && voice.Param1.Length > 0;
            voiceControl1.Visible = listening;
            voiceControl1.Path = listening ? Context.GetPath(voice.Param1) : null;

            ShowChoices(info, type);
        }

        /// <summary>
        /// 选择题按字母、判断题按对错作答，其它题不在这里作答（没有选项）
        /// </summary>
        private static string GetChoices(QuestionAnswerInfo info)
        {
            QuestionAttr answer = info.Question.GetAnwser();
            string param2 = answer == null || answer.Param2 == null ? "" : answer.Param2;
            QuestionType type = Context.GetQuestionType(info.Question);
            int typeInfo = type == null ? 0 : type.QuestionTypeInfo;
            if (param2 == "3" || (param2 == "" && typeInfo == (int)TypeOfQuestion.Pdt))
                return "对错";
            if (param2 == "1" || (param2 == "" && (typeInfo == (int)TypeOfQuestion.Xzt || typeInfo == (int)TypeOfQuestion.Dxt)))
                return "ABCD";
            return "";
        }

        private void ShowChoices(QuestionAnswerInfo info, QuestionType type)
        {
            string choices = GetChoices(info);
            _single = choices == "对错" || (type != null && type.QuestionTypeInfo == (int)TypeOfQuestion.Xzt);

            foreach (CheckBox box in _pnAnswer.Controls.OfType<CheckBox>().ToList())
            {
                _pnAnswer.Controls.Remove(box);
                box.Dispose();
            }
            _lbAnswer.Text = choices.Length > 0 ? "答案：" : "本题请在答题纸上作答，交卷后对照参考答案设置答题结果";
            foreach (char c in choices)
            {
                CheckBox box = new CheckBox();
                box.AutoSize = true;
                box.Text = c.ToString();
                box.Checked = info.Answer != null && info.Answer.Contains(c);
                box.CheckedChanged += new EventHandler(choice_CheckedChanged);
                _pnAnswer.Controls.Add(box);
            }
        }

        private void choice_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (box.Checked && _single)
            {
                foreach (CheckBox other in _pnAnswer.Controls.OfType<CheckBox>())
                {
                    if (other != box)
                        other.Checked = false;
                }
            }
            string answer = "";
            foreach (CheckBox other in _pnAnswer.Controls.OfType<CheckBox>())
            {
                if (other.Checked)
                    answer += other.Text;
            }
            _current.Answer = answer.Length == 0 ? null : answer;
        }

        private void questionOrdinals1_QuestionChanged(object sender, QuestionChangedArgs e)
        {
            ShowQuestion(e.QuestionAnswerInfo);
        }

        private void _bnPrev_Click(object sender, EventArgs e)
        {
            if (_view == null)
                return;
            QuestionAnswerInfo info = _view.Prev();
            if (info != null)
                ShowQuestion(info);
        }

        private void _bnNext_Click(object sender, EventArgs e)
        {
            if (_view == null)
                return;
            QuestionAnswerInfo info = _view.Next();
            if (info != null)
                ShowQuestion(info);
        }

        private void _bnFlag_Click(object sender, EventArgs e)
        {
            if (_current != null)
                questionOrdinals1.Flag();
        }

        private void _bnSubmit_Click(object sender, EventArgs e)
        {
            if (_view == null || !_view.HasQuestions)
                return;
            int count = _view.Answers.Count(a => a.Answer == null && GetChoices(a).Length > 0);
            if (count > 0 && MessageBox.Show("还有" + count + "题没有作答，确定要交卷吗?", "提问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _submitted = true;
            voiceControl1.Close();
            axWebOffice1.Visible = false;
            MainForm.ShowPage(new AnswerResult() { View = _view });
        }

        #region IConfrimPaper 成员

        public string ConfirmInfo
        {
            get { return "试卷还没有交卷，确定要离开吗?"; }
        }

        public bool CanDispose
        {
            get { return _submitted || _view == null || !_view.HasQuestions; }
        }

        public void Close()
        {
            voiceControl1.Close();
        }

        public void FocusControl()
        {
            axWebOffice1.Focus();
        }

        public void ShowControl()
        {
            if (_current != null)
            {
                NewDocument();
                ShowQuestion(_current);
            }
        }

        #endregion

        #region 组件设计
        private IContainer components = null;
        private Panel panel1;
        private Label _lbPaperName;
        private Label _lbOrdinal;
        private BgButton _bnPrev;
        private BgButton _bnNext;
        private BgButton _bnFlag;
        private BgButton _bnSubmit;
        private SplitContainer splitContainer1;
        private QuestionOrdinals questionOrdinals1;
        private OfficeDocument axWebOffice1;
        private FlowLayoutPanel _pnAnswer;
        private Label _lbAnswer;
        private VoiceControl voiceControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private BgButton CreateButton(string text, int left, EventHandler click)
        {
            BgButton button = new BgButton();
            button.BackgroundImage = PrireTor.Properties.Resources.BgButton;
            button.ButtonText = text;
            button.Location = new Point(left, 14);
            button.Size = new Size(80, 32);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this._lbPaperName = new Label();
            this._lbOrdinal = new Label();
            this._bnPrev = CreateButton("上一题", 470, new EventHandler(this._bnPrev_Click));
            this._bnNext = CreateButton("下一题", 555, new EventHandler(this._bnNext_Click));
            this._bnFlag = CreateButton("标记", 640, new EventHandler(this._bnFlag_Click));
            this._bnSubmit = CreateButton("交卷", 725, new EventHandler(this._bnSubmit_Click));
            this.splitContainer1 = new SplitContainer();
            this.questionOrdinals1 = new QuestionOrdinals();
            this.axWebOffice1 = new OfficeDocument();
            this._pnAnswer = new FlowLayoutPanel();
            this._lbAnswer = new Label();
            this.voiceControl1 = new VoiceControl();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this._pnAnswer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._lbPaperName);
            this.panel1.Controls.Add(this._lbOrdinal);
            this.panel1.Controls.Add(this._bnPrev);
            this.panel1.Controls.Add(this._bnNext);
            this.panel1.Controls.Add(this._bnFlag);
            this.panel1.Controls.Add(this._bnSubmit);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(820, 60);
            // 
            // _lbPaperName
            // 
            this._lbPaperName.AutoSize = true;
            this._lbPaperName.ForeColor = Color.FromArgb(86, 175, 186);
            this._lbPaperName.Location = new Point(0, 8);
            this._lbPaperName.Name = "_lbPaperName";
            this._lbPaperName.Text = "[试卷名称]";
            // 
            // _lbOrdinal
            // 
            this._lbOrdinal.AutoSize = true;
            this._lbOrdinal.Location = new Point(0, 34);
            this._lbOrdinal.Name = "_lbOrdinal";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.questionOrdinals1);
            this.splitContainer1.Panel2.Controls.Add(this.axWebOffice1);
            this.splitContainer1.Panel2.Controls.Add(this._pnAnswer);
            this.splitContainer1.Panel2.Controls.Add(this.voiceControl1);
            this.splitContainer1.Size = new Size(820, 400);
            this.splitContainer1.SplitterDistance = 200;
            // 
            // questionOrdinals1
            // 
            this.questionOrdinals1.AutoSize = false;
            this.questionOrdinals1.Dock = DockStyle.Fill;
            this.questionOrdinals1.Name = "questionOrdinals1";
            // 
            // axWebOffice1
            // 
            this.axWebOffice1.Dock = DockStyle.Fill;
            this.axWebOffice1.Name = "axWebOffice1";
            this.axWebOffice1.Visible = false;
            // 
            // _pnAnswer
            // 
            this._pnAnswer.Controls.Add(this._lbAnswer);
            this._pnAnswer.Dock = DockStyle.Bottom;
            this._pnAnswer.Name = "_pnAnswer";
            this._pnAnswer.Padding = new Padding(10, 8, 0, 0);
            this._pnAnswer.Size = new Size(616, 44);
            // 
            // _lbAnswer
            // 
            this._lbAnswer.AutoSize = true;
            this._lbAnswer.Name = "_lbAnswer";
            this._lbAnswer.Text = "答案：";
            // 
            // voiceControl1
            // 
            this.voiceControl1.Dock = DockStyle.Bottom;
            this.voiceControl1.Name = "voiceControl1";
            this.voiceControl1.Visible = false;
            // 
            // AnswerQuestion
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 10.5F);
            this.Name = "AnswerQuestion";
            this.Padding = new Padding(20, 0, 20, 10);
            this.Size = new Size(860, 470);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this._pnAnswer.ResumeLayout(false);
            this._pnAnswer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
