/*
 * A Word document seen through the suite-neutral IDocument: content, ranges by position and the
 * left and right page margins, all read late bound from Word's Document object.
 */
namespace Cloud.DocumentBrowser.Word
{
    class Document : IDocument
    {
        private readonly dynamic _document;

        public Document(object document)
        {
            _document = document;
        }

        public IRange Content
        {
            get { return new Range(_document.Content); }
        }

        public float LeftMargin
        {
            get { return _document.PageSetup.LeftMargin; }
            set { _document.PageSetup.LeftMargin = value; }
        }

        public float RightMargin
        {
            get { return _document.PageSetup.RightMargin; }
            set { _document.PageSetup.RightMargin = value; }
        }

        public IRange Range(ref object start, ref object end)
        {
            return new Range(_document.Range(ref start, ref end));
        }
    }
}
