/*
 * Shows one flat button per top-level question of the answer view's paper and colours the current
 * question's button as read or flagged. Setting View builds the buttons. A question with
 * sub-questions gets one wide button that covers its own ordinal plus one per sub, all mapped to
 * the same Button in _buttons. Clicking a button raises QuestionChanged with the question returned
 * by GetQuestion. Read, Flag, Start and End act on whichever button _questionIndex maps to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrireTor.Commons;
using System.Drawing;
using System.Linq;
using PrireTor.Views;

namespace PrireTor.Pages.Controls
{
    public partial class QuestionOrdinals : FlowLayoutPanel
    {
        #region Fields
        /// <summary>
        /// Supplies Paper.Questions for building the buttons and GetQuestion for click events;
        /// while it is null CreateButtons adds nothing.
        /// </summary>
        private AnswerQuestionView _view;
        /// <summary>
        /// 指示正常的按钮
        /// </summary>
        private Color _normalColor;
        /// <summary>
        /// 做标记的按钮
        /// </summary>
        private Color _flagColor;
        /// <summary>
        /// 做过的按钮
        /// </summary>
        private Color _readColor;
        /// <summary>
        /// 序号和按钮的映射关系,主要是解决小题按钮数据关系
        /// </summary>
        private Dictionary<int, Button> _buttons;
        /// <summary>
        /// 当前大题的序号
        /// </summary>
        private int _questionIndex;
        #endregion

        #region Events
        /// <summary>
        /// Raised only when a button other than the current one is clicked; it carries the
        /// zero-based ordinal and the view's question for that ordinal.
        /// </summary>
        public event EventHandler<QuestionChangedArgs> QuestionChanged;
        #endregion

        #region Properties
        /// <summary>
        /// 获取或设置答题视图实例
        /// </summary>
        public AnswerQuestionView View
        {
            get
            {
                return _view;
            }
            set
            {
                this._view = value;
                // Every assignment of a view replaces the buttons with those of its paper.
                CreateButtons();
            }
        }
        #endregion

        #region Constructor
        public QuestionOrdinals()
        {
            InitializeComponent();

            _normalColor = Color.FromArgb(183, 183, 183);
            _flagColor = Color.FromArgb(255, 68, 68);
            _readColor = Color.FromArgb(86, 175, 186);

            // Starts on ordinal 0, so a click on the first button raises nothing until another
            // button has been chosen.
            _questionIndex = 0;
        }
        #endregion

        #region Methods
        /// <summary>
        /// 创建按钮
        /// </summary>
        private Button CreateButton(int idx)
        {
            var btn = new Button();
            btn.Size = new Size(40, 30);
            btn.FlatStyle = FlatStyle.Flat;
            btn.BackColor = _normalColor;
            btn.Font = new Font("Verdana", 6.75f);
            btn.Text = "" + (idx + 1);
            // Labels longer than three characters, i.e. ordinals of 1000 and up, get a smaller
            // font to fit the 40-pixel width.
            if (btn.Text.Length > 3)
            {
                btn.Font = new Font(btn.Font.FontFamily, 5.75f);
            }
            btn.FlatAppearance.BorderSize = 0;
            return btn;
        }
        #endregion

        #region Handle

        /// <summary>
        /// Ordinals count parents and subs alike in paper order. Sub-questions are skipped in the
        /// loop because their parent's pass already gives out their ordinals.
        /// </summary>
        private void CreateButtons()
        {
            if (_view == null)
            {
                return;
            }
            // The buttons of an earlier view go first.
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            _buttons = new Dictionary<int, Button>(_view.Paper.Questions.Count);
            int ordinal = 0;
            foreach (var question in _view.Paper.Questions)
            {
                if (question.ParentQuestion != null)
                    continue;
                var btn = CreateButton(ordinal);
                _buttons.Add(ordinal, btn);
                btn.Tag = ordinal;

                if (question.Subs.Count > 0)
                {
                    int start = ordinal;
                    // The parent takes ordinal start and its subs take the next Subs.Count
                    // ordinals. E.g. start 2 with 3 subs maps ordinals 2 to 5 to this button,
                    // labelled 3-6 in one-based numbers, and the next button starts at 6.
                    int end = start + question.Subs.Count + 1;
                    foreach (var sub in question.Subs)
                    {
                        ordinal++;
                        _buttons.Add(ordinal, btn);
                    }
                    btn.Text = "" + (start + 1) + "-" + end;
                    btn.Width = 2 * btn.Width + 6;
                }
                btn.Click += b_Click;
                this.Controls.Add(btn);
                ordinal++;
            }
        }
        /// <summary>
        /// 获取当前按钮所代表的大题开始的小题序号
        /// </summary>
        public int Start
        {
            get
            {
                var btn = _buttons[_questionIndex];
                // Parses the one-based label. A single-number label has no dash, so Split returns
                // it whole. E.g. 3-6 gives Start 3 and End 6; 7 gives 7 for both.
                return Convert.ToInt32(btn.Text.Split('-')[0]);
            }
        }
        /// <summary>
        /// 获取当前按钮所代表的大题最后一个小题的序号
        /// </summary>
        public int End
        {
            get
            {
                var btn = _buttons[_questionIndex];
                int index = btn.Text.IndexOf('-');
                if (index > 0)
                {
                    return Convert.ToInt32(btn.Text.Split('-')[1]);
                }
                return Convert.ToInt32(btn.Text);
            }
        }
        /// <summary>
        /// 点击序号后视图切换到对应的题目
        /// </summary>
        private void b_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            int qidx = (int)btn.Tag;
            if (qidx != _questionIndex)
            {
                _questionIndex = qidx;
                var q = _view.GetQuestion(_questionIndex);
                var args = new QuestionChangedArgs();
                args.QuestionAnswerInfo = q;
                args.QuestionIndex = qidx;
                if (QuestionChanged != null)
                {
                    QuestionChanged(this, args);
                }
            }
        }
        /// <summary>
        /// 根据序号设置按钮状态
        /// </summary>
        public void Read(int idx)
        {
            // Any ordinal inside a grouped question selects the shared button of that group.
            _questionIndex = idx;
            Read();
        }
        /// <summary>
        /// 根据当前题目设置按钮状态
        /// </summary>
        public void Read()
        {
            var btn = _buttons[_questionIndex];
            // A flag outranks read, so reading a flagged question keeps it red.
            if (btn.BackColor != _flagColor)
            {
                btn.BackColor = _readColor;
            }
        }
        /// <summary>
        /// 根据当前题目序号设置按钮的状态
        /// </summary>
        public void Flag()
        {
            var btn = _buttons[_questionIndex];
            // Toggles between flagged and read and never goes back to the normal colour.
            if (btn.BackColor == _flagColor)
            {
                btn.BackColor = _readColor;
            }
            else
            {
                btn.BackColor = _flagColor;
            }
        }
        #endregion
    }
}
