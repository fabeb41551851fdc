/*
 * The jobs, each run from the program's start as a user would: from the home window into the main
 * window, then through the toolbar and the pages' own buttons, under Xvfb.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cloud.DocumentBrowser;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Forms;
using PrireTor.Pages;
using PrireTor.Pages.Controls;
using PrireTor.Persistents;
using PrireTor.Views;
using PrireTor.Windows.Forms;
using Xunit;

namespace PrireTor.Tests
{
    /// <summary>
    /// Drives the whole program from Ui.Start, clicking buttons and menu items by field name and
    /// checking which page Ui.CurrentPage reports after each step. xUnit builds a new instance per
    /// test, so each test begins from a new main window with ShowNdxs off, and Dispose closes that
    /// window and the home window behind it. Helpers carry a test from page to page: OpenAnswer
    /// goes from a paper list into answering, AnswerAll steps through the questions,
    /// SubmitAndAnalyse reaches the analysis, and OpenHistory reaches the practice-paper history.
    /// Page asserts the expected page type at each step, so a wrong turn fails where it happens.
    /// What a job writes, such as projects, practice papers and error questions, is read back
    /// through AccessHelper.
    /// </summary>
    public class JobTests : IDisposable
    {
        private readonly MainForm _main;

        public JobTests()
        {
            Context.ShowNdxs = false;
            _main = Ui.Start();
        }

        public void Dispose()
        {
            // Home is read before _main is disposed, so both windows can be closed, the main
            // window first.
            HomeForm home = _main.Home;
            _main.Dispose();
            home.Dispose();
        }

        private T Page<T>() where T : Control
        {
            // Assert.IsType needs exactly T, not a subclass, and returns the current page typed as
            // T.
            return Assert.IsType<T>(Ui.CurrentPage(_main));
        }

        private static string Text(Control page)
        {
            // Reads the text of the document held in the control's axWebOffice1 field. Paragraphs
            // are separated by \r, which the assertions match against.
            return Ui.Field<OfficeDocument>(page, "axWebOffice1").Content.Text;
        }

        /// <summary>
        /// 从历年试题（或短板检测的试卷列表）开始答第 row 份试卷
        /// </summary>
        private AnswerQuestion OpenAnswer(int row)
        {
            // Fails unless the paper list is the current page, and again unless answering has
            // opened after the click. row is a zero-based index into the list.
            SelectPaper select = Page<SelectPaper>();
            Ui.Field<ControlList>(select, "controlList1").ListView.Items[row].Selected = true;
            Ui.Click(select, "_bnAnswer");
            return Page<AnswerQuestion>();
        }

        /// <summary>
        /// 依次作答当前题和以后各题，null 表示不作答
        /// </summary>
        private static void AnswerAll(AnswerQuestion page, params string[] answers)
        {
            foreach (string answer in answers)
            {
                // Ticks every check box whose text occurs anywhere in the answer, so "AB" ticks
                // both A and B, and a null answer ticks nothing. _bnNext is clicked either way, so
                // each answer moves one question on.
                foreach (CheckBox box in Ui.Find<CheckBox>(page).Where(b => answer != null && answer.Contains(b.Text)))
                    box.Checked = true;
                Ui.Click(page, "_bnNext");
            }
        }

        /// <summary>
        /// 交卷并进入答题分析
        /// </summary>
        private AnswerAnaly SubmitAndAnalyse(AnswerQuestion page)
        {
            // Submitting shows the result page, and its _bnAnaly opens the analysis.
            Ui.Click(page, "_bnSubmit");
            AnswerResult result = Page<AnswerResult>();
            Ui.Click(result, "_bnAnaly");
            return Page<AnswerAnaly>();
        }

        private static bool?[] Grades(AnswerResult result)
        {
            // Reads the bool cell in column 1 of each result row, in row order; the value is null
            // where a row holds no grade.
            return Ui.Field<EXListView>(result, "_clResults").Items.Cast<ListViewItem>()
                .Select(i => ((EXBoolListViewSubItem)i.SubItems[1]).BoolValue).ToArray();
        }

        [Fact]
        public void PastPapersAreViewedInBothModesAndAnswered()
        {
            Ui.Click(_main, "_bnPapersList");
            SelectPaper select = Page<SelectPaper>();
            Ui.Field<ControlList>(select, "controlList1").ListView.Items[0].Selected = true;
            // Row 0 is the 2020 paper, and _bnView opens it for reading instead of answering.
            Ui.Click(select, "_bnView");
            ShowPaper show = Page<ShowPaper>();

            string text = Text(show);
            // The document begins with the paper title and then the section heading with its note,
            // each ending in \r.
            Assert.StartsWith("2020年卷\r", text);
            Assert.Contains("一、 选择题\r\t每小题只有一个正确答案\r", text);
            Assert.Contains("\r1. 〔q1〕", text);
            // The group's material m3 is printed before the group's first numbered part, number 2,
            // which shows q3.
            Assert.True(text.IndexOf("〔m3〕") < text.IndexOf("2. 〔q3〕"));
            // Numbering runs on through the group's sub-questions, so q5 is number 4 and the
            // true/false section starts at 5 with q2.
            Assert.Contains("\r4. 〔q5〕", text);
            Assert.Contains("二、 判断题\r\r5. 〔q2〕", text);
            Assert.DoesNotContain("参考答案", text);
            // Checking radioButton2 adds reference answers and explanations, which is why the text
            // is read again afterwards.
            Ui.Field<RadioButton>(show, "radioButton2").Checked = true;
            Assert.Contains("参考答案: A", Text(show));
            Assert.Contains("解析:\r〔j6〕", Text(show));

            // bgButton1 returns to the very SelectPaper instance that was shown before.
            Ui.Click(show, "bgButton1");
            Assert.Same(select, Ui.CurrentPage(_main));
            AnswerQuestion page = OpenAnswer(0);
            Assert.Contains("1. 〔q1〕", Text(page));
            // 换一份试卷，题号按钮随之换过
            page.Paper = Paper.GetPaper(12);
            Assert.Equal(new[] { "1", "2", "3" }, Ui.Field<QuestionOrdinals>(page, "questionOrdinals1").Controls.Cast<Control>().Select(b => b.Text));
        }

        [Fact]
        public void PaperIsAnsweredGradedAndAnalysed()
        {
            Ui.Click(_main, "_bnPapersList");
            AnswerQuestion page = OpenAnswer(0);
            QuestionOrdinals ordinals = Ui.Field<QuestionOrdinals>(page, "questionOrdinals1");
            // The group and its two sub-questions share one button labelled 2-4, so the button
            // index and the question number differ from that button on.
            Assert.Equal(new[] { "1", "2-4", "5", "6" }, ordinals.Controls.Cast<Control>().Select(b => b.Text));

            AnswerAll(page, "A");
            Ui.Click(page, "_bnFlag");
            // After question 1 is answered the group is current, and _bnFlag colours its button,
            // index 1, to 255,68,68.
            Assert.Equal(Color.FromArgb(255, 68, 68), ordinals.Controls[1].BackColor);
            // These four answers go in turn to the group, its two sub-questions and question 5,
            // then the last _bnNext moves to question 6 and leaves it unanswered.
            AnswerAll(page, "A", "C", "C", "错");
            // _bnPrev steps back from question 6 to 5, and its earlier 错 tick shows again.
            Ui.Click(page, "_bnPrev");
            Assert.Contains("5. 〔q2〕", Text(page));
            Assert.True(Ui.Find<CheckBox>(page).Single(b => b.Text == "错").Checked);

            Ui.Click(page, "_bnSubmit");
            AnswerResult result = Page<AnswerResult>();
            // The grades follow the order 1, 3, 4, 5, 2, 6; the group and question 6 remain null.
            Assert.Equal(new bool?[] { true, null, false, true, false, null }, Grades(result));
            EXListView results = Ui.Field<EXListView>(result, "_clResults");
            // 改判第 3 题为对；在第 1 题勾选短板知识点，它就判为错
            Ui.Click(results, results.Items[2].SubItems[1]);
            results.Items[0].Selected = true;
            // Pumping lets the new selection fill the knowledge list before it is read.
            Ui.Pump();
            ListViewItem knowledge = Ui.Field<ControlList>(result, "_clKnowledges").ListView.Items.Cast<ListViewItem>().Single();
            Assert.Equal("导数", knowledge.Text);
            knowledge.Checked = true;
            Assert.Equal(new bool?[] { false, null, true, true, false, null }, Grades(result));

            Ui.Click(result, "_bnAnaly");
            AnswerAnaly analy = Page<AnswerAnaly>();
            Assert.Equal("短板知识点：2个\n短板专题：2个\n短板题型：2种\n", Ui.Field<Label>(analy, "label2").Text);
            ListViewEx knowledges = Ui.Field<ListViewEx>(analy, "_lvKnowledges");
            Assert.Equal(new[] { "导数", "3", "1" }, knowledges.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // Only questions 1 and 2 of paper 11 reach ErrorQuestions. Question 4 does not,
            // because its grade was switched to right.
            Assert.Equal(new[] { 1, 2 }, AccessHelper.ExecuteSimpleList<int>("select QuestionId from ErrorQuestions where PaperId = 11 order by QuestionId"));

            knowledges.Items[0].Selected = true;
            ControlList wrong = Ui.Field<ControlList>(analy, "controlList1");
            Assert.Equal("第一题", wrong.ListView.Items.Cast<ListViewItem>().Single().Text);
            wrong.ListView.Items[0].Selected = true;
            // OnMouseDoubleClick is protected, so it is raised through reflection to open the
            // selected wrong question in a ShowQuestionForm. The using block disposes that form.
            typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(wrong.ListView, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            using (ShowQuestionForm form = Application.OpenForms.OfType<ShowQuestionForm>().Single())
            {
                Assert.Contains("〔q1〕", Text(form));
                Assert.Contains("参考答案: A", Text(form));
            }

            // pictureBox1 finishes the analysis and leads to AnswerCompleted1.
            Ui.Click(analy, "pictureBox1");
            Page<AnswerCompleted1>();
        }

        [Fact]
        public void WeakSpotCheckOverTwoPapersIsSavedAnalysedRenamedAndDeleted()
        {
            Ui.Click(_main, "_bnProject");
            // _bnProject followed by _bnCreate starts a new weak-spot check on a paper list, where
            // row 1 is opened.
            Ui.Click(Page<CheckPageMenu>(), "_bnCreate");
            AnswerQuestion page = OpenAnswer(1);
            AnswerAll(page, "A", "错");
            // After two answers the current question has audio: its voice control is visible and
            // points at v9.wav.
            VoiceControl voice = Ui.Field<VoiceControl>(page, "voiceControl1");
            Assert.True(voice.Visible);
            Assert.Equal(Context.GetPath("v9.wav"), voice.Path);
            Ui.Click(voice, "_bnPlay");
            // Once playback starts, _lbDuration shows the 1.5-second wav as 00:00:01.
            Assert.Equal("00:00:01", Ui.Field<Label>(voice, "_lbDuration").Text);
            AnswerAll(page, "A");
            Ui.Click(SubmitAndAnalyse(page), "pictureBox1");

            // 继续检测：保存检测项，再检测另一份试卷
            Ui.Click(Page<AnswerCompleted1>(), "label2");
            SelectPaper select = Page<SelectPaper>();
            CheckProject project = select.Project;
            Assert.Contains(project.DisplayName, Ui.Field<Label>(select, "_lbProject").Text);
            page = OpenAnswer(0);
            AnswerAll(page, "B", "A", "B", "C", "对");
            AnswerAnaly analy = SubmitAndAnalyse(page);
            Ui.Click(analy, "pictureBox1");
            // On AnswerCompleted3 after the second paper, label3 opens the check's result page.
            Ui.Click(Page<AnswerCompleted3>(), "label3");

            ProjectPage result = Page<ProjectPage>();
            Assert.Equal(2, AccessHelper.ExecuteScalar<int>("select PapersCount from Projects where ProjectId = ?", project.ProjectId));
            ListViewEx knowledges = Ui.Field<ListViewEx>(result, "_lvKnowledges");
            Assert.Equal(new[] { "导数", "4", "2" }, knowledges.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.StartsWith("短板知识点：1个\n短板专题：1个\n", Ui.Field<Label>(result, "label2").Text);
            // _bnCombine opens CreatePaper with the check's weak knowledge point 2 and type 1
            // already set.
            Ui.Click(result, "_bnCombine");
            CreatePaper create = Page<CreatePaper>();
            Assert.Equal(new[] { 2 }, create.Settings.Knowledges);
            Assert.Equal(new[] { 1 }, create.Settings.QuestionTypes);

            // Two steps back return to AnswerCompleted3, whose label4 opens the list of checks.
            Ui.Click(_main, "_bnBack");
            Ui.Click(_main, "_bnBack");
            Ui.Click(Page<AnswerCompleted3>(), "label4");
            ControlList list = Ui.Field<ControlList>(Page<ProjectList>(), "controlList1");
            // The row is found by the project id in its Tag rather than by position, since the
            // list may hold other projects.
            ListViewItem row = list.ListView.Items.Cast<ListViewItem>().Single(i => ((CheckProject)i.Tag).ProjectId == project.ProjectId);
            Assert.Equal("2", row.SubItems[2].Text);
            // OnAfterLabelEdit is protected. Raising it with the new text renames the project in
            // the database.
            typeof(ListView).GetMethod("OnAfterLabelEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(list.ListView, new object[] { new LabelEditEventArgs(row.Index, "高三检测") });
            Assert.Equal("高三检测", AccessHelper.ExecuteScalar<string>("select DisplayName from Projects where ProjectId = ?", project.ProjectId));
            // _bnDelete removes the checked rows from both the list and the Projects table.
            row.Checked = true;
            Ui.Click(Ui.CurrentPage(_main), "_bnDelete");
            Assert.DoesNotContain(row, list.ListView.Items.Cast<ListViewItem>());
            Assert.Equal(0, AccessHelper.ExecuteScalar<int>("select count(*) from Projects where ProjectId = ?", project.ProjectId));
        }
        private static TreeNode Node(TreeView tree, string text)
        {
            // Searches the top-level nodes and their direct children only. Single fails if the
            // text is missing or appears twice.
            return tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Single(n => n.Text == text);
        }

        private CombineHistory OpenHistory()
        {
            // _bnUp opens CreatePaper, and its pictureBox2 opens the history of practice papers.
            Ui.Click(_main, "_bnUp");
            Ui.Click(Page<CreatePaper>(), "pictureBox2");
            return Page<CombineHistory>();
        }

        [Fact]
        public void PracticePaperIsComposedAnsweredRecombinedAndDeleted()
        {
            Ui.Click(_main, "_bnUp");
            CreatePaper create = Page<CreatePaper>();
            // Sets the conditions: knowledge point 导数, the first source paper, and the 选择题 type
            // only. The type's count is raised from its default of 2 to 5 by editing the text of
            // the cell's embedded control.
            Node(Ui.Field<TreeViewEx>(create, "_tvKnowledges"), "导数").Checked = true;
            Ui.Field<ListViewEx>(create, "_lvPapers").Items[0].Checked = true;
            EXListView types = Ui.Field<EXListView>(create, "_qtView");
            foreach (ListViewItem item in types.Items)
                item.Checked = item.Text == "选择题";
            Assert.Equal(2, ((CombineQuestionType)types.Items[0].Tag).QuestionsCount1);
            ((EXControlListViewSubItem)types.Items[0].SubItems[1]).Control.Text = "5";
            Ui.Click(create, "_bnStartCombine");
            // The answering page is waited for instead of being expected right after the click.
            Ui.WaitFor(() => Ui.CurrentPage(_main) is AnswerQuestion);

            AnswerQuestion page = Page<AnswerQuestion>();
            CombineQuestionPaper paper = Assert.IsType<CombineQuestionPaper>(page.Paper);
            // Five questions were allowed, but only 1, 3, 4 and 5 match, the same draw DataTests
            // sees.
            Assert.Equal(new[] { 1, 3, 4, 5 }, paper.Questions.Select(q => q.QuestionId).OrderBy(n => n));
            // The main window's OpaqueLayer must be hidden once answering begins.
            Assert.False(Ui.Find<OpaqueLayer>(_main).Single().Visible);
            AnswerAll(page, "A", "B", "B", "C");
            Ui.Click(SubmitAndAnalyse(page), "pictureBox1");
            // On AnswerCompleted2, label2 opens the history with the new paper in row 0.
            Ui.Click(Page<AnswerCompleted2>(), "label2");

            CombineHistory history = Page<CombineHistory>();
            ListViewEx list = Ui.Field<ControlList>(history, "controlList1").ListView;
            ListViewItem row = list.Items[0];
            Assert.Equal(paper.PaperId, ((CombineQuestionPaper)row.Tag).PaperId);
            row.Selected = true;
            // Clicking sub-item 3 of the selected row opens the paper for reading in ShowPaper.
            Ui.Click(list, row.SubItems[3]);
            ShowPaper show = Page<ShowPaper>();
            Assert.Contains("\r1. 〔q1〕", Text(show));
            Ui.Click(show, "bgButton1");

            // 重新组卷：不包含已组试题时没有可选的题，包含时再组一次
            row.Selected = true;
            // This menu item recombines without questions already drawn. All four were drawn, so
            // the answering page shows only 没有符合条件的试题.
            Ui.Click(history, "不包含已组试题ToolStripMenuItem");
            Assert.Equal("没有符合条件的试题", Ui.Field<Label>(Page<AnswerQuestion>(), "_lbOrdinal").Text);
            Ui.Click(_main, "_bnBack");
            row.Selected = true;
            // _allItem recombines with drawn questions included. CurrentIdx reaches 3 because the
            // empty draw above counted as draw 2.
            Ui.Click(history, "_allItem");
            Assert.Equal(3, ((CombineQuestionPaper)Page<AnswerQuestion>().Paper).CurrentIdx);
            Assert.Equal(4, Page<AnswerQuestion>().Paper.Questions.Count);
            AnswerAll(Page<AnswerQuestion>(), "A", "A", "A", "A");
            Ui.Click(Page<AnswerQuestion>(), "_bnSubmit");

            list = Ui.Field<ControlList>(OpenHistory(), "controlList1").ListView;
            // Column 1 of the row now reads 3, matching CurrentIdx after the third draw.
            Assert.Equal("3", list.Items[0].SubItems[1].Text);
            list.Items[0].Checked = true;
            // pictureBox1 on the history page deletes the checked paper together with its stored
            // questions.
            Ui.Click(Ui.CurrentPage(_main), "pictureBox1");
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => ((CombineQuestionPaper)i.Tag).PaperId == paper.PaperId);
            Assert.Equal(0, AccessHelper.ExecuteScalar<int>("select count(*) from CombineQuestions where PaperId = ?", paper.PaperId));
        }

        [Fact]
        public void PracticePaperByDifficultyTakesAnEmptyDefaultAsNone()
        {
            // With ShowNdxs on the type rows show a count per difficulty, and an empty
            // DefaultCount3 on type 3 must still load the row. The finally block puts "0" back so
            // later tests see the usual default.
            Context.ShowNdxs = true;
            QuestionType essay = QuestionType.GetTypeById(3);
            essay.DefaultCount3 = "";
            try
            {
                Ui.Click(_main, "_bnUp");
                ListViewItem row = Ui.Field<EXListView>(Page<CreatePaper>(), "_qtView").Items[2];
                Assert.Equal("解答题", row.Text);
                Assert.Equal("1", row.SubItems[4].Text);
            }
            finally
            {
                essay.DefaultCount3 = "0";
            }
        }

        [Fact]
        public void PracticePaperFailureIsShownAndTheProgramGoesOn()
        {
            Ui.Click(_main, "_bnUp");
            CreatePaper create = Page<CreatePaper>();
            // Points the data path at none.mdb in the test folder, and the combine click must then
            // show a non-empty message. The finally block resets the connection string so later
            // tests reach the real database.
            AccessHelper.SetDataPath(System.IO.Path.Combine(TestSubject.Folder, "none.mdb"));
            try
            {
                Assert.NotEmpty(Ui.Message(() => Ui.Click(create, "_bnStartCombine")));
            }
            finally
            {
                AccessHelper.ResetConnectionString();
            }
            // After the failure the program stays on CreatePaper with the OpaqueLayer hidden, so
            // the user can carry on.
            Assert.Same(create, Ui.CurrentPage(_main));
            Assert.False(Ui.Find<OpaqueLayer>(_main).Single().Visible);
        }

        [Fact]
        public void PaperStatisticsCountKnowledgePointsAndCompose()
        {
            // toolStripButton3 opens the paper statistics, and the 2020 check box narrows the list
            // to the one 2020 paper.
            Ui.Click(_main, "toolStripButton3");
            AnalyPage analy = Page<AnalyPage>();
            Ui.Click(Ui.Find<CheckBox>(analy).Single(c => c.Text == "2020"));
            ListViewEx papers = Ui.Field<ControlList>(analy, "controlList1").ListView;
            Assert.Equal("2020年卷", papers.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
            papers.Items[0].Checked = true;
            Ui.Click(analy, "_bnStart");
            ListViewEx points = Ui.Field<ControlList>(analy, "controlList2").ListView;
            // The statistics fill in after _bnStart returns, so the test waits until both
            // knowledge rows exist.
            Ui.WaitFor(() => points.Items.Count == 2);
            Assert.Equal(new[] { "导数", "3", "1", "60%" }, points.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(i => i.Text));
            // The two rows' shares, 60% and 40%, add up to 100%.
            Assert.Equal("40%", points.Items[1].SubItems[3].Text);

            points.Items[0].Checked = true;
            // bgButton3 passes the checked knowledge point 2 on to CreatePaper.
            Ui.Click(analy, "bgButton3");
            Assert.Equal(new[] { 2 }, Page<CreatePaper>().Settings.Knowledges);
        }

        [Fact]
        public void ErrorBookListsFiltersShowsDeletesAndComposes()
        {
            AccessHelper.ExecuteNonQuery("delete from ErrorQuestions");
            // Seeds the book with questions 1 and 2 of paper 11 wrong, from false at positions 0
            // and 4 of the order 1, 3, 4, 5, 2.
            new AnalyView(DataTests.Answer(11, false, true, true, true, false).Answers).SaveErrorQuestions();
            Ui.Click(_main, "_bnErrors");
            ErrorQuestionsPage page = Page<ErrorQuestionsPage>();
            ListViewEx list = Ui.Field<ControlList>(page, "controlList1").ListView;
            Assert.Equal(2, list.Items.Count);
            // bgButton3 with nothing checked shows this message and leaves the page unchanged.
            Assert.Equal("请选择要组卷的试题", Ui.Message(() => Ui.Click(page, "bgButton3")));
            Assert.Same(page, Ui.CurrentPage(_main));

            TreeNode judge = Node(Ui.Field<TreeViewEx>(page, "_qtViews"), "判断题");
            judge.Checked = true;
            // Filtering by the checked 判断题 type leaves only question 2.
            Ui.Click(page, "bgButton2");
            Assert.Equal("第二题", list.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
            list.Items[0].Selected = true;
            // The double-click shows the question in the page's own document, not in a separate
            // form.
            typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            Assert.Contains("〔q2〕", Text(page));
            Assert.Contains("参考答案：对", Text(page));

            judge.Checked = false;
            // Unchecking the type and filtering again brings back both rows, and bgButton1 then
            // deletes the checked 第一题 row.
            Ui.Click(page, "bgButton2");
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "第一题").Checked = true;
            Ui.Click(page, "bgButton1");
            Assert.Equal(new[] { 2 }, AccessHelper.ExecuteSimpleList<int>("select QuestionId from ErrorQuestions"));
            list.Items[0].Checked = true;
            // The remaining row is checked and composed into a paper, which opens answering with
            // q2 as question 1.
            Ui.Click(page, "bgButton3");
            Assert.Contains("1. 〔q2〕", Text(Page<AnswerQuestion>()));
        }

        [Fact]
        public void ReadmeOpensAndCloses()
        {
            // _bnReadme opens ShowReadme as its own form, found through Application.OpenForms, and
            // bgButton1 on that form closes it.
            Ui.Click(_main, "_bnReadme");
            ShowReadme readme = Application.OpenForms.OfType<ShowReadme>().Single();
            Assert.StartsWith("系统说明", Ui.Field<OfficeDocument>(readme, "axWebOffice").Content.Text);
            Ui.Click(readme, "bgButton1");
            Assert.DoesNotContain(readme, Application.OpenForms.Cast<Form>());
        }
    }
}
