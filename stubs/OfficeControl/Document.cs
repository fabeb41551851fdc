/*
 * A stand-in for the Word document that the OfficeControl ActiveX hosts, used because Word is not
 * on this machine. It offers only the Word automation members that the late-bound controller in
 * Cloud.DocumentBrowser.Word calls, with Word's semantics: the text always ends with a final
 * paragraph mark "\r" that cannot be deleted, positions count characters, "\r\n" and "\n" are
 * stored as one "\r", a range whose text is set covers the new text, and every range moves with
 * edits made elsewhere in the document. Files are plain UTF-8 text (there is no Word file format
 * here). Fonts, alignment and margins are accepted and kept on their objects, but only the text is
 * shown and saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AxOfficeControlLIB
{
    /// <summary>
    /// 文档：文字以最后的段落标记 "\r" 结束
    /// </summary>
    public class Document
    {
        internal string Text;
        internal readonly AxOfficeControl View;
        private readonly List<WeakReference<Range>> _ranges = new List<WeakReference<Range>>();
        private readonly PageSetup _pageSetup = new PageSetup();

        internal Document(AxOfficeControl view, string text)
        {
            View = view;
            Text = Normalize(text) + "\r";
        }

        public Range Content
        {
            get { return new Range(this, 0, Text.Length); }
        }

        public PageSetup PageSetup
        {
            get { return _pageSetup; }
        }

        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, Convert.ToInt32(Start), Convert.ToInt32(End));
        }

        internal static string Read(string fileName)
        {
            return File.ReadAllText(fileName, Encoding.UTF8);
        }

        /// <summary>
        /// 保存为文本文件，最后的段落标记不写出，段落标记写为 "\r\n"
        /// </summary>
        internal void Save(string fileName)
        {
            File.WriteAllText(fileName, Text.Substring(0, Text.Length - 1).Replace("\r", "\r\n"), Encoding.UTF8);
        }

        internal static string Normalize(string text)
        {
            return text.Replace("\r\n", "\r").Replace('\n', '\r');
        }

        internal void Track(Range range)
        {
            _ranges.Add(new WeakReference<Range>(range));
        }

        /// <summary>
        /// 用 text 替换 start 到 end 的文字；其后的位置随之移动，被替换部分中的位置移到 start
        /// </summary>
        internal void Edit(int start, int end, string text)
        {
            Text = Text.Substring(0, start) + text + Text.Substring(end);
            int delta = text.Length - (end - start);
            Func<int, int> move = p => p >= end ? p + delta : (p > start ? start : p);
            _ranges.RemoveAll(w =>
            {
                Range r;
                if (!w.TryGetTarget(out r))
                    return true;
                r.Start = move(r.Start);
                r.End = move(r.End);
                return false;
            });
            View.ShowText();
        }
    }

    public class Range
    {
        internal readonly Document Doc;
        private static string _clipboard;
        private readonly Font _font = new Font();
        private readonly ParagraphFormat _paragraphFormat = new ParagraphFormat();

        internal Range(Document doc, int start, int end)
        {
            Doc = doc;
            Start = start;
            End = end;
            doc.Track(this);
        }

        public int Start { get; set; }

        public int End { get; set; }

        public string Text
        {
            get { return Doc.Text.Substring(Start, End - Start); }
            set
            {
                // The final paragraph mark stays, as in Word.
                string text = Document.Normalize(value);
                int start = Start;
                Doc.Edit(start, Math.Min(End, Doc.Text.Length - 1), text);
                Start = start;
                End = start + text.Length;
            }
        }

        public Characters Characters
        {
            get { return new Characters(End - Start); }
        }

        public Find Find
        {
            get { return new Find(this); }
        }

        public Font Font
        {
            get { return _font; }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return _paragraphFormat; }
        }

        /// <summary>
        /// 用文件的文字替换本区域
        /// </summary>
        public void InsertFile(string FileName)
        {
            Text = Document.Read(FileName);
        }

        public void Select()
        {
            Doc.View.Select(this);
        }

        public void Copy()
        {
            _clipboard = Text;
        }

        public void Paste()
        {
            Text = _clipboard;
        }

        public void PasteAndFormat(int Type)
        {
            Paste();
        }
    }

    public class Find
    {
        private readonly Range _range;

        internal Find(Range range)
        {
            _range = range;
        }

        /// <summary>
        /// 在区域内查找 FindText（不区分大小写，如 Word 的默认值）并替换为 ReplaceWith：Replace 为 2
        /// (wdReplaceAll) 时全部替换，否则替换第一处；返回是否找到
        /// </summary>
        public bool Execute(object FindText = null, object ReplaceWith = null, object Replace = null)
        {
            string find = Document.Normalize(Convert.ToString(FindText));
            string with = Document.Normalize(Convert.ToString(ReplaceWith));
            bool found = false;
            int pos = _range.Start;
            int i;
            while ((i = _range.Doc.Text.IndexOf(find, pos, _range.End - pos, StringComparison.OrdinalIgnoreCase)) >= 0)
            {
                found = true;
                _range.Doc.Edit(i, i + find.Length, with);
                pos = i + with.Length;
                if (Convert.ToInt32(Replace) != 2)
                    break;
            }
            return found;
        }
    }

    public class Font
    {
        public string Name { get; set; }

        public float Size { get; set; }

        public int Bold { get; set; }
    }

    public class ParagraphFormat
    {
        public int Alignment { get; set; }
    }

    public class PageSetup
    {
        public float LeftMargin { get; set; } = 72;

        public float RightMargin { get; set; } = 72;
    }

    public class Characters
    {
        internal Characters(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }
}
