/*
 * The data layer on the test subject: a paper's questions with their group, attributes and links,
 * practice papers drawn, redrawn and cleared, weak-spot checks saved and analysed, the error book
 * and the paper list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrireTor.Commons;
using PrireTor.Persistents;
using PrireTor.Views;
using Xunit;

namespace PrireTor.Tests
{
    /// <summary>
    /// Tests the data layer directly, with no windows, on the database prepared by
    /// TestSubject.Make. Make runs in the constructor, and xUnit builds a new instance for each
    /// test, so it runs before every test. Papers load through Paper.GetPaper and PaperView,
    /// practice papers are made and cleared through CombineView, weak-spot checks go through
    /// ProjectView with answers built by Answer, and the error book goes through AnalyView and
    /// ErrorsView. Results are read back with AccessHelper queries. Tests that insert rows or
    /// change Context.ShowNdxs undo those changes themselves, and JobTests calls Answer to seed its
    /// error book.
    /// </summary>
    public class DataTests
    {
        public DataTests()
        {
            TestSubject.Make();
        }

        /// <summary>
        /// 作答一份试卷：按题号给出答案和对错
        /// </summary>
        public static AnswerQuestionView Answer(int paperId, params bool?[] results)
        {
            // results[i] is applied to the i-th answer in the paper's question order, not by
            // question id. For example, Answer(11, false, true) marks question 1 wrong and the
            // group question 3 right, and leaves every later answer as the view built it.
            AnswerQuestionView view = new AnswerQuestionView(Paper.GetPaper(paperId));
            for (int i = 0; i < results.Length; i++)
            {
                view.Answers[i].TheResult = results[i];
                // A knowledge-point or topic attribute is flagged as an error only when its result
                // is false; true and null both clear the flag.
                foreach (AttrItem attr in view.Answers[i].Knowledges.Concat(view.Answers[i].Zts))
                    attr.IsError = results[i] == false;
            }
            return view;
        }

        [Fact]
        public void PaperLoadsQuestionsWithGroupAttributesAndLinks()
        {
            List<Question> questions = Paper.GetPaper(11).Questions;

            // The order is 1, 3, 4, 5, 2, 6, not id order: group 3 is followed by its
            // sub-questions 4 and 5 before question 2.
            Assert.Equal(new[] { 1, 3, 4, 5, 2, 6 }, questions.Select(q => q.QuestionId));
            Question group = questions.First(q => q.QuestionId == 3);
            Assert.Equal(new[] { 4, 5 }, group.Subs.Select(q => q.QuestionId));
            // A sub-question's ParentQuestion is the very group object held in the list.
            Assert.Same(group, questions.First(q => q.QuestionId == 5).ParentQuestion);
            Assert.Equal("m3.doc", group.GetAttr(7).File);
            Question first = questions[0];
            // Question 1's stored answer, its knowledge point 2, its topic 1 and its type name are
            // checked one by one, followed by the paper's year.
            Assert.Equal("A", first.GetAnwser().Param1);
            Assert.Equal(new[] { 2 }, first.Knowledges);
            Assert.Equal(new[] { 1 }, first.Zts);
            Assert.Equal("选择题", first.QuestionType.DisplayName);
            Assert.Equal(2020, Paper.GetPaper(11).Year);
        }

        [Fact]
        public void PaperListGivesPapersAndYears()
        {
            PaperView<Paper> view = new PaperView<Paper>();
            Assert.Equal(new[] { 11, 12, 13 }, view.GetPapers().Select(p => p.PaperId));
            Assert.Equal(new[] { 2020, 2021, 2022 }, view.Years);
            // Calling GetPapers with a year text filters the papers and also narrows Years on the
            // same view to that one year. A fresh view returns paper 12 for the same filter.
            view.GetPapers("2021年");
            Assert.Equal(new[] { 2021 }, view.Years);
            Assert.Equal(new[] { 12 }, new PaperView<Paper>().GetPapers("2021年").Select(p => p.PaperId));
        }

        /// <summary>
        /// Builds the conditions for one type, TypeId 1, with up to 10 questions from one source
        /// paper and one knowledge point. Nothing is stored until Combine runs.
        /// </summary>
        private static CombineQuestionPaper NewCombine(int source, int knowledge)
        {
            CombineQuestionPaper paper = new CombineQuestionPaper();
            paper.Types.Add(new CombineQuestionType { TypeId = 1, QuestionsCount1 = 10 });
            paper.Sources.Add(source);
            paper.Knowledges.Add(knowledge);
            return paper;
        }

        [Fact]
        public void CombineDrawsWholeGroupsThenRecombinesWithoutDrawnAndClears()
        {
            // ShowNdxs is false here. In CombineDrawsEachDifficultyFromItsOwnCount it is true, and
            // the counts there are split by difficulty.
            Context.ShowNdxs = false;
            CombineQuestionPaper paper = NewCombine(11, 2);
            new CombineView().Combine(paper);

            Assert.True(paper.PaperId > 0);
            Assert.Equal(1, paper.CombineTimes);
            // Knowledge 2 from paper 11 yields questions 1, 3, 4 and 5, with group 3 bringing both
            // its sub-questions. The ids are sorted first, so the draw order does not affect the
            // check.
            Assert.Equal(new[] { 1, 3, 4, 5 }, paper.Questions.Select(q => q.QuestionId).OrderBy(n => n));
            Assert.Equal(new[] { 4, 5 }, paper.Questions.First(q => q.QuestionId == 3).Subs.Select(q => q.QuestionId));

            // 重新组卷（不包含已组试题）从数据库读回组卷条件
            CombineQuestionPaper saved = AccessHelper.ExecuteList<CombineQuestionPaper>("select * from CombinePapers where PaperId = ?", paper.PaperId).Single();
            // The second argument true leaves out questions already drawn for this paper. All four
            // were drawn, so this second draw is empty and CurrentIdx becomes 2.
            new CombineView().Combine(saved, true);
            Assert.Equal(new[] { 11 }, saved.Sources);
            Assert.Equal(2, saved.CurrentIdx);
            Assert.Empty(saved.Questions);
            // Setting CurrentIdx back to 1 brings back the first draw's four questions, so each
            // draw stays stored under its own index.
            saved.CurrentIdx = 1;
            Assert.Equal(4, saved.Questions.Count);

            // Clear takes a list of ids and removes each paper's stored questions and sources.
            new CombineView().Clear(new List<int> { paper.PaperId });
            Assert.Equal(0, AccessHelper.ExecuteScalar<int>("select count(*) from CombineQuestions where PaperId = ?", paper.PaperId));
            Assert.Equal(0, AccessHelper.ExecuteScalar<int>("select count(*) from CombineSources where PaperId = ?", paper.PaperId));
        }

        [Fact]
        public void StoredPaperIsRecombinedWithItsDifficulties()
        {
            Context.ShowNdxs = false;
            CombineQuestionPaper paper = new CombineQuestionPaper();
            paper.Types.Add(new CombineQuestionType { TypeId = 1, QuestionsCount1 = 10 });
            paper.Ndxs.Add("★★");
            new CombineView().Combine(paper);
            // With no source and no knowledge point, type 1 at difficulty ★★ yields only question
            // 7.
            Assert.Equal(new[] { 7 }, paper.Questions.Select(q => q.QuestionId));

            CombineQuestionPaper saved = AccessHelper.ExecuteList<CombineQuestionPaper>("select * from CombinePapers where PaperId = ?", paper.PaperId).Single();
            // The paper read back from CombinePapers draws question 7 again, so its ★★ condition
            // survives the round trip through the database.
            new CombineView().Combine(saved);
            Assert.Equal(new[] { 7 }, saved.Questions.Select(q => q.QuestionId));
            new CombineView().Clear(new List<int> { paper.PaperId });
        }

        [Fact]
        public void CombineDrawsEachDifficultyFromItsOwnCount()
        {
            Context.ShowNdxs = true;
            CombineQuestionPaper paper = new CombineQuestionPaper();
            // Each type gives one difficulty a count of 1 and the other a count of 0, so the
            // questions drawn show which count was used for which difficulty.
            paper.Types.Add(new CombineQuestionType { TypeId = 1, QuestionsCount1 = 0, QuestionsCount2 = 1 });
            paper.Types.Add(new CombineQuestionType { TypeId = 2, QuestionsCount1 = 1, QuestionsCount2 = 0 });
            // 题型 22 不分难度，按第一个数目取题
            paper.Types.Add(new CombineQuestionType { TypeId = 22, QuestionsCount1 = 1 });
            paper.Sources.Add(12);
            // Adds question 12, of type 22, to paper 12 for this test only. The finally block
            // removes it and turns ShowNdxs off again even if Combine throws.
            AccessHelper.ExecuteNonQuery("insert into Questions(QuestionId, TypeId, PaperId, Ordinal, File, DocumentQuestionId, GroupId, Ndxs) values (12, 22, 12, 4, 'q1.doc', 0, 12, '★★')");
            try
            {
                new CombineView().Combine(paper);
            }
            finally
            {
                AccessHelper.ExecuteNonQuery("delete from Questions where QuestionId = 12");
                Context.ShowNdxs = false;
            }

            // 选择题只取★★一道（第七题），判断题只取★一道（第八题）
            Assert.Equal(new[] { 7, 8 }, paper.Questions.Select(q => q.QuestionId).OrderBy(n => n));
            // The stored CombineQuestions rows include question 12, even though paper.Questions in
            // memory holds only 7 and 8.
            Assert.Equal(new[] { 7, 8, 12 }, AccessHelper.ExecuteSimpleList<int>("select QuestionId from CombineQuestions where PaperId = ? order by QuestionId", paper.PaperId));
        }

        [Fact]
        public void CheckProjectSavesPapersAndAnalysesWeakPoints()
        {
            CheckProject project = new CheckProject { DisplayName = "检测", CreateTime = DateTime.Now };
            new ProjectView().Create(project);
            // Create assigns the new ProjectId.
            Assert.True(project.ProjectId > 0);

            // 试卷11：第一题错、题组小题二错；试卷12：第七题错
            AnswerQuestionView view = Answer(11, false, true, true, false, true, null);
            // Each paper is saved into the project by its own SavePage call, and Analy then
            // analyses both together.
            new ProjectView().SavePage(new AnalyView(view.Answers), new ProjectPaper { PaperId = 11, ProjectId = project.ProjectId });
            new ProjectView().SavePage(new AnalyView(Answer(12, false, true).Answers), new ProjectPaper { PaperId = 12, ProjectId = project.ProjectId });
            new ProjectView().Analy(project);

            Assert.Equal(2, AccessHelper.ExecuteScalar<int>("select PapersCount from Projects where ProjectId = ?", project.ProjectId));
            // Single requires knowledge 2 to appear once, so its questions from both papers are
            // merged into one result: four questions in all, of which 1 and 7 are wrong.
            ResultItem<KnowledgePoint> derivative = project.KnowledgeResult.Items.Single(i => i.Item.KnowledgeId == 2);
            Assert.Equal(4, derivative.AllQuestions.Count);
            Assert.Equal(new[] { 1, 7 }, derivative.ErrorQuestions.Select(q => q.QuestionId).OrderBy(n => n));
            Assert.Equal(2, project.KnowledgeResult.ErrorCount);
            Assert.Equal(1, project.ZtResult.ErrorCount);
            // Type 1's wrong questions include sub-question 5 alongside 1 and 7, so a sub-question
            // counts under its type in its own right.
            Assert.Equal(new[] { 1, 5, 7 }, project.TypeResult.Items.Single(i => i.Item.TypeId == 1).ErrorQuestions.Select(q => q.QuestionId).OrderBy(n => n));
            Assert.Equal(1, project.ErrorNdxsCount);

            // Clearing the project also removes its rows in ProjectErrorQuestions.
            new ProjectView().Clear(new List<int> { project.ProjectId });
            Assert.Equal(0, AccessHelper.ExecuteScalar<int>("select count(*) from ProjectErrorQuestions where ProjectId = ?", project.ProjectId));
        }

        [Fact]
        public void ErrorBookCountsWrongAnswersAndFilters()
        {
            // The table is emptied first, so the counts below depend only on the two saves that
            // follow.
            AccessHelper.ExecuteNonQuery("delete from ErrorQuestions");
            // The first save marks questions 1 and 2 wrong (false at positions 0 and 4 of the
            // order 1, 3, 4, 5, 2). The second marks question 1 wrong again, which gives it an
            // ErrorTimes of 2.
            new AnalyView(Answer(11, false, true, true, true, false, null).Answers).SaveErrorQuestions();
            new AnalyView(Answer(11, false).Answers).SaveErrorQuestions();

            ErrorsView errors = new ErrorsView();
            // Empty strings apply no filter on either argument.
            List<TheErrorQuestion> all = errors.GetErrorQuestions("", "");
            Assert.Equal(new[] { 1, 2 }, all.Select(q => q.QuestionId).OrderBy(n => n));
            Assert.Equal(2, all.Single(q => q.QuestionId == 1).ErrorTimes);
            Assert.Equal("2020年卷", all[0].DisplayName);
            // The first argument narrows the list to question 1 and the second to question 2.
            // Giving both returns nothing, so the two filters must both match.
            Assert.Equal(new[] { 1 }, errors.GetErrorQuestions("2", "").Select(q => q.QuestionId));
            Assert.Equal(new[] { 2 }, errors.GetErrorQuestions("", "2").Select(q => q.QuestionId));
            Assert.Empty(errors.GetErrorQuestions("2", "2"));

            // DeleteQuestion takes a question id and removes that question from the book.
            errors.DeleteQuestion(1);
            Assert.Equal(new[] { 2 }, errors.GetErrorQuestions("", "").Select(q => q.QuestionId));
        }
    }
}
