namespace PrireTor.Pages
{
    partial class CombineHistory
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombineHistory));
            this.panel1 = new System.Windows.Forms.Panel();
            this._bnAnswerPaper = new System.Windows.Forms.PictureBox();
            this._bnViewPaper = new System.Windows.Forms.PictureBox();
            this._bnAngain = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._allItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不包含已组试题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.controlList1 = new PrireTor.Controls.ControlList();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnAnswerPaper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bnViewPaper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bnAngain)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this._bnAnswerPaper);
            this.panel1.Controls.Add(this._bnViewPaper);
            this.panel1.Controls.Add(this._bnAngain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(27, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
            this.panel1.Size = new System.Drawing.Size(522, 71);
            this.panel1.TabIndex = 2;
            // 
            // _bnAnswerPaper
            // 
            this._bnAnswerPaper.Image = ((System.Drawing.Image)(resources.GetObject("_bnAnswerPaper.Image")));
            this._bnAnswerPaper.Location = new System.Drawing.Point(131, 21);
            this._bnAnswerPaper.Name = "_bnAnswerPaper";
            this._bnAnswerPaper.Size = new System.Drawing.Size(92, 21);
            this._bnAnswerPaper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._bnAnswerPaper.TabIndex = 5;
            this._bnAnswerPaper.TabStop = false;
            this._bnAnswerPaper.Visible = false;
            this._bnAnswerPaper.Click += new System.EventHandler(this._bnAnswerPaper_Click);
            // 
            // _bnViewPaper
            // 
            this._bnViewPaper.Image = ((System.Drawing.Image)(resources.GetObject("_bnViewPaper.Image")));
            this._bnViewPaper.Location = new System.Drawing.Point(2, -2);
            this._bnViewPaper.Name = "_bnViewPaper";
            this._bnViewPaper.Size = new System.Drawing.Size(92, 21);
            this._bnViewPaper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._bnViewPaper.TabIndex = 4;
            this._bnViewPaper.TabStop = false;
            this._bnViewPaper.Visible = false;
            this._bnViewPaper.Click += new System.EventHandler(this._bnViewPaper_Click);
            // 
            // _bnAngain
            // 
            this._bnAngain.Image = ((System.Drawing.Image)(resources.GetObject("_bnAngain.Image")));
            this._bnAngain.Location = new System.Drawing.Point(258, 25);
            this._bnAngain.Name = "_bnAngain";
            this._bnAngain.Size = new System.Drawing.Size(92, 21);
            this._bnAngain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._bnAngain.TabIndex = 3;
            this._bnAngain.TabStop = false;
            this._bnAngain.Visible = false;
            this._bnAngain.Click += new System.EventHandler(this._bnAngain_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._allItem,
            this.不包含已组试题ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(173, 48);
            // 
            // _allItem
            // 
            this._allItem.Name = "_allItem";
            this._allItem.Size = new System.Drawing.Size(172, 22);
            this._allItem.Text = "从所有试题中组卷";
            this._allItem.Click += new System.EventHandler(this._allItem_Click);
            // 
            // 不包含已组试题ToolStripMenuItem
            // 
            this.不包含已组试题ToolStripMenuItem.Name = "不包含已组试题ToolStripMenuItem";
            this.不包含已组试题ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.不包含已组试题ToolStripMenuItem.Text = "不包含已组试题";
            this.不包含已组试题ToolStripMenuItem.Click += new System.EventHandler(this.noAllToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(378, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(141, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // controlList1
            // 
            this.controlList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlList1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.controlList1.Header = "查看组卷历史";
            this.controlList1.Location = new System.Drawing.Point(27, 71);
            this.controlList1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.controlList1.Name = "controlList1";
            this.controlList1.Size = new System.Drawing.Size(522, 322);
            this.controlList1.TabIndex = 4;
            // 
            // CombineHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlList1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CombineHistory";
            this.Padding = new System.Windows.Forms.Padding(27, 0, 27, 17);
            this.Size = new System.Drawing.Size(576, 410);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnAnswerPaper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bnViewPaper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bnAngain)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox _bnAngain;
        private System.Windows.Forms.PictureBox _bnAnswerPaper;
        private System.Windows.Forms.PictureBox _bnViewPaper;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private PrireTor.Controls.ControlList controlList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem _allItem;
        private System.Windows.Forms.ToolStripMenuItem 不包含已组试题ToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
