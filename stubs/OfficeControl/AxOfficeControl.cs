/*
 * A stand-in for the OfficeControl ActiveX (AxOfficeControlLIB), used because the ActiveX and the
 * Word it hosts are not on this machine. It is a plain Windows Forms control with only the members
 * OfficeDocument calls: it opens one Document (see Document.cs) at a time, raises OnDocumentOpened
 * at once, shows the document's text and selection in a read-only text box (refreshed when the UI
 * is idle, not on every edit), saves the text as UTF-8 and prints it through the framework's print
 * preview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AxOfficeControlLIB
{
    public delegate void IDOfficeCtlEvents_OnDocumentOpenedEventHandler(object sender, IDOfficeCtlEvents_OnDocumentOpenedEvent e);

    public class IDOfficeCtlEvents_OnDocumentOpenedEvent
    {
    }

    public class AxOfficeControl : Control, ISupportInitialize
    {
        private readonly TextBox _view = new TextBox();
        private Document _document;
        private Range _selection;
        private bool _pending;

        public event IDOfficeCtlEvents_OnDocumentOpenedEventHandler OnDocumentOpened;

        public AxOfficeControl()
        {
            _view.Multiline = true;
            _view.ReadOnly = true;
            _view.ScrollBars = ScrollBars.Both;
            _view.Dock = DockStyle.Fill;
            Controls.Add(_view);
        }

        public AxHost.State OcxState { get; set; }

        public bool Toolbars { get; set; }

        /// <summary>
        /// 当前文档，没有打开文档时为 null
        /// </summary>
        public object ActiveDocument
        {
            get { return _document; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void CreateNew(string progId)
        {
            Open("");
        }

        public void OpenLocalFile(string fileName)
        {
            Open(Document.Read(fileName));
        }

        /// <summary>
        /// 以本地文件为模板新建文档
        /// </summary>
        public void AddTemplateFromLocal(string fileName, object overwrite, object async)
        {
            Open(Document.Read(fileName));
        }

        public void SaveToLocal(string fileName, object overwrite)
        {
            _document.Save(fileName);
        }

        public void Close()
        {
            _document = null;
            ShowText();
        }

        public void PrintOut(object preview)
        {
            PrintPreview();
        }

        public void PrintPreview()
        {
            using (PrintDocument print = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                string text = _document.Text.Replace("\r", "\r\n");
                int pos = 0;
                print.BeginPrint += (s, e) => pos = 0;
                print.PrintPage += (s, e) =>
                {
                    // Page margins are kept in points, the page in hundredths of an inch.
                    int left = (int)(_document.PageSetup.LeftMargin * 100 / 72);
                    Rectangle bounds = new Rectangle(e.PageBounds.Left + left, e.PageBounds.Top + 100,
                        e.PageBounds.Width - left - (int)(_document.PageSetup.RightMargin * 100 / 72), e.PageBounds.Height - 200);
                    int chars, lines;
                    e.Graphics.MeasureString(text.Substring(pos), Font, bounds.Size, StringFormat.GenericDefault, out chars, out lines);
                    e.Graphics.DrawString(text.Substring(pos, chars), Font, Brushes.Black, bounds, StringFormat.GenericDefault);
                    pos += chars;
                    e.HasMorePages = chars > 0 && pos < text.Length;
                };
                dialog.Document = print;
                dialog.ShowDialog(FindForm());
            }
        }

        private void Open(string text)
        {
            _document = new Document(this, text);
            ShowText();
            if (OnDocumentOpened != null)
            {
                OnDocumentOpened(this, new IDOfficeCtlEvents_OnDocumentOpenedEvent());
            }
        }

        /// <summary>
        /// 文档改变后在界面空闲时刷新显示，以免每次编辑都重写文本框
        /// </summary>
        internal void ShowText()
        {
            if (!_pending)
            {
                _pending = true;
                Application.Idle += RefreshView;
            }
        }

        internal void Select(Range range)
        {
            _selection = range;
            ShowText();
        }

        private void RefreshView(object sender, EventArgs e)
        {
            Application.Idle -= RefreshView;
            _pending = false;
            if (IsDisposed)
                return;
            _view.Text = _document == null ? "" : _document.Text.Replace("\r", "\r\n");
            if (_document != null && _selection != null && _selection.Doc == _document)
            {
                // In the text box each paragraph mark takes two characters.
                Func<int, int> at = p => p + _document.Text.Substring(0, p).Split('\r').Length - 1;
                _view.Select(at(_selection.Start), at(_selection.End) - at(_selection.Start));
            }
        }
    }
}
