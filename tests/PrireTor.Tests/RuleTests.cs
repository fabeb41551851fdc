/*
 * The rules the jobs rest on: how AnswerResult grades an answer by its reference answer's layout
 * and the question's type, how the reference answer is shown, and how AnalyView sorts answers into
 * its buckets.
 */
using System.Linq;
using System.Windows.Forms;
using Cloud.DocumentBrowser;
using PrireTor.Commons;
using PrireTor.Controls;
using PrireTor.Forms;
using PrireTor.Pages;
using PrireTor.Views;
using Xunit;

namespace PrireTor.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test repoints the program at km1.
        /// The folder itself is built only on the first call.
        /// </summary>
        public RuleTests()
        {
            TestSubject.Make();
        }

        /// <summary>
        /// Fills the view's first answers in order, then shows an AnswerResult and pumps messages
        /// so it can fill its list. Column 1 of each row is read as that answer's grade.
        /// </summary>
        private static bool?[] Grade(int paperId, params string[] answers)
        {
            AnswerQuestionView view = new AnswerQuestionView(Paper.GetPaper(paperId));
            for (int i = 0; i < answers.Length; i++)
                view.Answers[i].Answer = answers[i];
            using (Form form = new Form())
            {
                AnswerResult result = new AnswerResult() { View = view };
                form.Controls.Add(result);
                form.Show();
                Ui.Pump();
                return Ui.Field<EXListView>(result, "_clResults").Items.Cast<ListViewItem>()
                    .Select(i => ((EXBoolListViewSubItem)i.SubItems[1]).BoolValue).ToArray();
            }
        }

        /// <summary>
        /// Paper 12 as graded: "d" against D is right; "错" against 错, whose layout field is empty,
        /// is judged by type and is right; "AB" against A differs in length and is wrong. The
        /// expected results for paper 13 only fit if Answers[0] is the true/false question 11,
        /// where "错" against 1 (right) is wrong, and Answers[1] is the multi-choice question 10,
        /// where "CA" against AC is right.
        /// </summary>
        [Fact]
        public void AnswersAreGradedByAnswerLayoutThenByQuestionType()
        {
            // 字母答案不分大小写；长度不同即错；判断题按类型判对错（"错"）
            Assert.Equal(new bool?[] { true, true, false }, Grade(12, "d", "错", "AB"));
            // 判断题答案 1 表示对；多选题不计顺序
            Assert.Equal(new bool?[] { false, true }, Grade(13, "错", "CA"));
        }

        [Fact]
        public void ATextAnswerWithNoTextIsShownEmpty()
        {
            Question question = Paper.GetPaper(11).Questions[0];
            QuestionAttr answer = question.GetAnwser();
            // Question 1's reference answer is cleared to test the empty case. The paper is cached
            // for the whole run, so the finally block puts back the "A" from the test data.
            answer.Param1 = null;
            try
            {
                using (ShowQuestionForm form = new ShowQuestionForm())
                {
                    form.Show();
                    form.Question = question;
                    Assert.Contains("参考答案: \r", Ui.Field<OfficeDocument>(form, "axWebOffice1").Content.Text);
                }
                using (Form form = new Form())
                {
                    ShowPaper page = new ShowPaper();
                    form.Controls.Add(page);
                    form.Show();
                    page.Paper = Paper.GetPaper(11);
                    // Checking radioButton2 makes the page show reference answers, which the
                    // assertion looks for.
                    Ui.Field<RadioButton>(page, "radioButton2").Checked = true;
                    Assert.Contains("参考答案: \r", Ui.Field<OfficeDocument>(page, "axWebOffice1").Content.Text);
                }
            }
            finally
            {
                answer.Param1 = "A";
            }
        }

        [Fact]
        public void AnalysisCountsWrongByResultAndWeakPointsByTheirOwnTicks()
        {
            AnswerQuestionView view = new AnswerQuestionView(Paper.GetPaper(11));
            // 第一题答错但没有勾选它的知识点；第二题答对却勾选了知识点；解答题未判
            view.Answers[0].TheResult = false;
            view.Answers[4].TheResult = true;
            view.Answers[4].Knowledges[0].IsError = true;

            AnalyView analy = new AnalyView(view.Answers);

            Assert.Equal(new[] { 1 }, analy.ErrorQuestions.Select(q => q.QuestionId));
            Assert.Equal(new[] { 1 }, analy.QuestionTypes.Single(t => t.Item.TypeId == 1).ErrorQuestions.Select(q => q.QuestionId));
            Assert.Empty(analy.Knowledges.Single(k => k.Item.KnowledgeId == 2).ErrorQuestions);
            Assert.Equal(new[] { 2 }, analy.Knowledges.Single(k => k.Item.KnowledgeId == 3).ErrorQuestions.Select(q => q.QuestionId));
            AnalyItem<string> difficulty = analy.Ndxs.Single();
            Assert.Equal("★", difficulty.Item);
            Assert.Equal(new[] { 1 }, difficulty.ErrorQuestions.Select(q => q.QuestionId));
        }
    }
}
