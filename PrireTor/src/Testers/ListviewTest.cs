/*
 * Test form that shows a ListViewEx in owner-drawn details view with two columns, above a docked
 * panel holding a search box and four flat buttons. The designer adds three rows and the
 * constructor appends one more.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrireTor.Commons;

namespace PrireTor.Testers
{
	public class ListviewTest : System.Windows.Forms.Form
	{
		private PrireTor.Windows.Forms.ListViewEx listViewEx1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel _pnKnowledge;
        private Panel panel2;
        private TextBox _selector;
        private Label label2;
        private Button _bnKnowUn;
        private Button _bnKnowAll;
        private Button _bnKnowCol;
        private Button _bnKnowExp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		public ListviewTest()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This runs after InitializeComponent, so this row lands fourth, after the three
			// designer rows, with "mm" as its second-column sub-item.
			ListViewItem lvitem = new ListViewItem("aaaa");
			lvitem.SubItems.Add("mm");
            this.listViewEx1.Items.Add(lvitem);
		}

        private void listViewEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ListviewTest_Load(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call; the designer container is
			// released then, before the base form cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("第一个");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("第二个");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("bbbb");
            this.listViewEx1 = new PrireTor.Windows.Forms.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this._pnKnowledge = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._selector = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._bnKnowUn = new System.Windows.Forms.Button();
            this._bnKnowAll = new System.Windows.Forms.Button();
            this._bnKnowCol = new System.Windows.Forms.Button();
            this._bnKnowExp = new System.Windows.Forms.Button();
            this._pnKnowledge.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewEx1
            // 
            this.listViewEx1.AllowColumnReorder = true;
            this.listViewEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewEx1.DoubleClickActivation = false;
            this.listViewEx1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.HeaderBackground = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.listViewEx1.HeaderBorder = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.listViewEx1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listViewEx1.Location = new System.Drawing.Point(60, 41);
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.OwnerDraw = true;
            this.listViewEx1.Size = new System.Drawing.Size(350, 38);
            this.listViewEx1.TabIndex = 0;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            this.listViewEx1.SelectedIndexChanged += new System.EventHandler(this.listViewEx1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "中文";
            this.columnHeader1.Width = 112;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 105;
            // 
            // _pnKnowledge
            // 
            this._pnKnowledge.Controls.Add(this.panel2);
            this._pnKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnKnowledge.Location = new System.Drawing.Point(0, 0);
            this._pnKnowledge.Name = "_pnKnowledge";
            this._pnKnowledge.Size = new System.Drawing.Size(833, 393);
            this._pnKnowledge.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel2.Controls.Add(this._selector);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this._bnKnowUn);
            this.panel2.Controls.Add(this._bnKnowAll);
            this.panel2.Controls.Add(this._bnKnowCol);
            this.panel2.Controls.Add(this._bnKnowExp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(833, 37);
            this.panel2.TabIndex = 0;
            // 
            // _selector
            // 
            this._selector.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this._selector.Font = new System.Drawing.Font("微软雅黑", 11F);
            this._selector.Location = new System.Drawing.Point(326, 5);
            this._selector.Name = "_selector";
            this._selector.Size = new System.Drawing.Size(257, 27);
            this._selector.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(254, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "简拼检索：";
            // 
            // _bnKnowUn
            // 
            this._bnKnowUn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnKnowUn.FlatAppearance.BorderSize = 0;
            this._bnKnowUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnKnowUn.ForeColor = System.Drawing.Color.White;
            this._bnKnowUn.Location = new System.Drawing.Point(187, 5);
            this._bnKnowUn.Name = "_bnKnowUn";
            this._bnKnowUn.Size = new System.Drawing.Size(61, 29);
            this._bnKnowUn.TabIndex = 3;
            this._bnKnowUn.Text = "反选";
            this._bnKnowUn.UseVisualStyleBackColor = false;
            // 
            // _bnKnowAll
            // 
            this._bnKnowAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnKnowAll.FlatAppearance.BorderSize = 0;
            this._bnKnowAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnKnowAll.ForeColor = System.Drawing.Color.White;
            this._bnKnowAll.Location = new System.Drawing.Point(126, 5);
            this._bnKnowAll.Name = "_bnKnowAll";
            this._bnKnowAll.Size = new System.Drawing.Size(61, 29);
            this._bnKnowAll.TabIndex = 2;
            this._bnKnowAll.Text = "全选";
            this._bnKnowAll.UseVisualStyleBackColor = false;
            // 
            // _bnKnowCol
            // 
            this._bnKnowCol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnKnowCol.FlatAppearance.BorderSize = 0;
            this._bnKnowCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnKnowCol.ForeColor = System.Drawing.Color.White;
            this._bnKnowCol.Location = new System.Drawing.Point(65, 5);
            this._bnKnowCol.Name = "_bnKnowCol";
            this._bnKnowCol.Size = new System.Drawing.Size(61, 29);
            this._bnKnowCol.TabIndex = 1;
            this._bnKnowCol.Text = "合并";
            this._bnKnowCol.UseVisualStyleBackColor = false;
            // 
            // _bnKnowExp
            // 
            this._bnKnowExp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnKnowExp.FlatAppearance.BorderSize = 0;
            this._bnKnowExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnKnowExp.ForeColor = System.Drawing.Color.White;
            this._bnKnowExp.Location = new System.Drawing.Point(4, 5);
            this._bnKnowExp.Name = "_bnKnowExp";
            this._bnKnowExp.Size = new System.Drawing.Size(61, 29);
            this._bnKnowExp.TabIndex = 0;
            this._bnKnowExp.Text = "展开";
            this._bnKnowExp.UseVisualStyleBackColor = false;
            // 
            // ListviewTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 393);
            this.Controls.Add(this._pnKnowledge);
            this.Controls.Add(this.listViewEx1);
            this.Name = "ListviewTest";
            this.Text = "ListviewTest";
            this.Load += new System.EventHandler(this.ListviewTest_Load);
            this._pnKnowledge.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
