/*
 * The history of weak-spot checks (检测历史): the saved projects with their time and number of
 * papers. The selected project opens in a ProjectPage; its name can be edited in place and is
 * saved through ProjectView.Update; ticked projects are deleted through ProjectView.Clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Persistents;
using PrireTor.Views;

namespace PrireTor.Pages
{
    /// <summary>
    /// Each row's Tag holds its CheckProject, which the open, rename and delete handlers read back;
    /// the row text is only a display copy of it.
    /// </summary>
    public class ProjectList : UserControl
    {
        public ProjectList()
        {
            InitializeComponent();
            controlList1.Columns.Add("检测项", 300);
            controlList1.Columns.Add("检测时间", 180, HorizontalAlignment.Center);
            controlList1.Columns.Add("试卷数", 80, HorizontalAlignment.Center);
            // Ticks and selection are separate: delete acts on every ticked row, while open and
            // rename act on the single selected row that MultiSelect = false allows.
            controlList1.ListView.CheckBoxes = true;
            controlList1.ListView.FullRowSelect = true;
            controlList1.ListView.MultiSelect = false;
            // The rename button's BeginEdit only starts an in-place edit while LabelEdit is on.
            controlList1.ListView.LabelEdit = true;
            controlList1.ListView.AfterLabelEdit += new LabelEditEventHandler(ListView_AfterLabelEdit);
            controlList1.ListView.MouseDoubleClick += new MouseEventHandler(ListView_MouseDoubleClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Rows are filled once, on load, highest ProjectId first.
            foreach (CheckProject project in AccessHelper.ExecuteList<CheckProject>("select * from Projects order by ProjectId desc"))
            {
                // A null name shows as an empty cell, and adding an empty string turns PapersCount
                // into text.
                ListViewItem item = new ListViewItem(project.DisplayName ?? "");
                item.SubItems.Add(project.CreateTime.ToString("yyyy-MM-dd HH:mm"));
                item.SubItems.Add(project.PapersCount + "");
                item.Tag = project;
                controlList1.ListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns the selected row, or warns and returns null so that callers just stop; with
        /// MultiSelect off, index 0 is the whole selection.
        /// </summary>
        private ListViewItem GetSelectedItem()
        {
            if (controlList1.ListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("选择一个检测项!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return controlList1.ListView.SelectedItems[0];
        }

        private void _bnOpen_Click(object sender, EventArgs e)
        {
            ListViewItem item = GetSelectedItem();
            if (item == null)
                return;
            MainForm.ShowPage(new ProjectPage() { Project = (CheckProject)item.Tag });
        }

        /// <summary>
        /// Double-clicking a row does the same as the open button.
        /// </summary>
        private void ListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _bnOpen_Click(sender, e);
        }

        private void _bnRename_Click(object sender, EventArgs e)
        {
            ListViewItem item = GetSelectedItem();
            if (item != null)
                item.BeginEdit();
        }

        /// <summary>
        /// 保存修改后的名称，名称为空时取消修改
        /// </summary>
        private void ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label is null when the edit is cancelled; a blank name is refused as well, and
            // CancelEdit keeps the old text on the row.
            if (e.Label == null || e.Label.Trim().Length == 0)
            {
                e.CancelEdit = true;
                return;
            }
            // e.Item is the row's index, so the row's Tag gives the project; the trimmed name is
            // set on that object and written back through ProjectView.
            CheckProject project = (CheckProject)controlList1.ListView.Items[e.Item].Tag;
            project.DisplayName = e.Label.Trim();
            new ProjectView().Update(project);
        }

        private void _bnDelete_Click(object sender, EventArgs e)
        {
            // Ids are collected before anything changes, and nothing is deleted when no row is
            // ticked.
            List<int> ids = new List<int>();
            foreach (ListViewItem item in controlList1.ListView.CheckedItems)
            {
                ids.Add(((CheckProject)item.Tag).ProjectId);
            }
            if (ids.Count == 0)
            {
                MessageBox.Show("请勾选要删除的检测项!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            new ProjectView().Clear(ids);
            // Rows are removed from the end backwards so that RemoveAt(i) never shifts a row that
            // has not been visited yet. With four rows where rows 1 and 2 are ticked: i = 3 is
            // kept, i = 2 is removed, and i = 1 still points at the other ticked row.
            for (int i = controlList1.ListView.Items.Count - 1; i >= 0; i--)
            {
                if (controlList1.ListView.Items[i].Checked)
                    controlList1.ListView.Items.RemoveAt(i);
            }
        }

        #region 组件设计
        private IContainer components = null;
        private Panel panel1;
        private BgButton _bnOpen;
        private BgButton _bnRename;
        private BgButton _bnDelete;
        private ControlList controlList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every button sits at y = 16 with height 32 in the 64-high panel; lefts 0, 140 and 240
        /// with widths 130 and 90 leave 10-pixel gaps.
        /// </summary>
        private BgButton CreateButton(string text, int left, int width, EventHandler click)
        {
            BgButton button = new BgButton();
            button.BackgroundImage = PrireTor.Properties.Resources.BgButton;
            button.ButtonText = text;
            button.Location = new Point(left, 16);
            button.Size = new Size(width, 32);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// The list is added before the panel, so the panel docks to the top first and the list
        /// fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this._bnOpen = CreateButton("查看检测结果", 0, 130, new EventHandler(this._bnOpen_Click));
            this._bnRename = CreateButton("重命名", 140, 90, new EventHandler(this._bnRename_Click));
            this._bnDelete = CreateButton("删除勾选的检测项", 240, 160, new EventHandler(this._bnDelete_Click));
            this.controlList1 = new ControlList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._bnOpen);
            this.panel1.Controls.Add(this._bnRename);
            this.panel1.Controls.Add(this._bnDelete);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(780, 64);
            // 
            // controlList1
            // 
            this.controlList1.Dock = DockStyle.Fill;
            this.controlList1.Header = "检测历史";
            this.controlList1.Name = "controlList1";
            // 
            // ProjectList
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.controlList1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 10.5F);
            this.Name = "ProjectList";
            this.Padding = new Padding(27, 0, 27, 17);
            this.Size = new Size(834, 445);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
