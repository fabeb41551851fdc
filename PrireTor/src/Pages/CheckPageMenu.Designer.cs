namespace PrireTor.Pages
{
    partial class CheckPageMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckPageMenu));
            this.panel1 = new System.Windows.Forms.Panel();
            this._bnHistory = new System.Windows.Forms.PictureBox();
            this._bnCreate = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bnCreate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this._bnHistory);
            this.panel1.Controls.Add(this._bnCreate);
            this.panel1.Location = new System.Drawing.Point(3, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 100);
            this.panel1.TabIndex = 0;
            // 
            // _bnHistory
            // 
            this._bnHistory.Image = ((System.Drawing.Image)(resources.GetObject("_bnHistory.Image")));
            this._bnHistory.Location = new System.Drawing.Point(358, 13);
            this._bnHistory.Name = "_bnHistory";
            this._bnHistory.Size = new System.Drawing.Size(244, 74);
            this._bnHistory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._bnHistory.TabIndex = 1;
            this._bnHistory.TabStop = false;
            this._bnHistory.Click += new System.EventHandler(this._bnHistory_Click);
            // 
            // _bnCreate
            // 
            this._bnCreate.Image = ((System.Drawing.Image)(resources.GetObject("_bnCreate.Image")));
            this._bnCreate.Location = new System.Drawing.Point(46, 13);
            this._bnCreate.Name = "_bnCreate";
            this._bnCreate.Size = new System.Drawing.Size(244, 74);
            this._bnCreate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._bnCreate.TabIndex = 0;
            this._bnCreate.TabStop = false;
            this._bnCreate.Click += new System.EventHandler(this._bnCreate_Click);
            // 
            // CheckPageMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CheckPageMenu";
            this.Size = new System.Drawing.Size(634, 445);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bnCreate)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox _bnHistory;
        private System.Windows.Forms.PictureBox _bnCreate;
    }
}
