namespace PrireTor.Pages
{
    partial class CreatePaper
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label _lbPaperName;
        private System.Windows.Forms.PictureBox _bnStartCombine;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button _bnKnowUn;
        private System.Windows.Forms.Button _bnKnowAll;
        private System.Windows.Forms.Button _bnKnowCol;
        private System.Windows.Forms.Button _bnKnowExp;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button _bnPaperUn;
        private System.Windows.Forms.Button _bnPaperAll;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button _bnZtUn;
        private System.Windows.Forms.Button _bnZtAll;
        private System.Windows.Forms.TextBox _tbName;
        private System.Windows.Forms.TextBox _selector;
        private System.Windows.Forms.Label label2;
        private PrireTor.Windows.Forms.TreeViewEx _tvKnowledges;
        private PrireTor.Windows.Forms.TreeViewEx _tvZts;
        private PrireTor.Windows.Forms.ListViewEx _lvPapers;
        private PrireTor.Windows.Forms.TabControlEx tabControlEx1;
        private PrireTor.Controls.EXListView _qtView;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel _pnZt;
        private System.Windows.Forms.Panel _pnKnowledge;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label4;
        private PrireTor.Windows.Forms.ListViewEx listViewEx1;
        private System.Windows.Forms.Panel pnWL;
        private System.Windows.Forms.RadioButton rbW;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbL;

