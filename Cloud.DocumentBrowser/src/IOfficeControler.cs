/*
 * Declares the suite-neutral document, range and controller contracts that the WPS and Word
 * handler assemblies implement, so the host control works on text, selection, formatting and
 * replacement without knowing which office suite is loaded.
 */
namespace Cloud.DocumentBrowser
{
    public interface IDocument
    {
        IRange Content { get;}

        float LeftMargin
        {
            get;
            set;
        }

        float RightMargin
        {
            get;
            set;
        }
        IRange Range(ref object start, ref object end);
    }
    public interface IRange
    {
        int Start { get;}
        int End { get; set; }
        int CharactersCount { get; }
        string Text { get; set; }

        void Copy();
        void Paste();
        void PasteAndFormat();
        void SetFontName(string name);
        void SetFontSize(float size);
        void SetCenter();
        void SetBold(int b);

        void Select();

        bool Replace(object findText, object replaceText);
    }
    /// <summary>
    /// Implementations are created by name through reflection, so each needs a public parameterless
    /// constructor; the host assigns OfficeControl right after creation.
    /// </summary>
    public interface IOfficeControler
    {
        AxOfficeControlLIB.AxOfficeControl OfficeControl{get;set;}
        void AppendFile(string fileName);
        IRange Content { get; }

        IRange Range(ref object start, ref object end);

        IDocument GetDocument();
    
        void Replace(object findText, object replaceText);
    }
}
