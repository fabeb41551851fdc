/*
 * Builds a practice paper: it saves or reloads the paper's filter settings, queries every question
 * that matches all chosen filters, and draws a random subset for each question type. Combine first
 * makes sure the paper has an id and settings rows, because the draw query joins the settings
 * tables on that id. It then sorts candidates into buckets by type and by the length of their Ndxs
 * text. It picks random indexes with GetRandomAry and records the picks as a new numbered round in
 * CombineQuestions. SavePaper writes the header and its child rows inside the caller's
 * transaction, and LoadPaperSettings reads them back. The two Clear methods delete saved papers
 * from every Combine table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using PrireTor.Commons;
using PrireTor.Persistents;

namespace PrireTor.Views
{
    public class CombineView
    {
        /// <summary>
        /// Draws one new round of questions for the paper and stores it under the next CombineTimes
        /// value. When expCombined is true, questions already stored for this paper in any earlier
        /// round are left out, so repeated rounds do not repeat questions.
        /// </summary>
        public void Combine(CombineQuestionPaper paper, bool expCombined = false)
        {
            // A paper without a name gets a timestamp-based name before it is saved, because
            // SavePaper writes DisplayName into the header row.
            if (string.IsNullOrEmpty(paper.DisplayName))
                paper.DisplayName = DateTime.Now.ToString(@"yyyy年MM月dd日hh时mm分") + "创建";

            // PaperId 0 marks a paper that has not been stored yet. Saving it here assigns the
            // real id, which the draw query below filters on through t.PaperId.
            if (paper.PaperId == 0)
            {
                using (System.Data.OleDb.OleDbConnection connection = AccessHelper.GetConnection())
                {
                    connection.Open();
                    using (System.Data.OleDb.OleDbTransaction tran = connection.BeginTransaction())
                    {
                        SavePaper(paper, tran);
                        tran.Commit();
                    }
                }
            }
            else if (paper.Types.Count == 0)
            {
                // A stored paper passed in with no types loaded gets its settings read back. The
                // type loop that inserts picks iterates paper.Types, and the Count checks below
                // decide which filter joins are added.
                LoadPaperSettings(paper);
            }

            // Access SQL needs every extra join nested in its own parentheses. Each optional
            // filter therefore adds opening brackets to query1 and a closing bracket to query2.
            // With only sources chosen, the result reads "from ( (questions q inner join
            // combinequestiontypes t on ...) inner join CombineSources s on ...)". distinct
            // removes the duplicates that arise when one question matches several knowledge or Zt
            // rows.
            string query1 = "select distinct q.questionId, q.typeId, q.ndxs from ";
            string query2 = " (questions q inner join combinequestiontypes t on q.typeid = t.typeid)";

            // Each filter join also matches on t.PaperId, so only the filter rows of this paper
            // restrict the questions. A filter whose list is empty adds no join and therefore does
            // not narrow the result.
            if (paper.Sources.Count > 0)
            {
                query1 += "(";
                query2 += " inner join CombineSources s on q.PaperId = s.SourcePaperId and s.PaperId = t.PaperId)";
            }

            if (paper.Knowledges.Count > 0)
            {
                query1 += "((";
                query2 += " inner join QuestionKnowledges qk on q.QuestionId = qk.DocumentId) inner join CombineKnowledges ck on qk.KnowledgeId = ck.KnowledgeId and ck.PaperId = t.Paperid)";
            }

            if (paper.Zts.Count > 0)
            {
                query1 += "((";
                query2 += " inner join QuestionZts qz on q.QuestionId = qz.DocumentId) inner join CombineZts cz on qz.ZtId = cz.ZtId and cz.PaperId = t.PaperId)";
            }

            if (paper.Ndxs.Count > 0)
            {
                query1 += "(";
                query2 += " inner join CombineNdxs n on q.Ndxs = n.Ndxs and n.PaperId = t.PaperId)";
            }

            // The where clause keeps only rows whose DocumentQuestionId is 0 or equal to their own
            // QuestionId. Because of the join with combinequestiontypes, a question whose type is
            // not among this paper's types never appears.
            query1 += query2 + " where (q.DocumentQuestionId = 0 or q.DocumentQuestionId = q.QuestionId) and t.PaperId = " + paper.PaperId;
            var list = AccessHelper.ExecuteList<CombineQuestion>(query1);
            var set = new HashSet<int>();
            // The set holds the question ids of every earlier round of this paper, not just the
            // latest one, because the query has no TimeId condition.
            if (expCombined)
            {
                using (var reader = AccessHelper.ExecuteReader("select questionId from combinequestions where paperid = ?", paper.PaperId))
                {
                    while (reader.Read())
                        set.Add(reader.GetInt32(0));
                }
            }

            // Candidates go into three buckets keyed by TypeId, each value holding question ids.
            // The bucket is chosen by the trimmed length of Ndxs: empty or 1 character goes to
            // bucket1, 2 characters to bucket2, and longer text to bucket3.
            var bucket1 = new Dictionary<int, List<int>>();
            var bucket2 = new Dictionary<int, List<int>>();
            var bucket3 = new Dictionary<int, List<int>>();
            foreach (var q in list)
            {
                if (expCombined && set.Contains(q.QuestionId)) continue;
                List<int> ids = null;
                // When ShowNdxs is off or KmId is 2 or 9, and for type ids 53 and 22, every
                // question goes into the first bucket whatever its Ndxs. This matches the draw
                // loop, which then reads only that bucket.
                if (!Context.ShowNdxs || Context.KmId == 2 || Context.KmId == 9 || q.TypeId == 53 || q.TypeId == 22 || string.IsNullOrEmpty(q.Ndxs) || q.Ndxs.Length == 0 || q.Ndxs.Trim().Length == 1)
                {
                    if (!bucket1.TryGetValue(q.TypeId, out ids))
                    {
                        ids = new List<int>();
                        bucket1.Add(q.TypeId, ids);
                    }
                }
                else if (q.Ndxs.Trim().Length == 2)
                {
                    if (!bucket2.TryGetValue(q.TypeId, out ids))
                    {
                        ids = new List<int>();
                        bucket2.Add(q.TypeId, ids);
                    }
                }
                else
                {
                    if (!bucket3.TryGetValue(q.TypeId, out ids))
                    {
                        ids = new List<int>();
                        bucket3.Add(q.TypeId, ids);
                    }
                }
                ids.Add(q.QuestionId);
            }

            // The round counter update and all inserts share one transaction, so either the whole
            // round is stored or none of it is.
            using (System.Data.OleDb.OleDbConnection connection = AccessHelper.GetConnection())
            {
                connection.Open();
                using (System.Data.OleDb.OleDbTransaction tran = connection.BeginTransaction())
                {
                    using (var command = new OleDbCommand("update CombinePapers set CombineTimes = ? where PaperId = ?", connection, tran))
                    {
                        // The in-memory counter is raised before the update runs. CurrentIdx then
                        // points at the round about to be inserted, and its value becomes the
                        // TimeId of every row below.
                        paper.CombineTimes++;
                        paper.CurrentIdx = paper.CombineTimes;
                        // OleDb binds parameters by position, not by name, so the order of the Add
                        // calls must match the order of the ? marks.
                        command.Parameters.AddWithValue("?", paper.CombineTimes);
                        command.Parameters.AddWithValue("?", paper.PaperId);
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                        command.CommandText = "insert into CombineQuestions(PaperId, TimeId, TypeId, QuestionId) values(?, ?, ?, ?)";
                        command.Parameters.AddWithValue("?", paper.PaperId);
                        command.Parameters.AddWithValue("?", paper.CombineTimes);
                        // The PaperId and TimeId parameters stay fixed for the whole round. Only
                        // the TypeId and QuestionId slots (indexes 2 and 3) are overwritten before
                        // each insert.
                        command.Parameters.Add("?", OleDbType.Integer);
                        command.Parameters.Add("?", OleDbType.Integer);
                        foreach (var type in paper.Types)
                        {
                            List<int> ids = null;
                            // Under the same conditions as the bucketing, and for type ids 53 and
                            // 22, only QuestionsCount1 is drawn from the first bucket. A count of
                            // 0 inserts nothing, because GetRandomAry then returns an empty array
                            // unless the bucket is empty too.
                            if (!Context.ShowNdxs || Context.KmId == 2 || Context.KmId == 9 || type.TypeId == 53 || type.TypeId == 22)
                            {
                                if (bucket1.TryGetValue(type.TypeId, out ids))
                                {
                                    // The returned values are indexes into ids, not question ids,
                                    // so each one is looked up before it is inserted.
                                    var ary = GetRandomAry(ids.Count, type.QuestionsCount1);
                                    command.Parameters[2].Value = type.TypeId;
                                    foreach (var i in ary)
                                    {
                                        command.Parameters[3].Value = ids[i];
                                        command.ExecuteNonQuery();
                                    }
                                }
                            }
                            else
                            {
                                // Each of the three counts draws independently from its own
                                // bucket. A type with no candidates in a bucket is skipped
                                // silently, and the paper gets fewer questions than requested.
                                if (type.QuestionsCount1 > 0 && bucket1.TryGetValue(type.TypeId, out ids))
                                {
                                    var ary = GetRandomAry(ids.Count, type.QuestionsCount1);
                                    command.Parameters[2].Value = type.TypeId;
                                    foreach (var i in ary)
                                    {
                                        command.Parameters[3].Value = ids[i];
                                        command.ExecuteNonQuery();
                                    }
                                }
                                if (type.QuestionsCount2 > 0 && bucket2.TryGetValue(type.TypeId, out ids))
                                {
                                    var ary = GetRandomAry(ids.Count, type.QuestionsCount2);
                                    command.Parameters[2].Value = type.TypeId;
                                    foreach (var i in ary)
                                    {
                                        command.Parameters[3].Value = ids[i];
                                        command.ExecuteNonQuery();
                                    }
                                }
                                if (type.QuestionsCount3 > 0 && bucket3.TryGetValue(type.TypeId, out ids))
                                {
                                    var ary = GetRandomAry(ids.Count, type.QuestionsCount3);
                                    command.Parameters[2].Value = type.TypeId;
                                    foreach (var i in ary)
                                    {
                                        command.Parameters[3].Value = ids[i];
                                        command.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                    // Nothing is written unless this commit runs. An exception before it undoes
                    // the counter update too, though paper.CombineTimes has already been raised in
                    // memory.
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Returns randomCount distinct indexes in the range 0 to maxCount - 1. A randomCount of -1
        /// means "all" and is treated as 10000. When the request covers the whole range, the
        /// indexes come back in ascending order, not shuffled.
        /// </summary>
        private int[] GetRandomAry(int maxCount, int randomCount)
        {
            if (randomCount == -1)
                randomCount = 10000;
            // For example, maxCount 3 with randomCount 5 returns [0, 1, 2].
            if (maxCount <= randomCount)
            {
                int[] ary = new int[maxCount];
                for (int i = 0; i < maxCount; i++)
                    ary[i] = i;
                return ary;
            }
            int n = maxCount;

            // Each index gets a random byte as its sort key. Sorting the bytes reorders keys the
            // same way, which shuffles the indexes.
            int[] keys = new int[n];
            byte[] rvs = new byte[n];
            (new System.Random()).NextBytes(rvs);
            for (int i = 0; i < n; i++)
                keys[i] = i;
            // With maxCount 5, randomCount 2 and bytes [200, 17, 90, 40, 3], keys becomes [4, 1,
            // 3, 2, 0] and the result is [4, 1].
            Array.Sort(rvs, keys);

            int[] result = new int[Math.Min(maxCount, randomCount)];
            Array.Copy(keys, result, result.Length);
            return result;
        }

        /// <summary>
        /// Runs on the caller's transaction and sets paper.PaperId as a side effect. Every child
        /// row below depends on that id.
        /// </summary>
        private void SavePaper(CombineQuestionPaper paper, OleDbTransaction tran)
        {
            // The Count columns record how many child rows each list has, so LoadPaperSettings can
            // skip the lists that were empty. CreateTime is stamped here, not taken from the
            // paper.
            using (var command = new OleDbCommand("insert into CombinePapers(DisplayName, [CreateTime], TypesCount, SourcesCount, NdxsCount, ZtsCount, KnowledgesCount, Info1, Info2) values(?, ?, ?, ?, ?, ?, ?, ?, ?)", tran.Connection, tran))
            {
                command.Parameters.Add("?", OleDbType.VarChar).Value = paper.DisplayName;
                command.Parameters.Add("?", OleDbType.Date).Value = DateTime.Now;
                command.Parameters.Add("?", OleDbType.Integer).Value = paper.Types.Count;
                command.Parameters.Add("?", OleDbType.Integer).Value = paper.Sources.Count;
                command.Parameters.Add("?", OleDbType.Integer).Value = paper.Ndxs.Count;
                command.Parameters.Add("?", OleDbType.Integer).Value = paper.Zts.Count;
                command.Parameters.Add("?", OleDbType.Integer).Value = paper.Knowledges.Count;
                command.Parameters.Add("?", OleDbType.VarChar).Value = paper.Info1;
                command.Parameters.Add("?", OleDbType.VarChar).Value = paper.Info2;
                command.ExecuteNonQuery();
                command.Parameters.Clear();

                // @@identity returns the last autonumber made on this connection, so it must run
                // on the same connection right after the header insert.
                command.CommandText = "select @@identity";
                paper.PaperId = command.ExecuteScalar<int>();

                // Every type row is written, including types whose counts are all 0.
                command.CommandText = "insert into CombineQuestionTypes(PaperId, TypeId, QuestionsCount1, QuestionsCount2, QuestionsCount3) values(?, ?, ?, ?, ?)";
                command.Parameters.AddWithValue("?", paper.PaperId);
                command.Parameters.Add("?", OleDbType.Integer);
                command.Parameters.Add("?", OleDbType.Integer);
                command.Parameters.Add("?", OleDbType.Integer);
                command.Parameters.Add("?", OleDbType.Integer);
                foreach (var type in paper.Types)
                {
                    command.Parameters[1].Value = type.TypeId;
                    command.Parameters[2].Value = type.QuestionsCount1;
                    command.Parameters[3].Value = type.QuestionsCount2;
                    command.Parameters[4].Value = type.QuestionsCount3;
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();

                // Each child list reuses the same command: its parameters are cleared and rebuilt
                // with PaperId fixed and the value slot overwritten for each item.
                if (paper.Knowledges.Count > 0)
                {
                    command.CommandText = "insert into CombineKnowledges(PaperId, KnowledgeId) values(?, ?)";
                    command.Parameters.AddWithValue("?", paper.PaperId);
                    command.Parameters.Add("?", OleDbType.Integer);
                    foreach (var knowledge in paper.Knowledges)
                    {
                        command.Parameters[1].Value = knowledge;
                        command.ExecuteNonQuery();
                    }
                    command.Parameters.Clear();
                }

                if (paper.Zts.Count > 0)
                {
                    command.CommandText = "insert into CombineZts(PaperId, ZtId) values(?, ?)";
                    command.Parameters.AddWithValue("?", paper.PaperId);
                    command.Parameters.Add("?", OleDbType.Integer);
                    foreach (var zt in paper.Zts)
                    {
                        command.Parameters[1].Value = zt;
                        command.ExecuteNonQuery();
                    }
                    command.Parameters.Clear();
                }

                // Unlike the other lists there is no Count guard here; with an empty list the loop
                // simply inserts no rows.
                command.CommandText = "insert into CombineNdxs(PaperId, Ndxs) values(?, ?)";
                command.Parameters.AddWithValue("?", paper.PaperId);
                command.Parameters.Add("?", OleDbType.VarChar);
                foreach (var ndxs in paper.Ndxs)
                {
                    command.Parameters[1].Value = ndxs;
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();

                if (paper.Sources.Count > 0)
                {
                    command.CommandText = "insert into CombineSources(PaperId, SourcePaperId) values(?, ?)";
                    command.Parameters.AddWithValue("?", paper.PaperId);
                    command.Parameters.Add("?", OleDbType.Integer);
                    foreach (var source in paper.Sources)
                    {
                        command.Parameters[1].Value = source;
                        command.ExecuteNonQuery();
                    }
                    command.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Fills the paper's lists from its stored rows and relies on the Count fields already read
        /// from the header. A Count of 0 skips that query.
        /// </summary>
        private void LoadPaperSettings(CombineQuestionPaper paper)
        {
            paper.Types.AddRange(AccessHelper.ExecuteList<CombineQuestionType>("select * from CombineQuestionTypes where PaperId = " + paper.PaperId));

            // PaperId is concatenated into the SQL. It is an int, so the text holds only digits.
            if (paper.KnowledgesCount > 0)
                paper.Knowledges.AddRange(AccessHelper.ExecuteSimpleList<int>("select KnowledgeId from CombineKnowledges where PaperId = " + paper.PaperId));

            if (paper.ZtsCount > 0)
                paper.Zts.AddRange(AccessHelper.ExecuteSimpleList<int>("select ztid from CombineZts where PaperId =" + paper.PaperId));

            if (paper.SourcesCount > 0)
                paper.Sources.AddRange(AccessHelper.ExecuteSimpleList<int>("select SourcePaperId from CombineSources where PaperId = ?", paper.PaperId));

            if (paper.NdxsCount > 0)
                paper.Ndxs.AddRange(AccessHelper.ExecuteSimpleList<string>("select Ndxs from CombineNdxs where PaperId = ?", paper.PaperId));
        }

        /// <summary>
        /// Removes every saved paper, its settings and all drawn rounds in one transaction, so a
        /// failure part way through leaves all tables unchanged.
        /// </summary>
        internal void Clear()
        {
            string[] tables = new string[] { 
                "CombineKnowledges", "CombineNdxs", "CombinePapers", "CombineQuestions", "CombineQuestionTypes", "CombineSources", "CombineZts", 
            };
            using (var connection = AccessHelper.GetConnection())
            {
                connection.Open();
                using (var tran = connection.BeginTransaction())
                {
                    using (var command = new OleDbCommand("", connection, tran))
                    {
                        foreach (var table in tables)
                        {
                            command.CommandText = "delete from " + table;
                            command.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Deletes only the listed papers from every Combine table. An empty list runs no
        /// statements and commits an empty transaction.
        /// </summary>
        internal void Clear(List<int> ids)
        {
            string[] tables = new string[] { 
                "CombineKnowledges", "CombineNdxs", "CombinePapers", "CombineQuestions", "CombineQuestionTypes", "CombineSources", "CombineZts", 
            };
            using (var connection = AccessHelper.GetConnection())
            {
                connection.Open();
                using (var tran = connection.BeginTransaction())
                {
                    using (var command = new OleDbCommand("", connection, tran))
                    {
                        // One positional parameter serves every statement. Only CommandText
                        // changes between tables, and the parameter value changes between papers.
                        command.Parameters.Add("?", OleDbType.Integer);
                        foreach (var id in ids)
                        {
                            command.Parameters[0].Value = id;
                            foreach (var table in tables)
                            {
                                command.CommandText = "delete from " + table + " where PaperId = ?";
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                    tran.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Holds the three columns the draw query selects for each candidate question.
    /// </summary>
    internal class CombineQuestion
    {
        public int QuestionId { get; set; }
        public int TypeId { get; set; }
        public string Ndxs { get; set; }
    }
}
