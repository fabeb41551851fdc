/*
 * Lists past combined papers from the CombinePapers table as owner-drawn rows and sends each row's
 * image cells to viewing, answering or recombining that paper. OnLoad fills the rows and stores
 * each CombineQuestionPaper in its row's Tag, which every handler reads back. A paper combined
 * more than once first pops contextMenuStrip1 with one entry per combination. The shared _view
 * flag tells the menu handler whether that choice opens a ShowPaper page or an
 * AnswerQuestion page. Recombining goes through contextMenuStrip2 to CombineView.Combine, and
 * deleting checked rows goes through CombineView.Clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Forms;
using PrireTor.Persistents;
using PrireTor.Views;
using PrireTor.Windows.Forms;

namespace PrireTor.Pages
{
    public partial class CombineHistory : UserControl
    {
        #region Fields
        /// <summary>
        /// Set just before contextMenuStrip1 is shown: true when its choice should open the paper
        /// for viewing, false when it should open it for answering. contextMenuStrip1_ItemClicked
        /// reads it, so every path that shows that menu must set it first.
        /// </summary>
        private bool _view = false;
        #endregion

        #region Constructor
        public CombineHistory()
        {
            InitializeComponent();
            // Both layouts have the same eight columns in the same order; only the last one (题型)
            // differs, 1080 wide for KmId 6 or 8 and 380 otherwise.
            if (Context.KmId == 6 || Context.KmId == 8)
            {
                controlList1.ListView.Columns.Add("时间", 140, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add("组卷次数", 80, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add("标题"  , 280, HorizontalAlignment.Center);
                // Columns 3, 4 and 5 carry no text; ListView_DrawSubItem2 paints a button image
                // into each, and ListView_SubItemClicked maps clicks on them to view, answer and
                // recombine.
                controlList1.ListView.Columns.Add(" ", 95);
                controlList1.ListView.Columns.Add("操作", 95, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add(" ", 95);
                controlList1.ListView.Columns.Add("选项", 390, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add("题型", 1080, HorizontalAlignment.Center);
            }
            else
            {
                controlList1.ListView.Columns.Add("时间", 140, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add("组卷次数", 80, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add("标题", 280, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add(" ", 95);
                controlList1.ListView.Columns.Add("操作", 95, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add(" ", 95);
                controlList1.ListView.Columns.Add("选项", 390, HorizontalAlignment.Center);
                controlList1.ListView.Columns.Add("题型", 380, HorizontalAlignment.Center);
            }
            // Check boxes mark rows for the bulk delete in pictureBox1_Click, separate from the
            // selection that the menu handlers read.
            controlList1.ListView.CheckBoxes = true;
            contextMenuStrip1.ItemClicked += contextMenuStrip1_ItemClicked;
            controlList1.ListView.SubItemClicked += ListView_SubItemClicked;
            controlList1.ListView.DrawSubItem2 += ListView_DrawSubItem2;
        }

        /// <summary>
        /// Column 3 gets the view image, 4 the answer image and 5 the recombine image, each drawn
        /// at its natural size from the cell's top-left corner. The hidden PictureBoxes serve only
        /// as image sources here, and every other column falls back to default drawing.
        /// </summary>
        private void ListView_DrawSubItem2(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                e.Graphics.DrawImage(_bnViewPaper.Image, e.Bounds.X, e.Bounds.Y, _bnViewPaper.Image.Width, _bnViewPaper.Image.Height);
            }
            else if (e.ColumnIndex == 5)
            {
                e.Graphics.DrawImage(_bnAngain.Image, e.Bounds.X, e.Bounds.Y, _bnAngain.Image.Width, _bnAngain.Image.Height);
            }
            else if (e.ColumnIndex == 4)
            {
                e.Graphics.DrawImage(_bnAnswerPaper.Image, e.Bounds.X, e.Bounds.Y, _bnAnswerPaper.Image.Width, _bnAnswerPaper.Image.Height);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Dispatches on the clicked column index, matching the images drawn in
        /// ListView_DrawSubItem2; clicks on any other column do nothing here.
        /// </summary>
        private void ListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (e.SubItem == 3)
            {
                _view = true;
                CombineQuestionPaper cqp = (CombineQuestionPaper)e.Item.Tag;
                // A single combination opens directly. Otherwise the user first picks a
                // combination, and the Tag of the chosen menu entry is later written to
                // CurrentIdx.
                if (cqp.CombineTimes == 1)
                {
                    var s = new ShowPaper();
                    MainForm.ShowPage(s);
                    s.Paper = cqp;
                }
                else
                {
                    // The menu is rebuilt on every click so it holds exactly CombineTimes entries
                    // for this paper; e.g. CombineTimes 3 gives 第1次组卷试题 through 第3次组卷试题.
                    contextMenuStrip1.Items.Clear();
                    for (int i = 0; i < cqp.CombineTimes; i++)
                    {
                        var item = new ToolStripMenuItem("第" + (i + 1) + "次组卷试题");
                        item.Tag = (i + 1);
                        contextMenuStrip1.Items.Add(item);
                    }
                    // MousePosition is in screen coordinates; converting it to ListView client
                    // coordinates opens the menu under the cursor.
                    var p = controlList1.ListView.PointToClient(MousePosition);
                    contextMenuStrip1.Show(controlList1.ListView, p);
                }
            }
            else if (e.SubItem == 4)
            {
                _view = false;
                CombineQuestionPaper cqp = (CombineQuestionPaper)e.Item.Tag;
                if (cqp.CombineTimes == 1)
                {
                    MainForm.ShowPage(new AnswerQuestion() { Paper = cqp });
                }
                else
                {
                    contextMenuStrip1.Items.Clear();
                    for (int i = 0; i < cqp.CombineTimes; i++)
                    {
                        var item = new ToolStripMenuItem("第" + (i + 1) + "次组卷试题");
                        item.Tag = (i + 1);
                        contextMenuStrip1.Items.Add(item);
                    }
                    var p = controlList1.ListView.PointToClient(MousePosition);
                    contextMenuStrip1.Show(controlList1.ListView, p);
                }
            }
            else if (e.SubItem == 5)
            {
                var p = controlList1.ListView.PointToClient(MousePosition);
                // Offers recombining either from all questions or without the questions already
                // combined; both handlers take the paper from the selected row.
                contextMenuStrip2.Show(controlList1.ListView, p);
            }
        }

        /// <summary>
        /// Takes the paper from the first selected row, sets its CurrentIdx from the menu entry's
        /// Tag and opens it according to _view.
        /// </summary>
        void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            CombineQuestionPaper cqp = (CombineQuestionPaper)controlList1.ListView.SelectedItems[0].Tag;
            cqp.CurrentIdx = (int)e.ClickedItem.Tag;
            if (_view)
            {
                var s = new ShowPaper();
                MainForm.ShowPage(s);
                s.Paper = cqp;
            }
            else
            {
                MainForm.ShowPage(new AnswerQuestion() { Paper = cqp });
            }
        }
        #endregion

        #region Override methods
        /// <summary>
        /// Loads every stored combination in descending paperid order and adds one row per paper.
        /// Sub-items must be added in column order: time, combine count, title, three empty cells
        /// for the drawn buttons, the options summary, then Info1.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            var cqps = AccessHelper.ExecuteList<CombineQuestionPaper>(
                "select * from CombinePapers order by paperid desc"
            );
            foreach (var c in cqps)
            {
                var item = new ListViewItem("" + c.CreateTime);
                item.SubItems.Add("" + c.CombineTimes);
                item.SubItems.Add(c.DisplayName);
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                // A count of 0 is shown as 所有. E.g. SourcesCount 0, KnowledgesCount 3, ZtsCount 0
                // and NdxsCount 2, with KmId 5 and ShowNdxs true, give 来源(所有) 知识点(3) 专题(所有)
                // 难度系数(2).
                string nr = "来源(" + (c.SourcesCount == 0 ? "所有" : "" + c.SourcesCount) + ")";

                // For KmId 2 or 9 the summary stops at the source count. For KmId 8 and above the
                // 专题 part is left out, and the difficulty part appears only when Context.ShowNdxs
                // is set.
                if (Context.KmId != 2 && Context.KmId != 9)
                {
                    if (!Context.ShowNdxs)
                    {
                        nr += " 知识点(" + (c.KnowledgesCount == 0 ? "所有" : "" + c.KnowledgesCount) + ")";
                        nr += Context.KmId >= 8 ? "" : " 专题(" + (c.ZtsCount == 0 ? "所有" : "" + c.ZtsCount) + ")";
                    }
                    else
                    {
                        nr += " 知识点(" + (c.KnowledgesCount == 0 ? "所有" : "" + c.KnowledgesCount) + ")";
                        nr += Context.KmId >= 8 ? "" : " 专题(" + (c.ZtsCount == 0 ? "所有" : "" + c.ZtsCount) + ")";
                        nr += " 难度系数(" + (c.NdxsCount == 0 ? "所有" : "" + c.NdxsCount) + ")";
                    }
                }
                item.SubItems.Add(nr);
                item.SubItems.Add(c.Info1);
                // Every handler recovers the paper through this Tag and casts it straight to
                // CombineQuestionPaper.
                item.Tag = c;
                controlList1.ListView.Items.Add(item);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Works like the column-3 click but on the first selected row, and warns when no row is
        /// selected. The combination menu drops down just below the button.
        /// </summary>
        private void _bnViewPaper_Click(object sender, EventArgs e)
        {
            if (controlList1.ListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("选择一个试卷!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _view = true;
            CombineQuestionPaper cqp = (CombineQuestionPaper)controlList1.ListView.SelectedItems[0].Tag;
            if (cqp.CombineTimes == 1)
            {
                var s = new ShowPaper();
                MainForm.ShowPage(s);
                s.Paper = cqp;
            }
            else
            {
                contextMenuStrip1.Items.Clear();
                for (int i = 0; i < cqp.CombineTimes; i++)
                {
                    var item = new ToolStripMenuItem("第" + (i + 1) + "次组卷试题");
                    item.Tag = (i + 1);
                    contextMenuStrip1.Items.Add(item);
                }
                contextMenuStrip1.Show(_bnViewPaper, new Point(0, _bnViewPaper.Height));
            }
        }
        /// <summary>
        /// Works like the column-4 click for the first selected row; a single combination goes
        /// straight to the AnswerQuestion page.
        /// </summary>
        private void _bnAnswerPaper_Click(object sender, EventArgs e)
        {
            if (controlList1.ListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("选择一个试卷!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _view = false;
            CombineQuestionPaper p = (CombineQuestionPaper)controlList1.ListView.SelectedItems[0].Tag;
            if (p.CombineTimes == 1)
            {
                MainForm.ShowPage(new AnswerQuestion() { Paper = p });
            }
            else
            {
                contextMenuStrip1.Items.Clear();
                for (int i = 0; i < p.CombineTimes; i++)
                {
                    var item = new ToolStripMenuItem("第" + (i + 1) + "次组卷试题");
                    item.Tag = (i + 1);
                    contextMenuStrip1.Items.Add(item);
                }
                contextMenuStrip1.Show(_bnAnswerPaper, new Point(0, _bnViewPaper.Height));
            }
        }
        private void _bnAngain_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Deletes the checked papers: CombineView.Clear receives their PaperIds first, and only
        /// then are the rows removed from the list.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            var paperIds = new List<int>(controlList1.ListView.CheckedItems.Count);
            foreach (ListViewItem lvi in controlList1.ListView.CheckedItems)
            {
                paperIds.Add(((CombineQuestionPaper)lvi.Tag).PaperId);
            }
            new CombineView().Clear(paperIds);

            // Walks backwards so that removing a row does not shift the indices still to be
            // visited; e.g. with rows 0 to 4 and rows 1 and 3 checked, removing 3 first leaves row
            // 1 at its index.
            for (int i = controlList1.ListView.Items.Count - 1; i >= 0; i--)
            {
                if (controlList1.ListView.Items[i].Checked)
                {
                    controlList1.ListView.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Handles the 不包含已组试题 entry: it calls ShowLayer, recombines the selected paper with
        /// Combine's flag set to true, then opens that same paper object for answering.
        /// </summary>
        private void noAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.ShowLayer();
            var cqp = (CombineQuestionPaper)controlList1.ListView.SelectedItems[0].Tag;

            new CombineView().Combine(cqp, true);

            MainForm.ShowPage(new AnswerQuestion() { Paper = cqp });
        }

        /// <summary>
        /// Same steps as the handler above but passes false, for the 从所有试题中组卷 entry.
        /// </summary>
        private void _allItem_Click(object sender, EventArgs e)
        {
            MainForm.ShowLayer();
            var cqp = (CombineQuestionPaper)controlList1.ListView.SelectedItems[0].Tag;

            new CombineView().Combine(cqp, false);

            MainForm.ShowPage(new AnswerQuestion() { Paper = cqp });
        }
        #endregion

    }
}
