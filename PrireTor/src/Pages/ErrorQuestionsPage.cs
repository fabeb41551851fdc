/*
 * Runs a page that lists wrongly answered questions, filters them by checked knowledge points or
 * question types, and shows a double-clicked question in an embedded document control.
 * QueryQuestions fills the list, and each row's Tag holds the question object that the delete,
 * detail and paper-building handlers read back. The detail view keeps its document in _document,
 * which GetRange and CreateRange use, so both helpers only work after a double-click has created
 * one. Building a paper writes a paper row and its question rows in one database transaction, then
 * opens the answering page on the new paper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Persistents;

using Cloud.DocumentBrowser;
using PrireTor.Views;
using System.Data.OleDb;

namespace PrireTor.Pages {
	public class ErrorQuestionsPage : UserControl {
		/// <summary>
		/// Replaced on every double-click by a new document, and the target of every range the
		/// detail view writes into.
		/// </summary>
		IDocument _document;
		PrireTor.Controls.ControlList controlList1;
		private Panel panel1;
		private SplitContainer splitContainer1;
		private Panel panel2;
		private Panel panel4;
		private OfficeDocument axWebOffice1;
		private PrireTor.Controls.BgButton bgButton1;
		private Label label1;
		private SplitContainer splitContainer2;
		private PrireTor.Windows.Forms.TabControlEx tabControlEx1;
		private TabPage tabPage1;
		private Panel _pnKnowledge;
		private PrireTor.Windows.Forms.TreeViewEx _tvKnowledges;
		private TabPage tabPage4;
		private PrireTor.Windows.Forms.TreeViewEx _qtViews;
		private ImageList imageList1;
		private Label label2;
		private PrireTor.Controls.BgButton bgButton2;
		private PrireTor.Controls.BgButton bgButton3;
		private System.ComponentModel.IContainer components = null;

		public ErrorQuestionsPage() {
			InitializeComponent();

			// Checkboxes are needed because delete and combine act on checked rows, while
			// double-click acts on the selected row.
			this.controlList1.ListView.CheckBoxes = true;
			controlList1.Columns.Add("检查时间", 120, HorizontalAlignment.Center);
			controlList1.Columns.Add("错误次数", 80, HorizontalAlignment.Center);
			controlList1.Columns.Add("试题", 390, HorizontalAlignment.Center);
			controlList1.Columns.Add("来源", 380, HorizontalAlignment.Center);

			this.controlList1.ListView.MouseDoubleClick += new MouseEventHandler(ListView_MouseDoubleClick);
		}

		/// <summary>
		/// Recurses over the points, tagging each node with its KnowledgeId. Nodes with children
		/// get image 1 and gray text, and leaves keep image 0.
		/// </summary>
		private void BuildKnowledgeTree(TreeNodeCollection nodes, List<KnowledgePoint> points) {
			TreeNode node;
			foreach (KnowledgePoint subPoint in points) {
				node = new TreeNode(subPoint.DisplayName, 0, 0);
				nodes.Add(node);
				node.Tag = subPoint.KnowledgeId;
				if (subPoint.SubPoints.Count > 0) {
					node.ImageIndex = node.SelectedImageIndex = 1;
					node.ForeColor = Color.Gray;
					this.BuildKnowledgeTree(node.Nodes, subPoint.SubPoints);
				}
			}
		}

		private void BuildKnowledgeTree() {
			this.BuildKnowledgeTree(this._tvKnowledges.Nodes, KnowledgePoint.TopKnowledgePoints);
		}

		private void ListView_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (this.controlList1.ListView.SelectedItems.Count == 0) return;

			// Starts a fresh document each time, so details from a previously opened question
			// never carry over.
			this.axWebOffice1.NewDocument();
			this._document = this.axWebOffice1.Document;
			// PageSettings is read as "left:right", for example "2.5:3", which gives a left margin
			// of 2.5 and a right margin of 3. A value without a colon fails at margins[1].
			if (Context.PageSettings != null && Context.PageSettings.Length > 0) {
				string[] margins = Context.PageSettings.Split(':');
				this._document.LeftMargin = float.Parse(margins[0]);
				this._document.RightMargin = float.Parse(margins[1]);
			}
			Question question = (Question)this.controlList1.ListView.SelectedItems[0].Tag;
			// Attributes are loaded lazily, only when none are present yet.
			if (question.Attrs.Count == 0) {
				question.LoadAttrs();
			}
			Context.AddFile(this.axWebOffice1, question.File);

			IRange range = null;

			//insert description
			QuestionType type = QuestionType.GetTypeById(question.TypeId);
			// The range is collapsed at position 0, so the type description lands before the
			// question content that AddFile just inserted.
			if (type != null && type.Description != null && type.Description.Length > 0) {
				range = this.CreateRange();
				range.SetFontName("宋体");
				range.SetFontSize(12);
				range.Text = "\t" + type.Description + "\r\n";
			}

			QuestionAttr attr = question.GetAnwser();
			if (attr != null && attr.AttrId > 0) {
				Context.AppendLine(this.axWebOffice1);
				range = this.GetRange();
				// The answer layout depends on Param2. "2" and "11" show a heading plus an
				// attached file, and "1" shows Param1 as text. "3" renders Param1 values "1", "是"
				// or "对" as 对 and anything else as 错.
				if (attr.Param2 == "2" || attr.Param2 == "11") {
					range.Text = "参考答案: \r\n";
					if (attr.File != null && attr.File.Length > 0) {
						Context.AddFile(this.axWebOffice1, attr.File);
					}
				}
				else if (attr.Param2 == "1") {
					range.Text = "参考答案: " + (attr.Param1 ?? "").Trim() + "\n";
				}
				else if (attr.Param2 == "3") {
					range.Text = "参考答案：" + ((attr.Param1 == "1" || attr.Param1 == "是" || attr.Param1 == "对") ? "对" : "错") + "\r\n";
				}
				else {
					range.Text = "参考答案:";
					// In this fallback, the question's type decides between a file answer and a
					// text answer.
					TypeOfQuestion q = (TypeOfQuestion)question.QuestionType.QuestionTypeInfo;
					//填空题、填图题
					if (q == TypeOfQuestion.Jdt || q == TypeOfQuestion.Tkt) {
						if (attr.File != null && attr.File.Length > 0) {
							Context.AddFile(this.axWebOffice1, attr.File);
						}
					}
					else if (attr.Param1 != null && attr.Param1.Length > 0) {
						// Replaces the bare heading written just above with the heading plus the
						// trimmed text.
						range.Text = "参考答案: " + attr.Param1.Trim() + "\n";
					}
				}
			}

			//听力材料
			attr = question.GetAttr(TypeOfAttr.TingLi);
			// Each section is written only when its attribute exists and carries a file.
			// AppendLine runs first so the heading starts on a new line at the end.
			if (attr != null && attr.AttrId > 0 && attr.File != null && attr.File.Length > 0) {
				Context.AppendLine(this.axWebOffice1);
				range = this.GetRange();
				range.Text = "听力材料:\r\n";
				Context.AddFile(this.axWebOffice1, attr.File);
			}

			//解析
			attr = question.GetAttr(TypeOfAttr.Jie);
			if (attr != null && attr.AttrId > 0 && attr.File != null && attr.File.Length > 0) {
				Context.AppendLine(this.axWebOffice1);
				range = this.GetRange();
				range.Text = "解析:\r\n";
				Context.AddFile(this.axWebOffice1, attr.File);
			}
		}

		private IRange GetRange() {
			// Collapses to one position before the content's end, which is just ahead of the final
			// paragraph mark, so new text is appended to the end.
			object o = this._document.Content.End - 1;
			return this._document.Range(ref o, ref o);
		}

		private IRange CreateRange() {
			object o = 0;
			return this._document.Range(ref o, ref o);
		}
		
		/// <summary>
		/// 查询错题
		/// </summary>
		/// <param name="knowledges"></param>
		/// <param name="types"></param>
		private void QueryQuestions(string knowledges, string types) {
			// OnLoad passes two empty strings for the initial listing. Rows are collected into an
			// array and added in one AddRange call.
			this.controlList1.ListView.Items.Clear();
			List<TheErrorQuestion> questions = (new ErrorsView()).GetErrorQuestions(knowledges, types);

			ListViewItem[] items = new ListViewItem[questions.Count];
			for (int i = 0; i < questions.Count; i++) {
				ListViewItem item = new ListViewItem(questions[i].LastErrorTime.ToString("MM月dd日") ?? "");
				item.SubItems.Add(questions[i].ErrorTimes.ToString());
				item.SubItems.Add(questions[i].Description);
				item.SubItems.Add(questions[i].DisplayName);
				items[i] = item;
				item.Tag = questions[i];
			}
			this.controlList1.ListView.Items.AddRange(items);
		}

		protected override void OnLoad(EventArgs e) {
			this.QueryQuestions("", "");
			this.BuildKnowledgeTree();
			this.BuildQuestionTypes();
		}

		private void BuildQuestionTypes() {
			TreeNode node;

			foreach (QuestionType type in QuestionType.Types) {
				node = new TreeNode(type.DisplayName, 1, 1);
				node.Tag = type.TypeId;
				this._qtViews.Nodes.Add(node);
			}
		}

		private void bgButton1_Click(object sender, EventArgs e) {
			ErrorsView view = new ErrorsView();
			// Walks backward so that removing item i does not shift the indices still to be
			// visited. Each checked row is deleted from the store first and then removed from the
			// list.
			for (int i = this.controlList1.ListView.Items.Count - 1; i >= 0; i--) {
				if (this.controlList1.ListView.Items[i].Checked) {
					Question q = (Question)this.controlList1.ListView.Items[i].Tag;
					view.DeleteQuestion(q.QuestionId);
					this.controlList1.ListView.Items[i].Remove();
				}
			}
		}

		private void GetKnowledgeIds(TreeNodeCollection nodes, StringBuilder sb) {
			foreach (TreeNode node in nodes) {
				// Only leaves contribute their Tag, so a checked parent adds nothing unless its
				// children are checked. Each id is followed by a comma.
				if (node.Nodes.Count == 0) {
					if (node.Checked) {
						sb.Append(node.Tag + ",");
					}
				}
				else {
					this.GetKnowledgeIds(node.Nodes, sb);
				}
			}
		}

		private void bgButton2_Click(object sender, EventArgs e) {
			StringBuilder sb = new StringBuilder("");
			this.GetKnowledgeIds(_tvKnowledges.Nodes, sb);
			// Drops the trailing comma, so checked leaves 3 and 7 give "3,7," and then "3,7".
			if (sb.Length > 0) { sb.Length -= 1; }
			string ks = sb.ToString();
			string qt = "";

			// Question types are a flat list, so only top-level nodes are read. Checking types 2
			// and 5 gives qt = "2,5".
			foreach (TreeNode node in this._qtViews.Nodes) {
				if (node.Checked) {
					qt += (qt.Length == 0 ? "" : ",") + node.Tag;
				}
			}

			this.QueryQuestions(ks, qt);
		}

		/// <summary>
		/// 用选择的试题组卷
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgButton3_Click(object sender, EventArgs e) {
			if (this.controlList1.ListView.CheckedItems.Count == 0) {
				MessageBox.Show("请选择要组卷的试题", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Dictionary<int, int> typesMap = new Dictionary<int, int>();
			TheErrorQuestion q = null;
			foreach (ListViewItem item in this.controlList1.ListView.CheckedItems) {
				q = item.Tag as TheErrorQuestion;
				// The key is DocumentQuestionId when it is set and QuestionId otherwise. Rows that
				// share a key collapse to one entry, and the last row's TypeId wins.
				if (q.DocumentQuestionId != 0) {
					typesMap[q.DocumentQuestionId] = q.TypeId;
				}
				else {
					typesMap[q.QuestionId] = q.TypeId;
				}
			}

			CombineQuestionPaper paper = new CombineQuestionPaper();

			using (OleDbConnection conn = AccessHelper.GetConnection()) {
				conn.Open();
				using (OleDbTransaction tran = conn.BeginTransaction()) {
					int paperId = 0;
					// OleDb parameters are positional, so the nine values must follow the column
					// order in the statement.
					using (OleDbCommand cmd = new OleDbCommand("insert into CombinePapers(DisplayName, [CreateTime], TypesCount, SourcesCount, NdxsCount, ZtsCount, KnowledgesCount, Info1, Info2, CombineTimes) values(?, ?, ?, ?, ?, ?, ?, ?, ?, 1)", tran.Connection, tran)) {
						cmd.Parameters.Add("?", OleDbType.VarChar).Value = "错题集组卷";
						cmd.Parameters.Add("?", OleDbType.Date).Value = DateTime.Now;
						cmd.Parameters.Add("?", OleDbType.Integer).Value = 0;
						cmd.Parameters.Add("?", OleDbType.Integer).Value = 0;
						cmd.Parameters.Add("?", OleDbType.Integer).Value = 0;
						cmd.Parameters.Add("?", OleDbType.Integer).Value = 0;
						cmd.Parameters.Add("?", OleDbType.Integer).Value = 0;
						cmd.Parameters.Add("?", OleDbType.VarChar).Value = "";
						cmd.Parameters.Add("?", OleDbType.VarChar).Value = "";
						cmd.ExecuteNonQuery();

						cmd.Parameters.Clear();
						// Runs on the same connection and transaction, right after the insert, so
						// it returns the id of the paper row just created.
						cmd.CommandText = "select @@identity";
						paperId = cmd.ExecuteScalar<int>();
						cmd.Parameters.Clear();

						// The same command is reused, and only parameters 2 and 3 change per
						// entry, setting TypeId and QuestionId. PaperId and TimeId stay fixed.
						cmd.CommandText = "insert into CombineQuestions(PaperId, TimeId, TypeId, QuestionId) values(?, ?, ?, ?)";
						cmd.Parameters.AddWithValue("?", paperId);
						cmd.Parameters.AddWithValue("?", 1);
						cmd.Parameters.Add("?", OleDbType.Integer);
						cmd.Parameters.Add("?", OleDbType.Integer);

						foreach (var kv in typesMap) {
							cmd.Parameters[2].Value = kv.Value;
							cmd.Parameters[3].Value = kv.Key;
							cmd.ExecuteNonQuery();
						}
						paper.PaperId = paperId;
						paper.CurrentIdx = 1;
						paper.DisplayName = "错题集组卷";
					}
					// Nothing is committed until every question row is inserted. If an exception
					// is thrown earlier, disposing the uncommitted transaction rolls the inserts
					// back.
					tran.Commit();

					// The new page receives the paper already positioned at index 1.
					MainForm.ShowPage(new AnswerQuestion() {
						Paper = paper
					});
				}
			}
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// The components container only holds designer parts such as imageList1. Child
			// controls are disposed by the base call.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorQuestionsPage));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.bgButton2 = new PrireTor.Controls.BgButton();
			this.bgButton1 = new PrireTor.Controls.BgButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.tabControlEx1 = new PrireTor.Windows.Forms.TabControlEx();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this._pnKnowledge = new System.Windows.Forms.Panel();
			this._tvKnowledges = new PrireTor.Windows.Forms.TreeViewEx();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this._qtViews = new PrireTor.Windows.Forms.TreeViewEx();
			this.controlList1 = new PrireTor.Controls.ControlList();
			this.panel4 = new System.Windows.Forms.Panel();
			this.axWebOffice1 = new Cloud.DocumentBrowser.OfficeDocument();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.bgButton3 = new PrireTor.Controls.BgButton();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.tabControlEx1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this._pnKnowledge.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.bgButton3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.bgButton2);
			this.panel1.Controls.Add(this.bgButton1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(680, 44);
			this.panel1.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(292, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "勾选知识点或题型";
			// 
			// bgButton2
			// 
			this.bgButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bgButton2.BackgroundImage")));
			this.bgButton2.ButtonText = "筛选错题";
			this.bgButton2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.bgButton2.Location = new System.Drawing.Point(414, 7);
			this.bgButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.bgButton2.Name = "bgButton2";
			this.bgButton2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.bgButton2.Size = new System.Drawing.Size(109, 32);
			this.bgButton2.TabIndex = 1;
			this.bgButton2.Click += new System.EventHandler(this.bgButton2_Click);
			// 
			// bgButton1
			// 
			this.bgButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bgButton1.BackgroundImage")));
			this.bgButton1.ButtonText = "从错题列表中删除选择的试题";
			this.bgButton1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.bgButton1.Location = new System.Drawing.Point(21, 7);
			this.bgButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.bgButton1.Name = "bgButton1";
			this.bgButton1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.bgButton1.Size = new System.Drawing.Size(238, 32);
			this.bgButton1.TabIndex = 0;
			this.bgButton1.Click += new System.EventHandler(this.bgButton1_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 44);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.panel4);
			this.splitContainer1.Panel2.Controls.Add(this.panel2);
			this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
			this.splitContainer1.Size = new System.Drawing.Size(680, 383);
			this.splitContainer1.SplitterDistance = 190;
			this.splitContainer1.TabIndex = 5;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Location = new System.Drawing.Point(20, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.tabControlEx1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.controlList1);
			this.splitContainer2.Size = new System.Drawing.Size(640, 190);
			this.splitContainer2.SplitterDistance = 315;
			this.splitContainer2.TabIndex = 1;
			// 
			// tabControlEx1
			// 
			this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
			this.tabControlEx1.BackColor = System.Drawing.Color.Empty;
			this.tabControlEx1.BorderColor = System.Drawing.Color.FromArgb(86, 175, 186);
			this.tabControlEx1.Controls.Add(this.tabPage1);
			this.tabControlEx1.Controls.Add(this.tabPage4);
			this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
			this.tabControlEx1.Name = "tabControlEx1";
			this.tabControlEx1.SelectedIndex = 0;
			this.tabControlEx1.Size = new System.Drawing.Size(315, 190);
			this.tabControlEx1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this._pnKnowledge);
			this.tabPage1.Location = new System.Drawing.Point(4, 26);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(307, 160);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = " 知识点 ";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// _pnKnowledge
			// 
			this._pnKnowledge.Controls.Add(this._tvKnowledges);
			this._pnKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnKnowledge.Location = new System.Drawing.Point(0, 0);
			this._pnKnowledge.Name = "_pnKnowledge";
			this._pnKnowledge.Size = new System.Drawing.Size(307, 160);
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
			this._tvKnowledges.Location = new System.Drawing.Point(0, 0);
			this._tvKnowledges.Name = "_tvKnowledges";
			this._tvKnowledges.SelectedImageIndex = 0;
			this._tvKnowledges.Size = new System.Drawing.Size(307, 160);
			this._tvKnowledges.TabIndex = 1;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "star.png");
			this.imageList1.Images.SetKeyName(1, "attibutes.png");
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this._qtViews);
			this.tabPage4.Location = new System.Drawing.Point(4, 26);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(307, 160);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "题型";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// _qtViews
			// 
			this._qtViews.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._qtViews.CheckBoxes = true;
			this._qtViews.Dock = System.Windows.Forms.DockStyle.Fill;
			this._qtViews.ImageIndex = 0;
			this._qtViews.ImageList = this.imageList1;
			this._qtViews.ItemHeight = 24;
			this._qtViews.Location = new System.Drawing.Point(0, 0);
			this._qtViews.Name = "_qtViews";
			this._qtViews.SelectedImageIndex = 0;
			this._qtViews.Size = new System.Drawing.Size(307, 160);
			this._qtViews.TabIndex = 0;
			// 
			// controlList1
			// 
			this.controlList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlList1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.controlList1.Header = "双击试题以查看详细信息";
			this.controlList1.Location = new System.Drawing.Point(0, 0);
			this.controlList1.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
			this.controlList1.Name = "controlList1";
			this.controlList1.Size = new System.Drawing.Size(321, 190);
			this.controlList1.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.axWebOffice1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(20, 35);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(640, 134);
			this.panel4.TabIndex = 2;
			// 
			// axWebOffice1
			// 
			this.axWebOffice1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.axWebOffice1.Enabled = true;
			this.axWebOffice1.Location = new System.Drawing.Point(1, 1);
			this.axWebOffice1.Name = "axWebOffice1";
			this.axWebOffice1.Size = new System.Drawing.Size(637, 188);
			this.axWebOffice1.TabIndex = 2;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(20, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(640, 35);
			this.panel2.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(86, 175, 186);
			this.label1.Location = new System.Drawing.Point(3, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "试题详解";
			// 
			// bgButton3
			// 
			this.bgButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bgButton3.BackgroundImage")));
			this.bgButton3.ButtonText = "使用选择的试题组卷";
			this.bgButton3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.bgButton3.Location = new System.Drawing.Point(531, 7);
			this.bgButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.bgButton3.Name = "bgButton3";
			this.bgButton3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.bgButton3.Size = new System.Drawing.Size(177, 32);
			this.bgButton3.TabIndex = 3;
			this.bgButton3.Click += new System.EventHandler(this.bgButton3_Click);
			// 
			// ErrorQuestionsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ErrorQuestionsPage";
			this.Size = new System.Drawing.Size(680, 427);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.tabControlEx1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this._pnKnowledge.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
