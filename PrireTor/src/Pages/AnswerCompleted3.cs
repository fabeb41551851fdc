/*
 * Shown after a check that already belongs to a project, so its buttons only navigate and never
 * save. The caller must set Project before label2 or label3 is clicked, since both pass it on
 * unchanged. label4 opens the full project list and needs nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Properties;
using PrireTor.Views;

namespace PrireTor.Pages
{
    public class AnswerCompleted3 : UserControl
    {
        public AnswerCompleted3()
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
        /// Passes the existing project on, so ProjectPage opens the project this check belongs to.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            var page = new ProjectPage();
            page.Project = Project;
            MainForm.ShowPage(page);
        }

        public CheckProject Project { get; set; }

        /// <summary>
        /// No new project is made here, unlike the save buttons after a weak-spot test; SelectPaper
        /// receives the existing one.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            var page = new SelectPaper();
            page.Project = Project;
            MainForm.ShowPage(page);
        }

        private void label4_Click(object sender, EventArgs e)
        {
            var page = new ProjectList();
            MainForm.ShowPage(page);
        }

        private Label label3;
        private Label label2;
        private Label label1;
        private Label label4;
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
            this.label3 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14.5F);
            this.label1.Location = new Point(291, 78);
            this.label1.Name = "label1";
            this.label1.Size = new Size(252, 27);
            this.label1.TabIndex = 8;
            this.label1.Text = "本次检测已完成，您可以：";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.Font = new Font("微软雅黑", 17F);
            this.label3.ForeColor = Color.White;
            this.label3.Image = Resources.BgButton;
            this.label3.Location = new Point(9, 162);
            this.label3.Name = "label3";
            this.label3.Size = new Size(286, 129);
            this.label3.TabIndex = 10;
            this.label3.Text = "查看检测结果\r\n（组卷提升）";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.Font = new Font("微软雅黑", 17F);
            this.label2.ForeColor = Color.White;
            this.label2.Image = Resources.BgButton;
            this.label2.Location = new Point(301, 162);
            this.label2.Name = "label2";
            this.label2.Size = new Size(286, 129);
            this.label2.TabIndex = 9;
            this.label2.Text = "继续检测\r\n（返回试卷列表）";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.Font = new Font("微软雅黑", 17F);
            this.label4.ForeColor = Color.White;
            this.label4.Image = Resources.BgButton;
            this.label4.Location = new Point(593, 162);
            this.label4.Name = "label4";
            this.label4.Size = new Size(286, 129);
            this.label4.TabIndex = 11;
            this.label4.Text = "查看检测历史";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // AnswerCompleted3
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "AnswerCompleted3";
            this.Size = new Size(889, 368);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
