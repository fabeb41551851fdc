/*
 * The Word controller that ControlFactory loads by name: it drives the document open in the
 * OfficeControl through Word's automation model, late bound, so the same class works with Word
 * and with any host offering the same members. AppendFile inserts a file before the final
 * paragraph mark, and Replace replaces in the whole content.
 */
namespace Cloud.DocumentBrowser.Word
{
    public class DocumentControler : IOfficeControler
    {
        public AxOfficeControlLIB.AxOfficeControl OfficeControl { get; set; }

        /// <summary>
        /// 在文档末尾（最后的段落标记之前）插入文件
        /// </summary>
        public void AppendFile(string fileName)
        {
            dynamic document = OfficeControl.ActiveDocument;
            object end = document.Content.End - 1;
            document.Range(ref end, ref end).InsertFile(fileName);
        }

        public IRange Content
        {
            get { return GetDocument().Content; }
        }

        public IRange Range(ref object start, ref object end)
        {
            return GetDocument().Range(ref start, ref end);
        }

        public IDocument GetDocument()
        {
            return new Document(OfficeControl.ActiveDocument);
        }

        public void Replace(object findText, object replaceText)
        {
            Content.Replace(findText, replaceText);
        }
    }
}
