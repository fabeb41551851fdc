namespace Cloud.DocumentBrowser
{
    partial class OfficeDocument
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfficeDocument));
            this.axOfficeControl1 = new AxOfficeControlLIB.AxOfficeControl();
            ((System.ComponentModel.ISupportInitialize)(this.axOfficeControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // axOfficeControl1
            // 
            this.axOfficeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axOfficeControl1.Enabled = true;
            this.axOfficeControl1.Location = new System.Drawing.Point(0, 0);
            this.axOfficeControl1.Name = "axOfficeControl1";
            this.axOfficeControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axOfficeControl1.OcxState")));
            this.axOfficeControl1.Size = new System.Drawing.Size(707, 418);
            this.axOfficeControl1.TabIndex = 0;
            this.axOfficeControl1.Visible = true;
            // 
            // OfficeDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axOfficeControl1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OfficeDocument";
            this.Size = new System.Drawing.Size(707, 418);
            ((System.ComponentModel.ISupportInitialize)(this.axOfficeControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxOfficeControlLIB.AxOfficeControl axOfficeControl1;
    }
}
