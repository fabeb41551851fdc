/*
 * The home window: one button per subject folder km{N} beside the program that holds a db.mdb,
 * named from the settings file (key km{N}). Choosing a subject points the program at its database
 * and shows the main window, whose 返回首页 comes back here; closing the main window ends the
 * program.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrireTor.Controls;
using PrireTor.Persistents;
using PrireTor.Properties;
using PrireTor.Windows.Forms;

namespace PrireTor
{
    public class HomeForm : FormBase
    {
        private MainForm _main;
        private PictureBox pictureBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;

        public HomeForm()
        {
            InitializeComponent();
            BuildSubjects();
        }

        /// <summary>
        /// 列出程序目录下含 db.mdb 的科目文件夹
        /// </summary>
        private void BuildSubjects()
        {
            var folders = Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory, "km*")
                .Where(d => File.Exists(Path.Combine(d, "db.mdb")))
                .Select(d => Path.GetFileName(d).Substring(2));
            foreach (string km in folders.OrderBy(n => n.Length).ThenBy(n => n))
            {
                int kmId;
                if (!int.TryParse(km, out kmId))
                    continue;
                string name = Context.GetSetting("km" + kmId) ?? "km" + kmId;
                BgButton button = new BgButton();
                button.BackgroundImage = (Image)Resources.ResourceManager.GetObject("g" + name) ?? Resources.BgButton;
                button.ButtonText = name;
                button.Font = new Font("微软雅黑", 12F);
                button.ForeColor = Color.White;
                button.Size = new Size(160, 60);
                button.Margin = new Padding(10);
                button.Tag = kmId;
                button.Click += new EventHandler(subject_Click);
                flowLayoutPanel1.Controls.Add(button);
            }
            label1.Visible = flowLayoutPanel1.Controls.Count == 0;
        }

        private void subject_Click(object sender, EventArgs e)
        {
            BgButton button = (BgButton)sender;
            Open((int)button.Tag, button.ButtonText);
        }

        /// <summary>
        /// 进入科目：设置科目和数据库路径，显示主窗口
        /// </summary>
        public MainForm Open(int kmId, string name)
        {
            if (_main == null || Context.KmId != kmId)
            {
                Context.KmId = kmId;
                AccessHelper.ResetConnectionString();
                if (_main != null)
                    _main.Dispose();
                _main = new MainForm();
                _main.Home = this;
                _main.Text = name;
                _main.WindowState = FormWindowState.Maximized;
                _main.FormClosed += new FormClosedEventHandler(main_FormClosed);
            }
            _main.Show();
            this.Visible = false;
            return _main;
        }

        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Image = Resources.gTitle_gk;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(640, 90);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(20);
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Bottom;
            this.label1.Name = "label1";
            this.label1.Size = new Size(640, 40);
            this.label1.Text = "程序目录下没有找到题库（km1\\db.mdb 等）";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // HomeForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("微软雅黑", 10.5F);
            this.Name = "HomeForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "题库";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
