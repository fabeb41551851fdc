/*
 * Ends a weak-spot test by letting the user save the answered paper into a new dated check
 * project, or build a practice paper from the topics answered wrongly. The caller must set View,
 * whose Paper supplies the id and type, and AnalyView, the per-topic error breakdown, before any
 * handler runs; the handlers read both without null checks. The three label buttons save in the
 * same way and differ only in the page they open next.
 */
using PrireTor.Commons;
using PrireTor.Properties;
using PrireTor.Views;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrireTor.Pages
{
    public class AnswerCompleted1 : UserControl
    {
        public AnswerCompleted1()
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
        /// Adds each knowledge point and Zt with at least one wrong answer to the settings. For
        /// example, knowledge points with 2, 0 and 1 errors add only the first and third ids. If
        /// every answer was right, both lists stay empty and CreatePaper still opens.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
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

            var page = new CreatePaper(settings);
            MainForm.ShowPage(page);
        }

        /// <summary>
        /// A combined paper leads to the combine history; any other paper type leads to the plain
        /// paper list.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (_view.Paper is CombineQuestionPaper)
            {
                var page = new CombineHistory();
                MainForm.ShowPage(page);
            }
            else
            {
                var page = new SelectPaper();
                MainForm.ShowPage(page);
            }
        }

        /// <summary>
        /// Every click makes a brand-new project, so two clicks save the result under two projects.
        /// ProjectId is read only after Create has run, so any id Create sets reaches both the link
        /// and SavePage. The name holds only year, month and day, so projects made on the same day
        /// share one name.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            var project = new CheckProject();
            project.DisplayName = DateTime.Now.ToString("yyyy年MM月dd日检测项");
            project.CreateTime = DateTime.Now;
            new ProjectView().Create(project);

            var projectPaper = new ProjectPaper();
            projectPaper.PaperId = View.Paper.PaperId;
            projectPaper.ProjectId = project.ProjectId;
            projectPaper.Project = project;

            new ProjectView().SavePage(AnalyView, projectPaper);


            var page = new SelectPaper();
            page.Project = project;
            MainForm.ShowPage(page);
        }

        /// <summary>
        /// Same save steps as label2_Click, then opens the project list.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            var project = new CheckProject();
            project.DisplayName = DateTime.Now.ToString("yyyy年MM月dd日检测项");
            project.CreateTime = DateTime.Now;
            new ProjectView().Create(project);

            var projectPaper = new ProjectPaper();
            projectPaper.PaperId = View.Paper.PaperId;
            projectPaper.ProjectId = project.ProjectId;
            projectPaper.Project = project;

            new ProjectView().SavePage(AnalyView, projectPaper);


            var page = new ProjectList();
            MainForm.ShowPage(page);
        }

        /// <summary>
        /// Same save steps; the new project goes to ProjectPage so it opens on the result just
        /// saved.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            var project = new CheckProject();
            project.DisplayName = DateTime.Now.ToString("yyyy年MM月dd日检测项");
            project.CreateTime = DateTime.Now;
            new ProjectView().Create(project);

            var projectPaper = new ProjectPaper();
            projectPaper.PaperId = View.Paper.PaperId;
            projectPaper.ProjectId = project.ProjectId;
            projectPaper.Project = project;

            new ProjectView().SavePage(AnalyView, projectPaper);


            var page = new ProjectPage();
            page.Project = project;
            MainForm.ShowPage(page);
        }

        private Label label1;
        private Label label2;
        private Label label3;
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

        /// <summary>
        /// On screen the buttons run left to right as label4, label2, label3, not in name order.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14.5F);
            this.label1.Location = new Point(324, 104);
            this.label1.Name = "label1";
            this.label1.Size = new Size(312, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "本次短板检测已经完成，您可以：";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.Font = new Font("微软雅黑", 17F);
            this.label2.ForeColor = Color.White;
            this.label2.Image = Resources.BgButton;
            this.label2.Location = new Point(326, 188);
            this.label2.Name = "label2";
            this.label2.Size = new Size(286, 129);
            this.label2.TabIndex = 3;
            this.label2.Text = "继续检测\r\n（返回试卷列表）";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.Font = new Font("微软雅黑", 17F);
            this.label3.ForeColor = Color.White;
            this.label3.Image = Resources.BgButton;
            this.label3.Location = new Point(621, 188);
            this.label3.Name = "label3";
            this.label3.Size = new Size(286, 129);
            this.label3.TabIndex = 11;
            this.label3.Text = "查看检测历史";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.Font = new Font("微软雅黑", 17F);
            this.label4.ForeColor = Color.White;
            this.label4.Image = Resources.BgButton;
            this.label4.Location = new Point(28, 188);
            this.label4.Name = "label4";
            this.label4.Size = new Size(286, 129);
            this.label4.TabIndex = 12;
            this.label4.Text = "查看检测结果\r\n（组卷提升）";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // AnswerCompleted1
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("微软雅黑", 10.5F);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "AnswerCompleted1";
            this.Size = new Size(935, 465);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
