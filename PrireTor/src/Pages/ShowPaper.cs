/*
 * Renders a paper's questions into the embedded document control and lets the user choose between
 * questions only and questions with answer material, then preview or save the result. Setting
 * Paper starts a fresh document and calls ShowQuestions. ShowQuestions clears the content, writes
 * the title and groups the questions by type. For each type it writes a numbered heading and then
 * each question through ShowQuestion. Every write goes through GetRange, an empty range at the
 * current end of the content, so text lands strictly in call order. Numbering lives in
 * _questionIdx and _typeIdx and is reset at the start of each render, and the radio buttons
 * re-render with _allInfo set to match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Cloud.DocumentBrowser;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Forms;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

namespace PrireTor.Pages
{
    /// <summary>
    /// A page that hosts the document viewer under a toolbar; the radio handlers are attached only
    /// once a Paper has been set, because they render from Paper and _document.
    /// </summary>
    public class ShowPaper : UserControl
    {
        /// <summary>
        /// The paper being shown; its DisplayName supplies the title and the default save name, and
        /// its Questions are grouped in ShowQuestions.
        /// </summary>
        private PrireTor.Commons.Paper _paper;

        /// <summary>
        /// Setting this keeps the mode the radio buttons show, replaces the document with a new
        /// blank one, applies margins and renders at once.
        /// </summary>
        public PrireTor.Commons.Paper Paper
        {
            get { return _paper; }
            set 
            {
                _paper = value;
                _allInfo = radioButton2.Checked;
                axWebOffice1.NewDocument();
                _document = axWebOffice1.Document;
                // Context.PageSettings holds margins as "left:right", e.g. "2.5:3" gives left 2.5
                // and right 3, and any further fields are ignored; a null or empty setting keeps
                // the new document's default margins.
                if (Context.PageSettings != null && Context.PageSettings.Length > 0)
                {
                    string[] ss = Context.PageSettings.Split(':');
                    _document.LeftMargin = float.Parse(ss[0]);
                    _document.RightMargin = float.Parse(ss[1]);
                }
                ShowQuestions();
                // Each handler is removed before it is added, so it stays subscribed exactly once
                // however often Paper is set, and one radio change triggers one render; because
                // they are attached only here, no radio event can reach ShowQuestions before a
                // paper exists.
                radioButton1.CheckedChanged -= new EventHandler(radioButton1_CheckedChanged);
                radioButton2.CheckedChanged -= new EventHandler(radioButton2_CheckedChanged);
                radioButton1.CheckedChanged += new EventHandler(radioButton1_CheckedChanged);
                radioButton2.CheckedChanged += new EventHandler(radioButton2_CheckedChanged);
            }
        }
        // 试题序号
        private string[] _typeOrdinals;
        // 控件绘图对象
        private IDocument _document;
        // 是否显示全部相关信息
        private bool _allInfo;
        // 当前已经显示题目数标记
        private int _questionIdx;
        // 试题类型标记
        private int _questionType;
        // 表示当前显示的试题类型序号
        private int _typeIdx;

        // 控件生成模式
        public ShowPaper()
        {
            InitializeComponent();

            // Heading prefixes, indexed by _typeIdx, one for each non-empty type in turn; there
            // are sixteen entries, so at most sixteen type headings can be written.
            _typeOrdinals = new string[] { "一、", "二、", "三、", "四、", "五、", "六、", "七、", "八、", "九、", "十、","十一、","十二、","十三、","十四、","十五、","十六、" };
        }

        private void bgButton1_Click(object sender, EventArgs e)
        {
            // Closes the viewer's document before MainForm.Back navigates away.
            axWebOffice1.Close();
            MainForm.Back();
        }

        // 显示状态
        private void State(string s)
        {
            // Marshals the label update onto the UI thread through Invoke, which waits until it
            // has run; any exception raised while setting the text is swallowed.
            Invoke((ThreadStart)delegate
            {
                try
                {
                    label2.Text = s;
                }
                catch { }
            });
        }
        #region "试卷标题"
        /// <summary>
        /// 输出卷头标题
        /// </summary>
        private void ShowTitle()
        {
            // Clearing the content makes every render start from an empty document, so switching
            // modes rewrites everything instead of appending to it.
            _document.Content.Text = "";
            // Margins are reapplied from the same "left:right" setting used in the Paper setter.
            if (Context.PageSettings != null && Context.PageSettings.Length > 0)
            {
                string[] ss = Context.PageSettings.Split(':');
                _document.LeftMargin = float.Parse(ss[0]);
                _document.RightMargin = float.Parse(ss[1]);
            }
            IRange range = GetRange();
            if (range == null)
            {
                return;
            }
            // The title followed by two line breaks becomes the first text; centering, 16-point
            // size and the named font are then applied to this range.
            range.Text = _paper.DisplayName + "\r\n\r\n";
            range.SetCenter();
            range.SetFontSize(16);
            range.SetFontName("黑体");
        }
        #endregion

        #region "获取区域"
        /// <summary>
        /// 获取绘图区域
        /// </summary>
        /// <returns></returns>
        private IRange GetRange()
        {
            // Builds an empty range with both ends one position before Content.End, so assigning
            // its Text inserts after everything written so far. Any exception yields null, and
            // every caller stops its current work on null.
            try
            {
                object end = _document.Content.End - 1;
                return _document.Range(ref end, ref end);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region "显示题型"
        /// <summary>
        /// 输出试题类型
        /// </summary>
        /// <param name="typeName">试题类型</param>
        private void ShowQuestionType(string typeName, string desc)
        {
            IRange range = GetRange();
            if (range == null)
            {
                return;
            }
            // Writes the ordinal for _typeIdx, a space, the type name and a line break; for
            // example, with _typeIdx 1 it uses the second ordinal.
            range.Text = _typeOrdinals[_typeIdx] + " " + typeName + "\r\n";
            range.Select();
            range.SetFontSize(14.25F);
            range.SetFontName("黑体");
            // A non-empty description follows as its own tab-indented 12-point paragraph.
            if (desc != null && desc.Length > 0)
            {
                range = GetRange();
                if (range == null)
                {
                    return;
                }
                range.Text = "\t" + desc + "\r\n";
                range.SetFontName("宋体");
                range.SetFontSize(12);
            }
            // _typeIdx advances only after both writes succeed; an early return on a null range
            // leaves it unchanged.
            _typeIdx++;
        }
        #endregion
        
        #region "显示阅读分页文献"
        /// <summary>
        /// 输出阅读题件
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <param name="count">题数</param>
        /// <returns></returns>
        private IRange ShowYYDocument(string file,int count)
        {
            // idx is the number the next ShowQuestion call will print, because ShowQuestion
            // increments _questionIdx before writing.
            int idx = _questionIdx + 1;
            // There is one more placeholder than there are sub-questions, to cover the stem. With
            // _questionIdx 4 and three subs, {0} to {3} become 5 to 8, which are exactly the
            // numbers the stem and the three subs then print.
            count++;
            file = Context.GetPath(file);
            // start is taken before AppendFile, so the range from start to the new End covers only
            // the appended file, and replacements never touch earlier text.
            object start = axWebOffice1.Document.Content.End;
            axWebOffice1.AppendFile(file);
            IDocument document = axWebOffice1.Document;
            object end = document.Content.End;
            IRange range = document.Range(ref start, ref end);
            for (int i = 0; i < count; i++)
            {
                // Replacement stops at the first placeholder index that is not found; any later
                // placeholders are left as written.
                if (!range.Replace("{" + i + "}", "" + idx))
                {
                    break;
                }
                idx++;
            }
            return null;
        }
        #endregion

        #region "显示所有试题"
        /// <summary>
        /// 显示所有试题
        /// </summary>
        private void ShowQuestions()
        {
            if (_showThread != null && _showThread.ThreadState == System.Threading.ThreadState.Running)
            {
                _showThread.Abort();
            }
            ShowTitle();
            // Counters are reset on every render, so numbering restarts at 1 and headings restart
            // at the first ordinal.
            _questionIdx = 0;
            _questionType = -1;
            _typeIdx = 0;
            // There is one bucket per known type, keyed by TypeId; questions whose TypeId has no
            // bucket are dropped and never printed.
            Dictionary<int, TypeQuestions> types = new Dictionary<int, TypeQuestions>(QuestionType.Types.Count);
            foreach (QuestionType qt in QuestionType.Types)
            {
                types[qt.TypeId] = new TypeQuestions()
                {
                    QuestionType = qt
                };
            }
            TypeQuestions qtt = null;
            foreach (Question q in Paper.Questions)
            {
                qtt = null;
                if (types.TryGetValue(q.TypeId, out qtt))
                {
                    // ShowQuestion later reads the QuestionType assigned here to decide how Jdt
                    // and Tkt answers are printed.
                    q.QuestionType = qtt.QuestionType;
                    qtt.Questions.Add(q);
                }
            }
            foreach (KeyValuePair<int, TypeQuestions> item in types)
            {
                // Types with no questions get no heading and use up no ordinal.
                if (item.Value.Questions.Count > 0)
                {
                    // 输出试题类型
                    ShowQuestionType(item.Value.QuestionType.DisplayName,item.Value.QuestionType.Description);
                    IRange range = null;
                    foreach (Question q in item.Value.Questions)
                    {
                        // A question with sub-questions prints its first attribute of type 7 as a
                        // shared file before the stem. The stem and then each sub follow in order,
                        // each taking the next number.
                        if (q.Subs.Count > 0)
                        {
                            foreach (QuestionAttr attr in q.Attrs)
                            {
                                if (attr.AttrType == 7)
                                {
                                    // 按照阅读方式处理
                                    range = GetRange();
                                    if (range == null)
                                    {
                                        return;
                                    }
                                    // For Context.KmId 6 or 8 the file goes through
                                    // ShowYYDocument, so its {n} placeholders become the question
                                    // numbers that follow; otherwise the file is appended
                                    // unchanged.
                                    if (Context.KmId == 6 || Context.KmId == 8)
                                    {
                                        if (q.Subs.Count == 0)
                                        {
                                            ShowFile(attr.File);
                                        }
                                        else
                                        {
                                            ShowYYDocument(attr.File, q.Subs.Count);
                                        }
                                    }
                                    else
                                    {
                                        ShowFile(attr.File);
                                    }
                                    // Only the first attribute of type 7 is used.
                                    break;
                                }
                            }
                            // 输出试题题干
                            ShowQuestion(q);
                            foreach (Question question in q.Subs)
                            {
                                // 输出子题
                                ShowQuestion(question);
                            }
                        }
                        else
                        {
                            // A question with a ParentQuestion is skipped here, so a sub-question
                            // that also appears in Paper.Questions is printed only through its
                            // parent.
                            if (q.ParentQuestion == null)
                            {
                                foreach (QuestionAttr attr in q.Attrs)
                                {
                                    // Here the type-7 attribute must also carry a non-empty File
                                    // before it is printed ahead of the question.
                                    if (attr.AttrType == 7 && attr.File != null && attr.File.Length > 0)
                                    {
                                        // 按照文档文件输出
                                        range = GetRange();
                                        if (range == null)
                                        {
                                            return;
                                        }
                                        ShowFile(attr.File);
                                        break;
                                    }
                                }
                                ShowQuestion(q);
                            }
                        }
                    }
                }
            }
            // This is reached only when no GetRange call failed.
            State("所有试题载入完成");
        }
        #endregion

        #region "输出题目内容"
        private Thread _showThread;
        /// <summary>
        /// 输出文档文件
        /// </summary>
        /// <param name="file"></param>
        private void ShowFile(string file)
        {
            // 添加文档文件
            Context.AddFile(axWebOffice1, file);
        }
        /// <summary>
        /// 输出一个试题
        /// </summary>
        /// <param name="question">试题</param>
        private void ShowQuestion(Question question)
        {
            // 增加序号
            _questionIdx++;
            // The number is taken before any write, so a question whose range fails still uses up
            // its number.
            State("载入第" + _questionIdx + "题内容");
            IRange range = GetRange();
            if (range == null)
            {
                return;
            }
            // The number label starts on a new line and is styled Times New Roman 11 point; the
            // question's file is then appended after it.
            range.Text = "\r\n" + _questionIdx + ". ";
            range.Select();
            range.SetFontName("Times New Roman");
            range.SetFontSize(11);

            // 输出文档文件
            ShowFile(question.File);
            if (range == null)
            {
                return;
            }
            // For the question with id 43797 only, the range is stretched from the label to the
            // content end, so the whole appended question is set to Times New Roman.
            if (question.QuestionId == 43797)
            {
                range.End = _document.Content.End;
                range.Select();
                range.SetFontName("Times New Roman");
            }
            // Answer material is written only in the full-information mode selected by
            // radioButton2.
            if (_allInfo)
            {
                // 输出答案信息
                QuestionAttr attr = question.GetAnwser();
                // An answer attribute counts only when its AttrId is positive.
                if (attr != null && attr.AttrId > 0)
                {
                    State("载入第" + _questionIdx + "题答案");
                    //输出换行
                    Context.AppendLine(axWebOffice1);
                    range = GetRange();
                    if (range == null)
                    {
                        return;
                    }
                    // Param2 selects the answer layout. "2" or "11" prints the label and then the
                    // answer file, "1" prints the trimmed Param1 inline, and "3" prints a
                    // true/false verdict. Any other value depends on the question type.
                    if (attr.Param2 == "2" || attr.Param2 == "11")
                    {
                        range.Text = "参考答案: " + "\r\n";

                        //输出文件
                        if (attr.File != null && attr.File.Length > 0)
                        {
                            ShowFile(attr.File);
                        }
                    }
                    else
                    {
                        if (attr.Param2 == "1")
                        {
                            range.Text = "参考答案: " + (attr.Param1 ?? "").Trim() + "\n";
                        }
                        else if (attr.Param2 == "3")
                        {
                            // A Param1 of "1", "是" or "对" prints 对; any other value prints 错.
                            range.Text = "参考答案：" + (attr.Param1 == "1" || attr.Param1 == "是" || attr.Param1 == "对" ? "对" : "错") + "\r\n";
                        }
                        else
                        {
                            range.Text = "参考答案:";
                            // This relies on the QuestionType set during grouping in
                            // ShowQuestions: Jdt and Tkt answers come from the attribute's file,
                            // and other types from Param1 text.
                            TypeOfQuestion questionType = (TypeOfQuestion)question.QuestionType.QuestionTypeInfo;
                            if (questionType == TypeOfQuestion.Jdt || questionType == TypeOfQuestion.Tkt)
                            {
                                //输出文件
                                if (attr.File != null && attr.File.Length > 0)
                                {
                                    ShowFile(attr.File);
                                }
                            }
                            else
                            {
                                if (attr.Param1 != null && attr.Param1.Length > 0)
                                {
                                    range.Text = "参考答案: " + attr.Param1.Trim() + "\n";
                                }
                            }
                        }
                    }
                }

                // 输出听力材料
                attr = question.GetAttr(TypeOfAttr.TingLi);
                if (attr != null && attr.AttrId > 0 && attr.File != null && attr.File.Length > 0)
                {
                    State("载入第" + _questionIdx + "题听力材料");
                    //输出换行
                    Context.AppendLine(axWebOffice1);
                    range = GetRange();
                    if (range == null)
                    {
                        return;
                    }
                    range.Text = "听力材料:" + "\r\n";
                    ShowFile(attr.File);
                }

                // 输出解析
                attr = question.GetAttr(TypeOfAttr.Jie);
                if (attr != null && attr.AttrId > 0 && attr.File != null && attr.File.Length > 0)
                {
                    State("载入第" + _questionIdx + "题解析");
                    //输出换行
                    Context.AppendLine(axWebOffice1);
                    range = GetRange();
                    if (range == null)
                    {
                        return;
                    }
                    range.Text = "解析:" + "\r\n";
                    ShowFile(attr.File);
                }

                // 输出范文
                attr = question.GetAttr(11);
                if (attr != null && attr.AttrId > 0 && attr.File != null && attr.File.Length > 0)
                {
                    State("载入第" + _questionIdx + "题范文");
                    //输出换行
                    Context.AppendLine(axWebOffice1);
                    range = GetRange();
                    if (range == null)
                    {
                        return;
                    }
                    range.Text = "范文:" + "\r\n";
                    ShowFile(attr.File);
                }

            }
            // A closing line break separates this question from whatever is appended next.
            range = GetRange();
            if (range == null)
            {
                return;
            }
            range.Text = "\r\n";
        }
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the selection moves; testing Checked makes
            // only the newly selected button re-render, so each switch renders once.
            if (radioButton1.Checked)
            {
                _allInfo = false;
                ShowQuestions();
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                _allInfo = true;
                ShowQuestions();
            }
        }
        #endregion

        #region "打印与另存"
        private void pictureBox1_Click(object sender, EventArgs e)
        {
                // Preview and printing are handled entirely by the viewer.
                axWebOffice1.PrintPreview();
            }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The dialog proposes the paper's display name with a .doc extension; if the
                // dialog is cancelled, nothing is written.
                dlg.FileName = _paper.DisplayName + ".doc";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    axWebOffice1.SaveAs(dlg.FileName);
                }
            }
        }
        #endregion

        #region "组件设计"
        private IContainer components = null;
        private Panel panel2;
        private OfficeDocument axWebOffice1;
        private Panel panel1;
        private Label label2;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Label label1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private BgButton bgButton1;

        /// <summary>
        /// Disposes designer components; the child controls in Controls are disposed by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top toolbar panel holds the preview and save images, the back button,
        /// the status label and the two mode buttons, above a fill panel that holds the viewer,
        /// which starts hidden. The radio handlers are attached in the Paper setter, not here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowPaper));
            this.panel2 = new Panel();
            this.axWebOffice1 = new OfficeDocument();
            this.panel1 = new Panel();
            this.bgButton1 = new BgButton();
            this.label2 = new Label();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.label1 = new Label();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.axWebOffice1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(812, 354);
            this.panel2.TabIndex = 5;
            // 
            // axWebOffice1
            // 
            this.axWebOffice1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axWebOffice1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.axWebOffice1.Location = new Point(22, 4);
            this.axWebOffice1.Margin = new Padding(3, 4, 3, 4);
            this.axWebOffice1.Name = "axWebOffice1";
            this.axWebOffice1.Size = new Size(764, 325);
            this.axWebOffice1.TabIndex = 3;
            this.axWebOffice1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bgButton1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(812, 70);
            this.panel1.TabIndex = 4;
            // 
            // bgButton1
            // 
            this.bgButton1.BackgroundImage = ((Image)(resources.GetObject("bgButton1.BackgroundImage")));
            this.bgButton1.ButtonText = "返回";
            this.bgButton1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bgButton1.Location = new Point(271, 16);
            this.bgButton1.Margin = new Padding(4, 5, 4, 5);
            this.bgButton1.Name = "bgButton1";
            this.bgButton1.Padding = new Padding(0, 0, 0, 3);
            this.bgButton1.Size = new Size(61, 32);
            this.bgButton1.TabIndex = 5;
            this.bgButton1.Click += new EventHandler(this.bgButton1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(360, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 17);
            this.label2.TabIndex = 4;
            // 
            // radioButton2
            // 
            this.radioButton2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = Color.FromArgb(44, 44, 44);
            this.radioButton2.Location = new Point(652, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(134, 21);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "包含参考答案和解析";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = Color.FromArgb(44, 44, 44);
            this.radioButton1.Location = new Point(560, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(86, 21);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "仅显示试题";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(44, 44, 44);
            this.label1.Location = new Point(486, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "显示内容：";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(146, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(118, 34);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(22, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(118, 34);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // ShowPaper
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ShowPaper";
            this.Size = new Size(812, 424);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