        struct QuestionCountControl
        {
            public System.Windows.Forms.TextBox TextBox;
            public System.Windows.Forms.ListViewItem Item;
            public int SubItem;
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePaper));
            this.panel1 = new System.Windows.Forms.Panel();
            this._tbName = new System.Windows.Forms.TextBox();
            this._bnStartCombine = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._lbPaperName = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControlEx1 = new PrireTor.Windows.Forms.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._pnZt = new System.Windows.Forms.Panel();
            this._tvZts = new PrireTor.Windows.Forms.TreeViewEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this._bnZtUn = new System.Windows.Forms.Button();
            this._bnZtAll = new System.Windows.Forms.Button();
            this._pnKnowledge = new System.Windows.Forms.Panel();
            this._tvKnowledges = new PrireTor.Windows.Forms.TreeViewEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this._selector = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._bnKnowUn = new System.Windows.Forms.Button();
            this._bnKnowAll = new System.Windows.Forms.Button();
            this._bnKnowCol = new System.Windows.Forms.Button();
            this._bnKnowExp = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this._lvPapers = new PrireTor.Windows.Forms.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnWL = new System.Windows.Forms.Panel();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbL = new System.Windows.Forms.RadioButton();
            this.rbW = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._bnPaperUn = new System.Windows.Forms.Button();
            this._bnPaperAll = new System.Windows.Forms.Button();
            this._qtView = new PrireTor.Controls.EXListView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.listViewEx1 = new PrireTor.Windows.Forms.ListViewEx();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnStartCombine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this._pnZt.SuspendLayout();
            this.panel5.SuspendLayout();
            this._pnKnowledge.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnWL.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._tbName);
            this.panel1.Controls.Add(this._bnStartCombine);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this._lbPaperName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(20, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
            this.panel1.Size = new System.Drawing.Size(979, 55);
            this.panel1.TabIndex = 1;
            // 
            // _tbName
            // 
            this._tbName.Location = new System.Drawing.Point(99, 20);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(289, 26);
            this._tbName.TabIndex = 5;
            // 
            // _bnStartCombine
            // 
            this._bnStartCombine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._bnStartCombine.Image = ((System.Drawing.Image)(resources.GetObject("_bnStartCombine.Image")));
            this._bnStartCombine.Location = new System.Drawing.Point(700, 14);
            this._bnStartCombine.Name = "_bnStartCombine";
            this._bnStartCombine.Size = new System.Drawing.Size(122, 34);
            this._bnStartCombine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._bnStartCombine.TabIndex = 4;
            this._bnStartCombine.TabStop = false;
            this._bnStartCombine.Click += new System.EventHandler(this._bnStartCombine_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(837, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(137, 34);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(555, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(139, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // _lbPaperName
            // 
            this._lbPaperName.AutoSize = true;
            this._lbPaperName.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbPaperName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._lbPaperName.Location = new System.Drawing.Point(0, 22);
            this._lbPaperName.Name = "_lbPaperName";
            this._lbPaperName.Size = new System.Drawing.Size(65, 20);
            this._lbPaperName.TabIndex = 1;
            this._lbPaperName.Text = "组卷名称";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "star.png");
            this.imageList1.Images.SetKeyName(1, "attibutes.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(20, 55);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControlEx1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._qtView);
            this.splitContainer1.Panel2.Controls.Add(this.panel7);
            this.splitContainer1.Panel2.Controls.Add(this.listViewEx1);
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Size = new System.Drawing.Size(979, 325);
            this.splitContainer1.SplitterDistance = 374;
            this.splitContainer1.TabIndex = 2;
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControlEx1.BackColor = System.Drawing.Color.Empty;
            this.tabControlEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.tabControlEx1.Controls.Add(this.tabPage1);
            this.tabControlEx1.Controls.Add(this.tabPage4);
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new System.Drawing.Size(374, 325);
            this.tabControlEx1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._pnZt);
            this.tabPage1.Controls.Add(this._pnKnowledge);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(366, 295);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " 知识点 ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // _pnZt
            // 
            this._pnZt.Controls.Add(this._tvZts);
            this._pnZt.Controls.Add(this.panel5);
            this._pnZt.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnZt.Location = new System.Drawing.Point(0, 0);
            this._pnZt.Name = "_pnZt";
            this._pnZt.Size = new System.Drawing.Size(366, 295);
            this._pnZt.TabIndex = 12;
            // 
            // _tvZts
            // 
            this._tvZts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tvZts.CheckBoxes = true;
            this._tvZts.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvZts.ImageIndex = 0;
            this._tvZts.ImageList = this.imageList1;
            this._tvZts.ItemHeight = 24;
            this._tvZts.Location = new System.Drawing.Point(0, 37);
            this._tvZts.Name = "_tvZts";
            this._tvZts.SelectedImageIndex = 0;
            this._tvZts.Size = new System.Drawing.Size(366, 258);
            this._tvZts.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel5.Controls.Add(this._bnZtUn);
            this.panel5.Controls.Add(this._bnZtAll);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(366, 37);
            this.panel5.TabIndex = 1;
            // 
            // _bnZtUn
            // 
            this._bnZtUn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnZtUn.FlatAppearance.BorderSize = 0;
            this._bnZtUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnZtUn.ForeColor = System.Drawing.Color.White;
            this._bnZtUn.Location = new System.Drawing.Point(70, 3);
            this._bnZtUn.Name = "_bnZtUn";
            this._bnZtUn.Size = new System.Drawing.Size(61, 29);
            this._bnZtUn.TabIndex = 3;
            this._bnZtUn.Text = "反选";
            this._bnZtUn.UseVisualStyleBackColor = false;
            this._bnZtUn.Click += new System.EventHandler(this._bnZtUn_Click);
            // 
            // _bnZtAll
            // 
            this._bnZtAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnZtAll.FlatAppearance.BorderSize = 0;
            this._bnZtAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnZtAll.ForeColor = System.Drawing.Color.White;
            this._bnZtAll.Location = new System.Drawing.Point(3, 3);
            this._bnZtAll.Name = "_bnZtAll";
            this._bnZtAll.Size = new System.Drawing.Size(61, 29);
            this._bnZtAll.TabIndex = 2;
            this._bnZtAll.Text = "全选";
            this._bnZtAll.UseVisualStyleBackColor = false;
            this._bnZtAll.Click += new System.EventHandler(this._bnZtAll_Click);
            // 
            // _pnKnowledge
            // 
            this._pnKnowledge.Controls.Add(this._tvKnowledges);
            this._pnKnowledge.Controls.Add(this.panel2);
            this._pnKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnKnowledge.Location = new System.Drawing.Point(0, 0);
            this._pnKnowledge.Name = "_pnKnowledge";
            this._pnKnowledge.Size = new System.Drawing.Size(366, 295);
            this._pnKnowledge.TabIndex = 13;
            // 
            // _tvKnowledges
            // 
            this._tvKnowledges.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tvKnowledges.CheckBoxes = true;
            this._tvKnowledges.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvKnowledges.ImageIndex = 0;
            this._tvKnowledges.ImageList = this.imageList1;
            this._tvKnowledges.ItemHeight = 24;
            this._tvKnowledges.Location = new System.Drawing.Point(0, 37);
            this._tvKnowledges.Name = "_tvKnowledges";
            this._tvKnowledges.SelectedImageIndex = 0;
            this._tvKnowledges.Size = new System.Drawing.Size(366, 258);
            this._tvKnowledges.TabIndex = 1;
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
            this.panel2.Size = new System.Drawing.Size(366, 37);
            this.panel2.TabIndex = 0;
            // 
            // _selector
            // 
            this._selector.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this._selector.Font = new System.Drawing.Font("微软雅黑", 11F);
            this._selector.ImeMode = System.Windows.Forms.ImeMode.Off;
            this._selector.Location = new System.Drawing.Point(350, 5);
            this._selector.Name = "_selector";
            this._selector.Size = new System.Drawing.Size(257, 27);
            this._selector.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(254, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "知识点检索：";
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
            this._bnKnowUn.Click += new System.EventHandler(this._bnKnowUn_Click);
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
            this._bnKnowAll.Click += new System.EventHandler(this._bnKnowAll_Click);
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
            this._bnKnowCol.Click += new System.EventHandler(this._bnKnowCol_Click);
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
            this._bnKnowExp.Click += new System.EventHandler(this._bnKnowExp_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this._lvPapers);
            this.tabPage4.Controls.Add(this.panel3);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(366, 295);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "试卷来源";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // _lvPapers
            // 
            this._lvPapers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lvPapers.CheckBoxes = true;
            this._lvPapers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._lvPapers.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvPapers.DoubleClickActivation = false;
            this._lvPapers.FullRowSelect = true;
            this._lvPapers.HeaderBackground = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this._lvPapers.HeaderBorder = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this._lvPapers.Location = new System.Drawing.Point(0, 77);
            this._lvPapers.Name = "_lvPapers";
            this._lvPapers.OwnerDraw = true;
            this._lvPapers.Size = new System.Drawing.Size(366, 218);
            this._lvPapers.TabIndex = 2;
            this._lvPapers.UseCompatibleStateImageBehavior = false;
            this._lvPapers.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "年份";
            this.columnHeader1.Width = 83;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "试卷";
            this.columnHeader2.Width = 407;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel3.Controls.Add(this.pnWL);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this._bnPaperUn);
            this.panel3.Controls.Add(this._bnPaperAll);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(366, 77);
            this.panel3.TabIndex = 1;
            // 
            // pnWL
            // 
            this.pnWL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnWL.Controls.Add(this.rbAll);
            this.pnWL.Controls.Add(this.rbL);
            this.pnWL.Controls.Add(this.rbW);
            this.pnWL.Location = new System.Drawing.Point(139, 42);
            this.pnWL.Name = "pnWL";
            this.pnWL.Size = new System.Drawing.Size(213, 29);
            this.pnWL.TabIndex = 6;
            this.pnWL.Visible = false;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbAll.Location = new System.Drawing.Point(110, 0);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(55, 29);
            this.rbAll.TabIndex = 2;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "所有";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // rbL
            // 
            this.rbL.AutoSize = true;
            this.rbL.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbL.Location = new System.Drawing.Point(55, 0);
            this.rbL.Name = "rbL";
            this.rbL.Size = new System.Drawing.Size(55, 29);
            this.rbL.TabIndex = 1;
            this.rbL.Text = "理科";
            this.rbL.UseVisualStyleBackColor = true;
            // 
            // rbW
            // 
            this.rbW.AutoSize = true;
            this.rbW.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbW.Location = new System.Drawing.Point(0, 0);
            this.rbW.Name = "rbW";
            this.rbW.Size = new System.Drawing.Size(55, 29);
            this.rbW.TabIndex = 0;
            this.rbW.Text = "文科";
            this.rbW.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Location = new System.Drawing.Point(90, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(262, 29);
            this.panel4.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "试卷年份：";
            // 
            // _bnPaperUn
            // 
            this._bnPaperUn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._bnPaperUn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnPaperUn.FlatAppearance.BorderSize = 0;
            this._bnPaperUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnPaperUn.ForeColor = System.Drawing.Color.White;
            this._bnPaperUn.Location = new System.Drawing.Point(72, 41);
            this._bnPaperUn.Name = "_bnPaperUn";
            this._bnPaperUn.Size = new System.Drawing.Size(61, 29);
            this._bnPaperUn.TabIndex = 3;
            this._bnPaperUn.Text = "反选";
            this._bnPaperUn.UseVisualStyleBackColor = false;
            this._bnPaperUn.Click += new System.EventHandler(this._bnPaperUn_Click);
            // 
            // _bnPaperAll
            // 
            this._bnPaperAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._bnPaperAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(175)))), ((int)(((byte)(186)))));
            this._bnPaperAll.FlatAppearance.BorderSize = 0;
            this._bnPaperAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnPaperAll.ForeColor = System.Drawing.Color.White;
            this._bnPaperAll.Location = new System.Drawing.Point(5, 41);
            this._bnPaperAll.Name = "_bnPaperAll";
            this._bnPaperAll.Size = new System.Drawing.Size(61, 29);
            this._bnPaperAll.TabIndex = 2;
            this._bnPaperAll.Text = "全选";
            this._bnPaperAll.UseVisualStyleBackColor = false;
            this._bnPaperAll.Click += new System.EventHandler(this._bnPaperAll_Click);
            // 
            // _qtView
            // 
            this._qtView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._qtView.CheckBoxes = true;
            this._qtView.ControlPadding = 4;
            this._qtView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._qtView.FullRowSelect = true;
            this._qtView.Location = new System.Drawing.Point(0, 56);
            this._qtView.Name = "_qtView";
            this._qtView.OwnerDraw = true;
            this._qtView.Size = new System.Drawing.Size(601, 269);
            this._qtView.TabIndex = 4;
            this._qtView.UseCompatibleStateImageBehavior = false;
            this._qtView.View = System.Windows.Forms.View.Details;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Controls.Add(this.label4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 24);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(601, 32);
            this.panel7.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(20, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "标题";
            // 
            // listViewEx1
            // 
            this.listViewEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx1.DoubleClickActivation = false;
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.HeaderBackground = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.listViewEx1.HeaderBorder = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.listViewEx1.Location = new System.Drawing.Point(0, 24);
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.OwnerDraw = true;
            this.listViewEx1.Size = new System.Drawing.Size(601, 301);
            this.listViewEx1.TabIndex = 3;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButton2);
            this.panel6.Controls.Add(this.radioButton1);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(601, 24);
            this.panel6.TabIndex = 0;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton2.Location = new System.Drawing.Point(204, 0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(111, 24);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "使用专题组卷";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButton1.Location = new System.Drawing.Point(79, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(125, 24);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "使用知识点组卷";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "组卷选项：";
            // 
            // CreatePaper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CreatePaper";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 10);
            this.Size = new System.Drawing.Size(1019, 390);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bnStartCombine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlEx1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this._pnZt.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this._pnKnowledge.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnWL.ResumeLayout(false);
            this.pnWL.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
