/*
 * Saves exam-checking projects in an Access database and works out each project's weak areas from
 * the wrong answers recorded for its papers. A project row is created first; each paper added
 * later links to it, raises its paper count and stores one error row per wrong question in each
 * category: knowledge point, topic, question position and question type. Analy then collects every
 * question on the project's papers by category. It attaches the stored error rows to those
 * categories and fills the project's result objects with per-category lists and counts of
 * categories that had errors.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PrireTor.Commons;
using System.Data.OleDb;
using PrireTor.Persistents;
using System.Data;

namespace PrireTor.Views
{
    /// <summary>
    /// Reads and writes the Projects, ProjectPapers and ProjectErrorQuestions tables for
    /// CheckProject objects; it holds no state of its own.
    /// </summary>
    public class ProjectView
    {
        public void Create(CheckProject project)
        {
            // Whatever Insert returns for the new row becomes the project's id, so later calls
            // such as SavePage and Analy must run after this one.
            project.ProjectId = AccessHelper.Insert("insert into Projects(DisplayName, CreateTime) values(?, ?)",
                project.DisplayName, project.CreateTime);
        }

        /// <summary>
        /// Records one paper for a project in a single transaction. It adds the link row,
        /// increments the paper count, then writes the error rows from the paper's analysis view.
        /// </summary>
        public void SavePage(AnalyView view, ProjectPaper paper)
        {
            using (OleDbConnection conn = AccessHelper.GetConnection())
            {
                conn.Open();
                // If any statement throws, Commit is never reached and disposing the transaction
                // rolls back everything, so the link, the count and the error rows are kept or
                // lost together.
                using (OleDbTransaction transaction = conn.BeginTransaction())
                {
                    //添加项目卷子
                    AccessHelper.ExecuteNonQuery(transaction, "insert into ProjectPapers(ProjectId, PaperId) values(" +
                        paper.ProjectId + ", " + paper.PaperId + ")");
                    //增加项目卷子数量
                    AccessHelper.ExecuteNonQuery(transaction, "update Projects set Paperscount = PapersCount + 1 where ProjectId = " +
                        paper.ProjectId);

                    //建立项目错误题目集合
                    using (OleDbCommand comm = new OleDbCommand(@"insert into ProjectErrorQuestions(ProjectId, PaperId, QuestionId, ErrorId, ErrorType, Ndxs) values(?, ?, ?, ?, ?, ?)", conn, transaction))
                    {
                        // OLE DB binds ? placeholders by position, not by name, so these six
                        // parameters must stay in the same order as the columns in the insert.
                        comm.Parameters.Add("?", OleDbType.Integer);
                        comm.Parameters.Add("?", OleDbType.Integer);
                        comm.Parameters.Add("?", OleDbType.Integer);
                        comm.Parameters.Add("?", OleDbType.Integer);
                        comm.Parameters.Add("?", OleDbType.Integer);
                        comm.Parameters.Add("?", OleDbType.VarChar);
                        comm.Parameters[0].Value = paper.ProjectId;
                        comm.Parameters[1].Value = paper.PaperId;
                        // ErrorType codes written by this method: 0 knowledge point, 1 topic, 2
                        // question position, 3 question type; Analy reads the same codes back.
                        comm.Parameters[4].Value = 0; //错误题目集合知识点类型

                        // Only position rows use Ndxs, so it is cleared to an empty string for
                        // every other category.
                        comm.Parameters[5].Value = "";
                        // One row is written per error question per category item, so a knowledge
                        // point with two wrong questions gives two rows with ErrorType 0 and that
                        // point's id.
                        foreach (AnalyItem<KnowledgePoint> item in view.Knowledges)
                        {
                            comm.Parameters[3].Value = item.Item.KnowledgeId;
                            foreach (Question question in item.ErrorQuestions)
                            {
                                comm.Parameters[2].Value = question.QuestionId;
                                comm.ExecuteNonQuery();
                            }
                        }
                        //专题类型
                        comm.Parameters[4].Value = 1;
                        foreach (AnalyItem<Zt> item in view.Zts)
                        {
                            comm.Parameters[3].Value = item.Item.ZtId;
                            foreach (Question question in item.ErrorQuestions)
                            {
                                comm.Parameters[2].Value = question.QuestionId;
                                comm.ExecuteNonQuery();
                            }
                        }
                        //题序类型
                        comm.Parameters[4].Value = 2;
                        // Position rows have no numeric id: ErrorId is fixed at 0 and the position
                        // text goes into Ndxs instead.
                        comm.Parameters[3].Value = 0;
                        foreach (AnalyItem<string> item in view.Ndxs)
                        {
                            comm.Parameters[5].Value = item.Item;
                            foreach (Question question in item.ErrorQuestions)
                            {
                                comm.Parameters[2].Value = question.QuestionId;
                                comm.ExecuteNonQuery();
                            }
                        }
                        //加入题型分类
                        comm.Parameters[4].Value = 3;
                        // Ndxs is reset here because the position loop left it holding the last
                        // position's text.
                        comm.Parameters[5].Value = "";
                        foreach (AnalyItem<QuestionType> item in view.QuestionTypes)
                        {
                            comm.Parameters[3].Value = item.Item.TypeId;
                            foreach (Question question in item.ErrorQuestions)
                            {
                                comm.Parameters[2].Value = question.QuestionId;
                                comm.ExecuteNonQuery();
                            }
                        }
                    }
                    // Committing only after all four loops have run means a paper is never stored
                    // with just part of its error rows.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Builds four results for a project and stores them on it: knowledge point, topic and
        /// question type results, plus the count of distinct wrong positions. Each category passes
        /// first fill AllQuestions from the papers' questions, and the stored error rows are then
        /// matched to those categories.
        /// </summary>
        public void Analy(CheckProject project)
        {
            // The dictionary finds a category's item by id, while the results list keeps the items
            // in the order their ids were first read.
            ProjectResult<KnowledgePoint> results = new ProjectResult<KnowledgePoint>();
            //统计知识点
            Dictionary<int, ResultItem<KnowledgePoint>> items = new Dictionary<int, ResultItem<KnowledgePoint>>();
            // Joins the project's papers to their questions and to each question's knowledge
            // points, giving one row per question and knowledge point pair.
            IDataReader reader = AccessHelper.ExecuteReader(@"SELECT a.* FROM (ProjectPapers AS c INNER JOIN Questions AS b ON c.PaperId = b.PaperId) INNER JOIN QuestionKnowledges AS a ON b.QuestionId = a.QuestionId where c.ProjectId = " + project.ProjectId);
            try
            {
                int did = reader.GetOrdinal("KnowledgeId");
                int dqid = reader.GetOrdinal("QuestionId");
                while (reader.Read())
                {
                    int kid = reader.GetInt32(did);
                    int qid = reader.GetInt32(dqid);
                    ResultItem<KnowledgePoint> point = null;
                    // On the first row for an id the category object is loaded and a new item is
                    // added to both the list and the dictionary; later rows reuse it. A question
                    // tied to two knowledge points is added to both items.
                    if (!items.TryGetValue(kid, out point))
                    {
                        KnowledgePoint kp = KnowledgePoint.GetKnowledgeById(kid);
                        point = new ResultItem<KnowledgePoint>(kp);
                        results.Items.Add(point);
                        items.Add(kid, point);
                    }
                    point.AllQuestions.Add(qid);
                }
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }

            //统计专题
            ProjectResult<Zt> ztResults = new ProjectResult<Zt>();
            Dictionary<int, ResultItem<Zt>> ztItems = new Dictionary<int, ResultItem<Zt>>();
            // Same pattern as the knowledge-point pass, but over the question-to-topic table.
            reader = AccessHelper.ExecuteReader(@"SELECT a.* FROM (ProjectPapers AS c INNER JOIN Questions AS b ON c.PaperId = b.PaperId) INNER JOIN QuestionZts AS a ON b.QuestionId = a.QuestionId where c.ProjectId = " + project.ProjectId);
            try
            {
                int did = reader.GetOrdinal("ZtId");
                int dqid = reader.GetOrdinal("QuestionId");
                while (reader.Read())
                {
                    int kid = reader.GetInt32(did);
                    int qid = reader.GetInt32(dqid);
                    ResultItem<Zt> point = null;
                    if (!ztItems.TryGetValue(kid, out point))
                    {
                        point = new ResultItem<Zt>(Zt.GetZt(kid));
                        ztResults.Items.Add(point);
                        ztItems.Add(kid, point);
                    }
                    point.AllQuestions.Add(qid);
                }
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }

            //统计类型
            Dictionary<int, ResultItem<QuestionType>> typeItems = new Dictionary<int, ResultItem<QuestionType>>();
            ProjectResult<QuestionType> typeResults = new ProjectResult<QuestionType>();
            // Each question has one type column, so every question on the project's papers falls
            // into exactly one type item here.
            reader = AccessHelper.ExecuteReader(@"select b.typeid, b.questionid from  projectpapers as a inner join questions as b on a.paperid = b.paperid where a.projectid = " + project.ProjectId);
            try
            {
                int did = reader.GetOrdinal("typeid");
                int dqid = reader.GetOrdinal("questionId");
                while (reader.Read())
                {
                    int kid = reader.GetInt32(did);
                    int qid = reader.GetInt32(dqid);
                    ResultItem<QuestionType> point = null;
                    if (!typeItems.TryGetValue(kid, out point))
                    {
                        point = new ResultItem<QuestionType>(QuestionType.GetTypeById(kid));
                        typeResults.Items.Add(point);
                        typeItems.Add(kid, point);
                    }
                    point.AllQuestions.Add(qid);
                }
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }

            //统计错误题目
            List<ErrorQuestion> glist = AccessHelper.ExecuteList<ErrorQuestion>("select a.errorid, a.errortype, b.* from ProjectErrorQuestions a inner join questions b on a.questionid = b.questionid where a.ProjectId = " + project.ProjectId);
            HashSet<string> errorNdxs = new HashSet<string>();
            // Tracks question ids already placed in a type item, so a question saved under several
            // categories is listed only once per type.
            HashSet<int> pids = new HashSet<int>();
            foreach (ErrorQuestion eques in glist)
            {
                //加入题型分类
                {
                    ResultItem<QuestionType> item = null;
                    // Every error row is matched to its question's type, whatever its ErrorType.
                    // Rows saved with ErrorType 3 are handled only here, since the branches below
                    // skip them.
                    if (typeItems.TryGetValue(eques.TypeId, out item))
                    {
                        //防止题目重复
                        if (pids.Add(eques.QuestionId))
                        {
                            item.ErrorQuestions.Add(eques);
                        }
                    }
                }
                if (eques.ErrorType == 0)
                {
                    ResultItem<KnowledgePoint> item = null;
                    // Error rows whose id is not among the project's current categories find no
                    // item and are dropped.
                    if (items.TryGetValue(eques.ErrorId, out item))
                    {
                        item.ErrorQuestions.Add(eques);
                    }
                }
                else if (eques.ErrorType == 1)
                {
                    ResultItem<Zt> item = null;
                    if (ztItems.TryGetValue(eques.ErrorId, out item))
                    {
                        item.ErrorQuestions.Add(eques);
                    }
                }
                else if (eques.ErrorType == 2)
                {
                    // Positions are only counted as distinct strings; no item list is kept for
                    // them, so the same position from two papers counts once.
                    errorNdxs.Add(eques.Ndxs);
                }

            }
            //计算错误数
            foreach (ResultItem<Zt> item in ztResults.Items)
            {
                // ErrorCount counts categories with at least one error, not error questions: items
                // with 3, 0 and 1 errors give an ErrorCount of 2.
                if (item.ErrorQuestions.Count > 0)
                {
                    ztResults.ErrorCount += 1;
                }
            }
            foreach (ResultItem<KnowledgePoint> item in results.Items)
            {
                if (item.ErrorQuestions.Count > 0)
                {
                    results.ErrorCount += 1;
                }
            }
            foreach (ResultItem<QuestionType> item in typeResults.Items)
            {
                if (item.ErrorQuestions.Count > 0)
                {
                    typeResults.ErrorCount += 1;
                }
            }
            //设置结果
            project.KnowledgeResult = results;
            project.ZtResult = ztResults;
            project.TypeResult = typeResults;
            // Counts distinct position strings taken from the ErrorType 2 rows.
            project.ErrorNdxsCount = errorNdxs.Count;
        }

        internal void Update(CheckProject _project)
        {
            // Changes only the display name; the paper count and linked rows are left as they are.
            AccessHelper.ExecuteNonQuery("update projects set displayname = ? where projectid = ?", _project.DisplayName, _project.ProjectId);
        }

        /// <summary>
        /// Removes every project, paper link and error row in one transaction, so the three tables
        /// are emptied together or not at all.
        /// </summary>
        internal void Clear()
        {
            using (OleDbConnection conn = AccessHelper.GetConnection())
            {
                conn.Open();
                using (OleDbTransaction transaction = conn.BeginTransaction())
                {
                    // One command is reused, with its text swapped between deletes, so all three
                    // run on the same connection and transaction.
                    using (OleDbCommand comm = new OleDbCommand("", conn, transaction))
                    {
                        comm.CommandText = "delete from Projects";
                        comm.ExecuteNonQuery();
                        comm.CommandText = "delete from ProjectPapers";
                        comm.ExecuteNonQuery();
                        comm.CommandText = "delete from ProjectErrorQuestions";
                        comm.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Deletes the listed projects and their links and error rows in one transaction. An empty
        /// list runs no deletes and commits nothing.
        /// </summary>
        internal void Clear(List<int> list)
        {
            using (OleDbConnection conn = AccessHelper.GetConnection())
            {
                conn.Open();
                using (OleDbTransaction transaction = conn.BeginTransaction())
                {
                    using (OleDbCommand comm = new OleDbCommand("", conn, transaction))
                    {
                        // The single positional parameter stays bound while the command text
                        // changes, so each of the three deletes uses the current project id.
                        comm.Parameters.Add("?", OleDbType.Integer);
                        foreach (int pid in list)
                        {
                            comm.Parameters[0].Value = pid;
                            comm.CommandText = "delete from Projects where projectId = ?";
                            comm.ExecuteNonQuery();
                            comm.CommandText = "delete from ProjectPapers where projectId = ?";
                            comm.ExecuteNonQuery();
                            comm.CommandText = "delete from ProjectErrorQuestions where projectId = ?";
                            comm.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
        }
    }

    /// <summary>
    /// A question plus the error id and error type read from ProjectErrorQuestions by the query in
    /// Analy.
    /// </summary>
    public class ErrorQuestion : Question
    {
        public int ErrorId { get; set; }
        public int ErrorType { get; set; }
        public string Ndxs { get; set; }
    }

    /// <summary>
    /// Result for one category kind: an item for each category the project's questions belong to,
    /// plus how many of those items have errors.
    /// </summary>
    public class ProjectResult<T>
    {
        private List<ResultItem<T>> _items;
        private int errorCount;

        public List<ResultItem<T>> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Stays 0 until Analy counts the items that have error questions.
        /// </summary>
        public int ErrorCount
        {
            get { return errorCount; }
            set { errorCount = value; }
        }

        public ProjectResult()
        {
            _items = new List<ResultItem<T>>();
        }
    }

    /// <summary>
    /// Holds the ids of every project question in a category and the error questions matched to it.
    /// Both lists are created empty here and only appended to by Analy.
    /// </summary>
    public class ResultItem
    {
        private List<int> _allQuestions;
        private List<Question> _errorQuestions;

        public List<int> AllQuestions
        {
            get { return _allQuestions; }
        }

        public List<Question> ErrorQuestions
        {
            get { return _errorQuestions; }
        }

        public ResultItem()
        {
            _allQuestions = new List<int>();
            _errorQuestions = new List<Question>();
        }
    }

    /// <summary>
    /// Adds the category object the item describes; the base constructor still runs, so both
    /// question lists exist.
    /// </summary>
    public class ResultItem<T> : ResultItem
    {

        private T item;

        public T Item
        {
            get { return item; }
            private set { item = value; }
        }

        /// <summary>
        /// The category is set only here because the setter is private; it may be null if the
        /// lookup in Analy finds nothing.
        /// </summary>
        public ResultItem(T item)
        {
            this.Item = item;
        }
    }
}
