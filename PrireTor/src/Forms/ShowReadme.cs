/*
 * Shows the current subject's instructions: on load it opens a document from a per-subject folder
 * under the application directory in the embedded viewer, and the buttons close or maximize the
 * window.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using PrireTor.Windows.Forms;

namespace PrireTor.Forms
{
    public class ShowReadme : FormBase
    {
        private Panel panel1;
        private PrireTor.Controls.BgButton bgButton2;
        private PrireTor.Controls.BgButton bgButton1;
        private Cloud.DocumentBrowser.OfficeDocument axWebOffice;

        private IContainer components = null;

        public ShowReadme()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);


            // The path depends on Context.KmId, e.g. KmId 3 gives BaseDirectory\km3\说明.doc.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "km" + Context.KmId, "说明.doc");

            // A new document is created before the local file is opened into the control.
            axWebOffice.NewDocument();
            axWebOffice.OpenLocalFile(file);
        }
        private void bgButton2_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            axWebOffice.Visible = false;
            base.OnClosing(e);
        }
        /// <summary>
        /// Hides the viewer before closing; OnClosing hides it as well for every other way of
        /// closing.
        /// </summary>
        private void bgButton1_Click(object sender, EventArgs e)
        {
            axWebOffice.Visible = false;
            Close();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowReadme));
            this.panel1 = new System.Windows.Forms.Panel();
            this.bgButton2 = new PrireTor.Controls.BgButton();
            this.bgButton1 = new PrireTor.Controls.BgButton();
            this.axWebOffice = new Cloud.DocumentBrowser.OfficeDocument();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bgButton2);
            this.panel1.Controls.Add(this.bgButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 45);
            this.panel1.TabIndex = 1;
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
            // axWebOffice
            // 
            this.axWebOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebOffice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.axWebOffice.Location = new System.Drawing.Point(10, 55);
            this.axWebOffice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.axWebOffice.Name = "axWebOffice";
            this.axWebOffice.Size = new System.Drawing.Size(606, 315);
            this.axWebOffice.TabIndex = 2;
            this.axWebOffice.Visible = false;
            // 
            // ShowReadme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 380);
            this.Controls.Add(this.axWebOffice);
            this.Controls.Add(this.panel1);
            this.Name = "ShowReadme";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "系统说明";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
