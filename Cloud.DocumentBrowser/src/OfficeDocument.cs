/*
 * Wraps the OfficeControl ActiveX in a user control that stays hidden until a new document is
 * created. Opening, saving, printing and templates go straight to the ActiveX, while replace,
 * append, content and range calls go through a suite-specific controller. That controller is built
 * in the first document-open event: the suite name is detected once, kept in a static shared by
 * every instance, and used to load the matching assembly by reflection. Controller-backed members
 * therefore work only after a document has opened.
 */
using System;
using System.Windows.Forms;
using AxOfficeControlLIB;
using System.IO;

namespace Cloud.DocumentBrowser
{
    public partial class OfficeDocument : UserControl
    {
        /// <summary>
        /// Shared by all instances, so once it is detected or set, later instances skip detection
        /// and reuse it.
        /// </summary>
        private static string  _ControlerType;
        private IOfficeControler _controler;
        /// <summary>
        /// The most recently constructed instance, which HideControl acts on.
        /// </summary>
        private static OfficeDocument _instance;
        private static string _newFile;

        public static string ControlerType
        {
            get {  return OfficeDocument._ControlerType; }
            set { OfficeDocument._ControlerType = value;}
        }

        public static bool IsWps
        {
            // A null type counts as WPS, so this reports true before any detection; the match
            // ignores case, so both "WPS" and "wps" count.
            get { return _ControlerType == null || _ControlerType.ToLower().Contains("wps"); }
        }
        public bool Toolbars
        {
            set { }
            get { return this.axOfficeControl1.Toolbars; }
        }

        /// <summary>
        /// 获取当前打开的文档
        /// </summary>
        public IDocument Document
        {
            get
            {
                // With no active document this yields null without touching the controller.
                if (this.axOfficeControl1.ActiveDocument == null)
                    return null;
                return this._controler.GetDocument();
            }
        }

        /// <summary>
        /// 初始化文档控件
        /// </summary>
        public OfficeDocument()
        {
            InitializeComponent();

            _instance = this;

            // Starts hidden; within this class only NewDocument makes it visible again.
            this.Visible = false;
            // Subscribed here, not on load, so the first document, opened while hidden, reaches it.
            this.axOfficeControl1.OnDocumentOpened += axOfficeControl1_OnDocumentOpened;
        }

        void axOfficeControl1_OnDocumentOpened(object sender, AxOfficeControlLIB.IDOfficeCtlEvents_OnDocumentOpenedEvent e)
        {
            // Unsubscribing first makes detection and controller creation happen only on this
            // instance's first open.
            this.axOfficeControl1.OnDocumentOpened -= axOfficeControl1_OnDocumentOpened;

            // Detection runs when no type is known, or when it is empty and a document is active;
            // a preset non-empty type such as "Word" skips it.
            if (OfficeDocument._ControlerType == null || (OfficeDocument._ControlerType.Length == 0 && this.axOfficeControl1.ActiveDocument != null))
            {
                string type = ControlFactory.GetControlerType(this.axOfficeControl1.ActiveDocument);
                OfficeDocument._ControlerType = type;
            }
            if (OfficeDocument._ControlerType != null)
            {
                // Each instance gets its own controller, which is handed the ActiveX before any
                // other member of it is used.
                this._controler = ControlFactory.GetControler(OfficeDocument._ControlerType);
                this._controler.OfficeControl = axOfficeControl1;
            }
        }

        /// <summary>
        /// 查找并替换文本
        /// </summary>
        /// <param name="findText">要查找的文字</param>
        /// <param name="replaceText">替换的文字</param>
        public void ReplaceText(string findText, string replaceText)
        {
            // Needs a document opened first, since _controler stays null until the open handler
            // runs.
            this._controler.Replace(findText, replaceText);
        }

        /// <summary>
        /// 显示打印预览
        /// </summary>
        public void PrintPreview()
        {
            this.axOfficeControl1.PrintPreview();
        }

        #region 操作文件的函数

        /// <summary>
        /// 保存为文件
        /// </summary>
        /// <param name="fileName">保存的文件名</param>
        public void SaveAs(string fileName)
        {
            object bRevert = true;

            this.axOfficeControl1.SaveToLocal(fileName, bRevert);
        }

        /// <summary>
        /// 关闭打开的文档
        /// </summary>
        public void Close()
        {
            try
            {
                axOfficeControl1.Close();
                this.Controls.Remove(axOfficeControl1);
                this.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user in a message box instead of being thrown.
                MessageBox.Show(ex + "");
            }
        }

        /// <summary>
        /// 获取开发文档控件
        /// </summary>
        public AxOfficeControl OfficeControl
        {
            get { return axOfficeControl1; }
            set { }
        }

        /// <summary>
        /// 从打开本地文档
        /// </summary>
        /// <param name="fileName">文档文件名</param>
        /// <returns></returns>
        public IDocument OpenLocalFile(string fileName)
        {
            // A missing file throws a plain Exception carrying the path and never reaches the
            // ActiveX.
            if (System.IO.File.Exists(fileName))
            {
                axOfficeControl1.OpenLocalFile(fileName);

                // Null if the ActiveX reports no active document after opening.
                return this.Document;
            }
            else
            {
                throw new Exception("没有找到文件\"" + fileName + "\"");

            }
        }

        /// <summary>
        /// 从文件附加打开
        /// </summary>
        /// <param name="fileName">文件名</param>
        public void AppendFile(string fileName)
        {
            if (System.IO.File.Exists(fileName))
            {
                this._controler.AppendFile(fileName);
            }
            else
            {
                throw new Exception("没有找到文件\"" + fileName + "\"");
            }
        }

        /// <summary>
        /// 创建新文档
        /// </summary>
        public void NewDocument()
        {
            // From a worker thread the work is marshalled to the UI thread with a blocking Invoke;
            // both branches hide, put back the ActiveX that Close took out, create and show, so
            // the control becomes visible only once the new document exists.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Threading.ThreadStart(() =>
                {
                    this.Visible = false;
                    this.Controls.Add(axOfficeControl1);
                    axOfficeControl1.CreateNew("Word.Document");
                    this.Visible = true;
                }));
            }
            else
            {
                this.Visible = false;
                this.Controls.Add(axOfficeControl1);
                axOfficeControl1.CreateNew("Word.Document");
                this.Visible = true;
            }
           
        }

        /// <summary>
        /// 获取文档的内容区域
        /// </summary>
        public IRange Content
        {
            get { return _controler.Content; }
        }

        #endregion
        public void AddTemplateFromLocal(string fileName)
        {
            object overwrite = false;
            object bAsyn = true;
            axOfficeControl1.AddTemplateFromLocal(fileName, overwrite, bAsyn);
        }

        /// <summary>
        /// 设置选择范围
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public IRange Range(ref object start, ref object end)
        {
            return this._controler.Range(ref start, ref end);
        }

        /// <summary>
        /// Touches only the last constructed instance, and any exception from setting Visible is
        /// swallowed.
        /// </summary>
        public static void HideControl()
        {
            if (_instance != null)
            {
                try
                {
                    _instance.Visible = false;
                }
                catch
                {

                }
            }
        }


        public void Print()
        {
            object preview = true;
            this.axOfficeControl1.PrintOut(preview);
        }
    }
}
