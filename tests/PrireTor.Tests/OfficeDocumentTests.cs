/*
 * Tests of the document control (OfficeDocument) as the pages drive it: a new document written at
 * its end, question files appended with their placeholders numbered, cleared, saved and opened,
 * through the Word controller that ControlFactory loads by name; a new document is shown, also
 * after a close.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Cloud.DocumentBrowser;
using Xunit;

namespace PrireTor.Tests
{
    public class OfficeDocumentTests
    {
        private static void WithDocument(Action<OfficeDocument, string> test)
        {
            // Each call gets its own folder, since the GUID in "N" form is 32 hex digits with no
            // hyphens. The folder is deleted with its contents even when the test throws, and the
            // form, with the document on it, is disposed only after that.
            string dir = Path.Combine(Path.GetTempPath(), "office" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (Form form = new Form())
            {
                OfficeDocument document = new OfficeDocument();
                form.Controls.Add(document);
                form.Show();
                try
                {
                    test(document, dir);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        // As the pages' GetRange: an empty range before the final paragraph mark.
        private static IRange EndRange(OfficeDocument document)
        {
            // Content.End lies past the final paragraph mark, so End - 1 gives an empty range just
            // before that mark; text set on it goes in ahead of the mark, not after it.
            object end = document.Document.Content.End - 1;
            return document.Range(ref end, ref end);
        }

        [Fact]
        public void BuildsPaperFromQuestionFilesAndSavesIt()
        {
            WithDocument((document, dir) =>
            {
                File.WriteAllText(Path.Combine(dir, "1.doc"), "阅读 {0}\r\n");
                File.WriteAllText(Path.Combine(dir, "2.doc"), "{1}. 问");
                document.NewDocument();
                // The title keeps its own "{0}", which the numbering below must leave alone.
                EndRange(document).Text = "卷 {0}\r\n";
                // As ShowPaper.ShowYYDocument: numbers go into the appended part only.
                object start = document.Document.Content.End;
                document.AppendFile(Path.Combine(dir, "1.doc"));
                document.AppendFile(Path.Combine(dir, "2.doc"));
                object end = document.Document.Content.End;
                IRange range = document.Document.Range(ref start, ref end);
                // Replace reports whether it found the placeholder. "{2}" occurs in neither file,
                // so it gives false.
                Assert.True(range.Replace("{0}", "5"));
                Assert.True(range.Replace("{1}", "6"));
                Assert.False(range.Replace("{2}", "7"));

                string saved = Path.Combine(dir, "paper.doc");
                document.SaveAs(saved);
                // The saved file reads back as plain text with CRLF line ends. After reopening,
                // Content.Text ends each paragraph with a bare CR and adds one more for the final
                // mark.
                Assert.Equal("卷 {0}\r\n阅读 5\r\n6. 问", File.ReadAllText(saved));
                document.OpenLocalFile(saved);
                Assert.Equal("卷 {0}\r阅读 5\r6. 问\r", document.Document.Content.Text);
            });
        }

        [Fact]
        public void ClearedDocumentTakesNewTitle()
        {
            WithDocument((document, dir) =>
            {
                document.NewDocument();
                IDocument doc = document.Document;
                EndRange(document).Text = "旧的内容\r\n";
                // As ShowPaper.ShowTitle.
                doc.Content.Text = "";
                doc.LeftMargin = 2.5F;
                IRange range = EndRange(document);
                range.Text = "试卷\r\n\r\n";
                range.SetCenter();
                range.SetFontSize(16);
                range.SetFontName("黑体");
                // The formatting calls and Select leave the text unchanged, as the assertion
                // checks.
                range.Select();
                Assert.Equal("试卷\r\r\r", doc.Content.Text);
            });
        }

        [Fact]
        public void NewDocumentShowsTheOfficeControlAlsoAfterClose()
        {
            WithDocument((document, dir) =>
            {
                document.NewDocument();
                Assert.True(document.OfficeControl.Visible);
                // Close hides the whole document control. The next NewDocument must show the Word
                // control again and keep it a child of this same document.
                document.Close();
                Assert.False(document.Visible);
                document.NewDocument();
                Assert.Same(document, document.OfficeControl.Parent);
                Assert.True(document.OfficeControl.Visible);
            });
        }

        [Fact]
        public void MissingFileThrows()
        {
            WithDocument((document, dir) =>
            {
                document.NewDocument();
                // Assert.Throws matches the exact type, so both calls must throw Exception itself,
                // not a subclass of it.
                Assert.Throws<Exception>(() => document.AppendFile(Path.Combine(dir, "none.doc")));
                Assert.Throws<Exception>(() => document.OpenLocalFile(Path.Combine(dir, "none.doc")));
            });
        }
    }
}
