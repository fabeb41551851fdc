/*
 * The program's start: every window and page opens with its resources, and the home window's
 * subject choice opens the main window on that subject, whose toolbar pages and home button work.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrireTor.Controls;
using PrireTor.Pages;
using PrireTor.Persistents;
using Xunit;

namespace PrireTor.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            TestSubject.Make();
        }

        [Fact]
        public void EveryFormAndPageFindsItsResources()
        {
            // GetConstructor(Type.EmptyTypes) finds only public parameterless constructors. The
            // ShowPaper check makes sure the filter did not match nothing. Any constructor that
            // throws fails the test.
            var types = typeof(MainForm).Assembly.GetTypes().Where(t => typeof(Control).IsAssignableFrom(t)
                && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            Assert.Contains(typeof(ShowPaper), types);
            foreach (Type type in types)
            {
                using (Control control = (Control)Activator.CreateInstance(type))
                {
                }
            }
        }

        [Fact]
        public void ChoosingASubjectOpensMainFormAndItsPages()
        {
            // KmId is cleared so that only the home window's button can point the program at km1,
            // which the assertions after the click check.
            Context.KmId = 0;
            AccessHelper.ResetConnectionString();
            HomeForm home = new HomeForm();
            home.Show();
            // km1 is the only subject, so the home window shows exactly one button.
            BgButton subject = Ui.Find<BgButton>(home).Single();
            Assert.Equal("km1", subject.ButtonText);

            Ui.Click(subject);
            MainForm main = (MainForm)Application.OpenForms.Cast<Form>().Single(f => f is MainForm && f.Visible);
            Assert.False(home.Visible);
            Assert.Equal(TestSubject.KmId, Context.KmId);
            Assert.Contains("km1", AccessHelper.ConnectionString);

            // 只保留最近的页，更早的页和上一步离开的页都被释放
            Control first = null;
            // "first" holds the page opened by the first click. After six more page changes it
            // must have been disposed.
            foreach (var button in new[] { "_bnPapersList", "_bnProject", "_bnPapersList", "_bnProject", "_bnUp", "toolStripButton3", "_bnErrors" })
            {
                Ui.Click(main, button);
                first = first ?? Ui.CurrentPage(main);
            }
            Assert.True(first.IsDisposed);
            Control errors = Assert.IsType<ErrorQuestionsPage>(Ui.CurrentPage(main));
            // _bnBack returns to the AnalyPage shown before the error page and disposes the error
            // page it leaves.
            Ui.Click(main, "_bnBack");
            Assert.IsType<AnalyPage>(Ui.CurrentPage(main));
            Assert.True(errors.IsDisposed);

            Ui.Click(main, "_bnHomeView");
            Assert.True(home.Visible);
            Assert.False(main.Visible);
            // Both windows were shown without using blocks, so they are disposed here to close
            // them.
            main.Dispose();
            home.Dispose();
        }
    }
}
