/*
 * Ends an improvement paper with two choices: reopen the combine history, or build another paper
 * from what was still answered wrongly. AnalyView must be set before label3 is clicked, because
 * its error breakdown is read without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrireTor.Properties;
using PrireTor.Commons;
using PrireTor.Views;

namespace PrireTor.Pages
{
    public class AnswerCompleted2 : UserControl
    {
        public AnswerCompleted2()
        {
            InitializeComponent();
        }

        private AnswerQuestionView _view;
        private AnalyView _analyView;

        public AnswerQuestionView View
        {
            get { return _view; }
            set { _view = value; }
        }

        public AnalyView AnalyView
        {
            get { return _analyView; }
            set { _analyView = value; }
        }

        /// <summary>
        /// Reads no result data, so it works even when View and AnalyView are unset.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            var page = new CombineHistory();
            MainForm.ShowPage(page);
        }

        /// <summary>
        /// Collects the ids of knowledge points, Zts and question types that still have wrong
        /// answers. This is wider than the filter used after a weak-spot test, which leaves
        /// question types out. An entry with zero errors is skipped, so a perfect paper gives empty
        /// lists.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            var settings = new CombineSettings();
            foreach (var item in _analyView.Knowledges)
            {
                if (item.ErrorQuestions.Count > 0)
                {
                    settings.Knowledges.Add(item.Item.KnowledgeId);
                }
            }

            foreach (var item in _analyView.Zts)
            {
                if (item.ErrorQuestions.Count > 0)
                {
                    settings.Zts.Add(item.Item.ZtId);
                }
            }

            foreach (var item in _analyView.QuestionTypes)
            {
                if (item.ErrorQuestions.Count > 0)
                {
                    settings.QuestionTypes.Add(item.Item.TypeId);
                }
            }

            var page = new CreatePaper(settings);
            MainForm.ShowPage(page);
        }

        private Label label2;
        private Label label1;
        private Label label3;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14.5F);
            this.label1.Location = new Point(310, 84);
            this.label1.Name = "label1";
            this.label1.Size = new Size(272, 27);
            this.label1.TabIndex = 4;
            this.label1.Text = "本次提升已经完成，您可以：";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.Font = new Font("微软雅黑", 17F);
            this.label2.ForeColor = Color.White;
            this.label2.Image = Resources.BgButton;
            this.label2.Location = new Point(485, 233);
            this.label2.Name = "label2";
            this.label2.Size = new Size(286, 129);
            this.label2.TabIndex = 6;
            this.label2.Text = "查看组卷历史";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.Font = new Font("微软雅黑", 17F);
            this.label3.ForeColor = Color.White;
            this.label3.Image = Resources.BgButton;
            this.label3.Location = new Point(156, 233);
            this.label3.Name = "label3";
            this.label3.Size = new Size(286, 129);
            this.label3.TabIndex = 7;
            this.label3.Text = "继续提升\r\n（使用结果组卷）";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // AnswerCompleted2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "AnswerCompleted2";
            this.Size = new Size(925, 567);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
