/*
 * A Word range seen through the suite-neutral IRange: its positions and text, clipboard, font,
 * centring, selection and find-and-replace, all called late bound on Word's Range object.
 */
namespace Cloud.DocumentBrowser.Word
{
    class Range : IRange
    {
        // Word's WdParagraphAlignment.wdAlignParagraphCenter, WdRecoveryType.wdPasteDefault and
        // WdReplace.wdReplaceAll.
        const int wdAlignParagraphCenter = 1;
        const int wdPasteDefault = 0;
        const int wdReplaceAll = 2;

        private readonly dynamic _range;

        public Range(object range)
        {
            _range = range;
        }

        public int Start
        {
            get { return _range.Start; }
        }

        public int End
        {
            get { return _range.End; }
            set { _range.End = value; }
        }

        public int CharactersCount
        {
            get { return _range.Characters.Count; }
        }

        public string Text
        {
            get { return _range.Text; }
            set { _range.Text = value; }
        }

        public void Copy()
        {
            _range.Copy();
        }

        public void Paste()
        {
            _range.Paste();
        }

        public void PasteAndFormat()
        {
            _range.PasteAndFormat(wdPasteDefault);
        }

        public void SetFontName(string name)
        {
            _range.Font.Name = name;
        }

        public void SetFontSize(float size)
        {
            _range.Font.Size = size;
        }

        public void SetCenter()
        {
            _range.ParagraphFormat.Alignment = wdAlignParagraphCenter;
        }

        public void SetBold(int b)
        {
            _range.Font.Bold = b;
        }

        public void Select()
        {
            _range.Select();
        }

        /// <summary>
        /// 在本区域内全部替换，返回是否找到
        /// </summary>
        public bool Replace(object findText, object replaceText)
        {
            return _range.Find.Execute(FindText: findText, ReplaceWith: replaceText, Replace: wdReplaceAll);
        }
    }
}
