/*
 * Builds a read-only view of one question by writing into a fresh embedded document each time the
 * Question property is set. The setter clears the document, applies margins from
 * Context.PageSettings and writes the question type's description at the top. It then appends
 * files and text headings in a fixed order: the file of attribute 7 (numbered when the question is
 * in a group), the question file, the reference answer, then the files of attributes 10, 2 and 11.
 * GetRange and CreateRange give collapsed insertion points in the current document, and
 * ShowYYDocument appends a file and numbers its placeholders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Cloud.DocumentBrowser;
using PrireTor.Commons;
using PrireTor.Persistents;

namespace PrireTor.Forms
{
    public class ShowQuestionForm : PrireTor.Windows.Forms.FormBase
    {
        private PrireTor.Commons.Question _question;
        /// <summary>
        /// Document created by the last Question assignment; GetRange and CreateRange read from it,
        /// so they can only be used after the setter has run NewDocument.
        /// </summary>
        private IDocument _document;

        private System.Windows.Forms.Panel panel10;
        private Cloud.DocumentBrowser.OfficeDocument axWebOffice1;
        private PrireTor.Controls.BgButton bgButton1;
        private PrireTor.Controls.BgButton bgButton2;
        private Panel panel1;
        /// <summary>
        /// Setting a question rebuilds the whole document, so assigning again replaces what was
        /// shown; the form must be initialized first because the setter uses axWebOffice1 at once.
        /// </summary>
        public Question Question
        {
            get { return _question; }
            set {
                _question = value;

                axWebOffice1.NewDocument();

                _document = axWebOffice1.Document;

                // PageSettings holds "left:right" margins, e.g. "30:20" gives LeftMargin 30 and
                // RightMargin 20; parsing follows the current culture, and a string without a
                // colon fails at array[1].
                if (Context.PageSettings != null
                    && Context.PageSettings.Length > 0)
                {
                    string[] array = Context.PageSettings.Split(':');
                    _document.LeftMargin = float.Parse(array[0]);
                    _document.RightMargin = float.Parse(array[1]);
                }

                Question q = value;

                // Attributes are loaded only when none are present; the later GetAttr and
                // GetAnwser calls read them.
                if (q.Attrs.Count == 0)
                {
                    q.LoadAttrs();
                }

                IRange r = null;
                QuestionType qt = QuestionType.GetTypeById(q.TypeId);
                if (qt != null && qt.Description != null && qt.Description.Length > 0)
                {
                    // The document is new and empty here, so the range at position 0 puts the
                    // tab-indented description first.
                    r = CreateRange();
                    r.SetFontName("宋体");
                    r.SetFontSize(12);
                    r.Text = "\t" + qt.Description + "\r\n";
                }

                // Without a question file the document keeps only the description.
                if (q.File == null || q.File.Length == 0)
                {
                    return;
                }


                int ? start = null;

                QuestionAttr attrHv = q.GetAttr(7);

                if (attrHv != null)
                {
                    r = GetRange();
                    // Group handling runs only when the question points at a shared document
                    // question and Context.KmId is 6 or 8; otherwise the attribute file is
                    // appended as it is.
                    if (q.DocumentQuestionId != 0 && (Context.KmId == 6 || Context.KmId == 8))
                    {
                        // The group is rebuilt from the database when q is a member with no parent
                        // linked, or is the head with no subs loaded; in other cases the existing
                        // links are used.
                        if ((q.DocumentQuestionId != q.QuestionId && q.ParentQuestion == null) || (q.DocumentQuestionId == q.QuestionId && q.Subs.Count == 0))
                        {
                            Question mq = null;
                            // All rows sharing the document question, in ordinal order; the row
                            // whose id equals DocumentQuestionId is the head, and when several
                            // rows match, the last one wins.
                            List<Question> list = AccessHelper.ExecuteList<Question>("select * from questions where documentquestionid = " + q.DocumentQuestionId + " order by ordinal", null);
                            foreach (Question xx in list)
                            {
                                if (xx.QuestionId == xx.DocumentQuestionId)
                                {
                                    mq = xx;
                                }
                            }

                            if (mq != null)
                            {
                                // When q is the head, q itself is used so that its own Subs get
                                // filled rather than those of a freshly loaded copy.
                                if (mq.QuestionId == q.QuestionId)
                                {
                                    mq = q;
                                }

                                foreach (Question xx in list)
                                {
                                    if (mq.QuestionId == xx.QuestionId)
                                    {
                                        continue;
                                    }

                                    // q takes the place of its freshly loaded row so that
                                    // ParentQuestion is set on the instance being shown.
                                    if (xx.QuestionId == q.QuestionId)
                                    {
                                        mq.Subs.Add(q);
                                        q.ParentQuestion = mq;
                                    }
                                    else
                                    {
                                        mq.Subs.Add(xx);
                                        xx.ParentQuestion = mq;
                                    }
                                }
                            }
                        }

                        Question sq = null;
                        if (q.ParentQuestion != null)
                        {
                            sq = q.ParentQuestion;
                        }

                        if (sq == null)
                        {
                            if (q.Subs.Count > 0)
                            {
                                sq = q;
                            }
                        }

                        // sq is the group head: the parent when q is a member, or q itself when it
                        // already has subs.
                        if (sq != null)
                        {
                            int start0 = 1;
                            Question xx = sq;
                            if (xx == null)
                            {
                                xx = q;
                            }
                            int count = xx.Subs.Count;

                            // The head is numbered 1 and members count from 2 by their position in
                            // Subs; e.g. q as the second sub gives start 3, and a q missing from
                            // Subs ends at Subs.Count + 1.
                            start = 1;
                            if (q.QuestionId != xx.QuestionId)
                            {
                                foreach (Question x in xx.Subs)
                                {
                                    start = start + 1;
                                    if (x.QuestionId == q.QuestionId)
                                    {
                                        break;
                                    }
                                }
                            }

                            // With a single sub the file is appended plainly; otherwise
                            // ShowYYDocument numbers its placeholders from 1, with a count equal
                            // to Subs.Count.
                            if (start0 == count)
                            {
                                Context.AddFile(axWebOffice1, attrHv.File);
                            }
                            else
                            {
                                this.ShowYYDocument(attrHv.File, start0, count - start0 + 1);
                            }
                        }
                        else
                        {
                            Context.AddFile(axWebOffice1, attrHv.File);
                        }
                    }
                    else
                    {
                        Context.AddFile(axWebOffice1, attrHv.File);
                    }                    
                }

                // The number is written only when group handling set it, just before the question
                // file is appended.
                if (start.HasValue)
                {
                    r = GetRange();
                    r.Text = start.Value + ". ";
                }

                Context.AddFile(axWebOffice1, q.File);

              

                QuestionAttr attrFileAn = q.GetAnwser();
                if (attrFileAn != null && attrFileAn.AttrId > 0)
                {
                    Context.AppendLine(axWebOffice1);

                    r = GetRange();
                    
					// Param2 selects how the answer is shown: "2" or "11" append the answer file
					// under a heading, "1" writes Param1 as text, "3" writes a true or false mark,
					// and any other value depends on the question type.
					if(attrFileAn.Param2 == "2" || attrFileAn.Param2 =="11")
                    {                    	                       
                        r.Text = "参考答案: \r\n";
                        if (attrFileAn.File != null && attrFileAn.File.Length > 0)
                        {
                            Context.AddFile(axWebOffice1, attrFileAn.File);
                        }
                    }
                    else if (attrFileAn.Param2 == "1")
                    { 
						r.Text = "参考答案: " + (attrFileAn.Param1 ?? "").Trim() + "\n";
                    }
                    else if (attrFileAn.Param2 == "3")
                    {
                        // A Param1 of "1", "是" or "对" shows 对; any other value, null included,
                        // shows 错.
                        r.Text = "参考答案：" + ((attrFileAn.Param1 == "1" || attrFileAn.Param1 == "是" || attrFileAn.Param1 == "对") ? "对" : "错") + "\r\n";
                    }
                    else
                    {                    	
                    	r.Text = "参考答案:";
                    	
                    	TypeOfQuestion tq = (TypeOfQuestion)q.QuestionType.QuestionTypeInfo;
                    	// For Jdt and Tkt the answer comes from its file; for other types the text
                    	// is set again to the heading followed by the trimmed Param1, but only
                    	// when Param1 is not empty.
                    	if(tq == TypeOfQuestion.Jdt
                           || tq == TypeOfQuestion.Tkt)
                    	{
                    		if (attrFileAn.File != null && attrFileAn.File.Length > 0)
		                    {
		                        Context.AddFile(axWebOffice1, attrFileAn.File);
		                    }
                    	}
                    	else if (attrFileAn.Param1 != null && attrFileAn.Param1.Length > 0)
                        {
                            r.Text = "参考答案: " + attrFileAn.Param1.Trim() + "\n";
                        }
                    }
                }

                // Each remaining section needs a nonzero AttrId and a non-empty file, and
                // AppendLine separates it from the content before it.
                attrFileAn = q.GetAttr(TypeOfAttr.TingLi);
                if (attrFileAn != null && attrFileAn.AttrId > 0 && attrFileAn.File != null && attrFileAn.File.Length > 0)
                {
                    Context.AppendLine(axWebOffice1);

                    r = GetRange();
                    r.Text = "听力材料:\r\n";
                    Context.AddFile(axWebOffice1, attrFileAn.File);
                }

                attrFileAn = q.GetAttr(TypeOfAttr.Jie);
                if (attrFileAn != null && attrFileAn.AttrId > 0 && attrFileAn.File != null && attrFileAn.File.Length > 0)
                {
                    Context.AppendLine(axWebOffice1);

                    r = GetRange();
                    r.Text = "解析:\r\n";
                    Context.AddFile(axWebOffice1, attrFileAn.File);
                }

                attrFileAn = q.GetAttr(11);
                if (attrFileAn != null && attrFileAn.AttrId > 0 && attrFileAn.File != null && attrFileAn.File.Length > 0)
                {
                    Context.AppendLine(axWebOffice1);

                    r = GetRange();
                    if (r == null)
                    {
                        // A null range here ends the build without the heading or the file of
                        // attribute 11.
                        return;
                    }                    
                    r.Text = "范文:\r\n";
                    Context.AddFile(axWebOffice1, attrFileAn.File);
                }
            }
        }

        /// <summary>
        /// Appends the file and replaces "{0}", "{1}", … in the appended part only, using
        /// consecutive numbers from start. Because count is raised by one, start 1 and count 3 turn
        /// {0} to {3} into 1 to 4, stopping early at the first Replace call that returns false.
        /// Always returns null.
        /// </summary>
        private IRange ShowYYDocument(string file, int start, int count)
        {            
            count++;

            file = Context.GetPath(file);

            // The end position taken before appending marks where the new file starts, so the
            // range below covers only the appended content.
            object o = axWebOffice1.Document.Content.End;
            axWebOffice1.AppendFile(file);

            IDocument doc = axWebOffice1.Document;

            object oo = doc.Content.End;

            IRange r = doc.Range(ref o, ref oo);
            for (int i = 0; i < count; i++)
            {
                if (!r.Replace("{" + i + "}", start + ""))
                {
                    break;
                }
                start = start + 1;
            }

            return null;
        }

        private IRange GetRange()
        {
            // Collapsed range one position before the end of the content, so text written through
            // it goes in front of the document's last character.
            object oo = _document.Content.End - 1;
            return _document.Range(ref oo, ref oo);
        }

        private IRange CreateRange()
        {
            // Collapsed range at the very start of the document.
            object o = 0;
            return _document.Range(ref o, ref o);
        }

		private IContainer components = null;
        public ShowQuestionForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Hides the document control before the base closing logic runs; the close button also
        /// reaches this path through Close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.axWebOffice1.Visible = false;
            base.OnClosing(e);

        }

        private void bgButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bgButton2_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        protected override void Dispose(bool disposing)
        {
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowQuestionForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.axWebOffice1 = new Cloud.DocumentBrowser.OfficeDocument();
			this.bgButton1 = new PrireTor.Controls.BgButton();
			this.bgButton2 = new PrireTor.Controls.BgButton();
			this.panel1.SuspendLayout();
			this.panel10.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.bgButton2);
			this.panel1.Controls.Add(this.bgButton1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(20, 20);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(711, 45);
			this.panel1.TabIndex = 0;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.axWebOffice1);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(20, 65);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(711, 347);
			this.panel10.TabIndex = 5;
			// 
			// axWebOffice1
			// 
			this.axWebOffice1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.axWebOffice1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.axWebOffice1.Location = new System.Drawing.Point(3, 1);
			this.axWebOffice1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.axWebOffice1.Name = "axWebOffice1";
			this.axWebOffice1.Size = new System.Drawing.Size(705, 342);
			this.axWebOffice1.TabIndex = 0;
			this.axWebOffice1.Visible = false;
			// 
			// bgButton1
			// 
			this.bgButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bgButton1.BackgroundImage")));
			this.bgButton1.ButtonText = "关闭";
			this.bgButton1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.bgButton1.Location = new System.Drawing.Point(0, 0);
			this.bgButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.bgButton1.Name = "bgButton1";
			this.bgButton1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.bgButton1.Size = new System.Drawing.Size(101, 32);
			this.bgButton1.TabIndex = 0;
			this.bgButton1.Click += new System.EventHandler(this.bgButton1_Click);
			// 
			// bgButton2
			// 
			this.bgButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bgButton2.BackgroundImage")));
			this.bgButton2.ButtonText = "最大化";
			this.bgButton2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.bgButton2.Location = new System.Drawing.Point(120, 0);
			this.bgButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.bgButton2.Name = "bgButton2";
			this.bgButton2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.bgButton2.Size = new System.Drawing.Size(101, 32);
			this.bgButton2.TabIndex = 1;
			this.bgButton2.Click += new System.EventHandler(this.bgButton2_Click);
			// 
			// ShowQuestionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(751, 432);
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.panel1);
			this.Name = "ShowQuestionForm";
			this.Padding = new System.Windows.Forms.Padding(20);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "试题详解";
			this.panel1.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
