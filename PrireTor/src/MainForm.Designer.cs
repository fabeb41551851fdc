namespace PrireTor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this._bnHomeView = new System.Windows.Forms.ToolStripButton();
            this._bnProject = new System.Windows.Forms.ToolStripButton();
            this._bnUp = new System.Windows.Forms.ToolStripButton();
            this._bnPapersList = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this._bnErrors = new System.Windows.Forms.ToolStripButton();
            this._bnBack = new System.Windows.Forms.ToolStripButton();
            this._bnReadme = new System.Windows.Forms.ToolStripButton();
            this._bnClose = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(72, 72);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._bnHomeView,
            this._bnProject,
            this._bnUp,
            this._bnPapersList,
            this.toolStripButton3,
            this._bnErrors,
            this._bnBack,
            this._bnReadme,
            this._bnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 2, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(873, 113);
            this.toolStrip1.TabIndex = 0;
            // 
            // _bnHomeView
            // 
            this._bnHomeView.ForeColor = System.Drawing.Color.White;
            this._bnHomeView.Image = ((System.Drawing.Image)(resources.GetObject("_bnHomeView.Image")));
            this._bnHomeView.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnHomeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnHomeView.Name = "_bnHomeView";
            this._bnHomeView.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnHomeView.Size = new System.Drawing.Size(100, 108);
            this._bnHomeView.Text = "返回首页";
            this._bnHomeView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnHomeView.Click += new System.EventHandler(this._bnHomeView_Click);
            // 
            // _bnProject
            // 
            this._bnProject.ForeColor = System.Drawing.Color.White;
            this._bnProject.Image = ((System.Drawing.Image)(resources.GetObject("_bnProject.Image")));
            this._bnProject.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnProject.Name = "_bnProject";
            this._bnProject.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnProject.Size = new System.Drawing.Size(100, 108);
            this._bnProject.Text = "短板检测";
            this._bnProject.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnProject.Click += new System.EventHandler(this._bnProject_Click);
            // 
            // _bnUp
            // 
            this._bnUp.ForeColor = System.Drawing.Color.White;
            this._bnUp.Image = ((System.Drawing.Image)(resources.GetObject("_bnUp.Image")));
            this._bnUp.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnUp.Name = "_bnUp";
            this._bnUp.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnUp.Size = new System.Drawing.Size(100, 108);
            this._bnUp.Text = "短板提升";
            this._bnUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnUp.Click += new System.EventHandler(this._bnUp_Click);
            // 
            // _bnPapersList
            // 
            this._bnPapersList.ForeColor = System.Drawing.Color.White;
            this._bnPapersList.Image = ((System.Drawing.Image)(resources.GetObject("_bnPapersList.Image")));
            this._bnPapersList.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnPapersList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnPapersList.Name = "_bnPapersList";
            this._bnPapersList.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnPapersList.Size = new System.Drawing.Size(100, 108);
            this._bnPapersList.Text = "历年试题";
            this._bnPapersList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnPapersList.Click += new System.EventHandler(this._bnPapersList_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ForeColor = System.Drawing.Color.White;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this.toolStripButton3.Size = new System.Drawing.Size(100, 108);
            this.toolStripButton3.Text = "试卷统计分析";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // _bnErrors
            // 
            this._bnErrors.ForeColor = System.Drawing.Color.White;
            this._bnErrors.Image = ((System.Drawing.Image)(resources.GetObject("_bnErrors.Image")));
            this._bnErrors.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnErrors.Name = "_bnErrors";
            this._bnErrors.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnErrors.Size = new System.Drawing.Size(100, 108);
            this._bnErrors.Text = "错题集";
            this._bnErrors.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnErrors.Click += new System.EventHandler(this._bnErrors_Click);
            // 
            // _bnBack
            // 
            this._bnBack.ForeColor = System.Drawing.Color.White;
            this._bnBack.Image = ((System.Drawing.Image)(resources.GetObject("_bnBack.Image")));
            this._bnBack.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnBack.Name = "_bnBack";
            this._bnBack.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnBack.Size = new System.Drawing.Size(100, 108);
            this._bnBack.Text = "上一步";
            this._bnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnBack.Click += new System.EventHandler(this._bnBack_Click);
            // 
            // _bnReadme
            // 
            this._bnReadme.ForeColor = System.Drawing.Color.White;
            this._bnReadme.Image = ((System.Drawing.Image)(resources.GetObject("_bnReadme.Image")));
            this._bnReadme.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnReadme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnReadme.Name = "_bnReadme";
            this._bnReadme.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnReadme.Size = new System.Drawing.Size(100, 108);
            this._bnReadme.Text = "系统说明";
            this._bnReadme.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnReadme.Click += new System.EventHandler(this._bnReadme_Click);
            // 
            // _bnClose
            // 
            this._bnClose.ForeColor = System.Drawing.Color.White;
            this._bnClose.Image = ((System.Drawing.Image)(resources.GetObject("_bnClose.Image")));
            this._bnClose.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._bnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._bnClose.Name = "_bnClose";
            this._bnClose.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this._bnClose.Size = new System.Drawing.Size(100, 108);
            this._bnClose.Text = "退出系统";
            this._bnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._bnClose.Click += new System.EventHandler(this._bnClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(873, 520);
            this.panel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 113);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(873, 407);
            this.panel1.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(873, 520);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton _bnClose;
        private System.Windows.Forms.ToolStripButton _bnHomeView;
        private System.Windows.Forms.ToolStripButton _bnPapersList;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton _bnErrors;
        private System.Windows.Forms.ToolStripButton _bnProject;
        private System.Windows.Forms.ToolStripButton _bnUp;
        private System.Windows.Forms.ToolStripButton _bnBack;
        private System.Windows.Forms.ToolStripButton _bnReadme;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
    }
}
