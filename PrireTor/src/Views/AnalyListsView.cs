/*
 * Builds an analysis of one set of answered questions and writes the wrong ones to the database.
 * The AnalyView constructor walks every result once and groups each question into buckets keyed by
 * question type, knowledge point, Zt and the text of attribute 3. Each bucket is an AnalyItem
 * holding all its questions and the wrong ones, and the buckets are then copied into the lists the
 * properties expose. SaveErrorQuestions reads only the error list the constructor gathered, and it
 * inserts or updates one row per wrong question inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using PrireTor.Commons;
using PrireTor.Persistents;

namespace PrireTor.Views
{
    public class AnalyView
    {
        private List<QuestionAnswerInfo> _results;
        private List<AnalyItem<KnowledgePoint>> _knowledges;
        private List<AnalyItem<Zt>> _zts;
        private List<AnalyItem<string>> _ndxs;
        private List<AnalyItem<QuestionType>> _questionTypes;
        /// <summary>
        /// Filled only from results whose TheResult is false; unanswered results (null) are not
        /// counted as wrong. A question that appears in two wrong results is added twice.
        /// </summary>
        private List<Question> _errorQuestions;

        /// <summary>
        /// 错题集
        /// </summary>
        public List<Question> ErrorQuestions
        {
            get { return _errorQuestions; }
        }

        /// <summary>
        /// 按题型分析，相当于得分分布情况.
        /// </summary>
        public List<AnalyItem<QuestionType>> QuestionTypes
        {
            get { return _questionTypes; }
        }

        public List<QuestionAnswerInfo> Results
        {
            get { return _results; }
        }

        public List<AnalyItem<KnowledgePoint>> Knowledges
        {
            get { return _knowledges; }
        }

        public List<AnalyItem<Zt>> Zts
        {
            get { return _zts; }
        }

        public List<AnalyItem<string>> Ndxs
        {
            get { return _ndxs; }
        }

        /// <summary>
        /// Every list is built here once, so later changes to results are not reflected. Example:
        /// three results of type 2 whose TheResult is false, true and null give one type bucket
        /// with AllQuestions 3 and ErrorQuestions 1, and the view's ErrorQuestions gets one
        /// question.
        /// </summary>
        public AnalyView(List<QuestionAnswerInfo> results)
        {

            _results = results;
            _errorQuestions = new List<Question>(_results.Count);
            Dictionary<int, AnalyItem<KnowledgePoint>> knowledges 
                = new Dictionary<int, AnalyItem<KnowledgePoint>>();
            Dictionary<int, AnalyItem<Zt>> zts
                = new Dictionary<int, AnalyItem<Zt>>();
            Dictionary<string, AnalyItem<string>> ndxs
                = new Dictionary<string, AnalyItem<string>>();
            Dictionary<int, AnalyItem<QuestionType>> typeDict
                = new Dictionary<int, AnalyItem<QuestionType>>();

            AnalyItem<QuestionType> at;
            QuestionType type;

            AnalyItem<KnowledgePoint> ak;
            KnowledgePoint k;

            AnalyItem<Zt> az;
            Zt z;

            QuestionAttr kn;
            AnalyItem<string> an;

            foreach (QuestionAnswerInfo r in results)
            {
                at = null;
                // The dictionary caches each bucket, so GetTypeById runs once per distinct TypeId.
                if (!typeDict.TryGetValue(r.Question.TypeId, out at))
                {
                    type = QuestionType.GetTypeById(r.Question.TypeId);
                    at = new AnalyItem<QuestionType>(type);
                    typeDict.Add(r.Question.TypeId, at);
                }
                at.AllQuestions.Add(r.Question);
                if (r.TheResult.HasValue && !r.TheResult.Value)
                {
                    at.ErrorQuestions.Add(r.Question);
                    _errorQuestions.Add(r.Question);
                }

                // Knowledge and Zt buckets mark a question wrong from each attribute's own IsError
                // flag, not from the overall result. A wrongly answered question can therefore
                // count as correct in a bucket whose flag is false or null.
                foreach (AttrItem item in r.Knowledges)
                {
                    ak = null;
                    if (!knowledges.TryGetValue(item.AttrId, out ak))
                    {
                        k = KnowledgePoint.GetKnowledgeById(item.AttrId);
                        // An id with no matching knowledge point is skipped for this attribute
                        // only. Nothing is cached for it, so the lookup repeats each time the id
                        // appears again.
                        if (k == null)
                        {
                            continue;
                        }
                        ak = new AnalyItem<KnowledgePoint>(k);
                        knowledges.Add(item.AttrId, ak);
                    }
                    ak.AllQuestions.Add(r.Question);
                    if (item.IsError.HasValue && item.IsError.Value)
                    {
                        ak.ErrorQuestions.Add(r.Question);
                    }
                }
                foreach (AttrItem item in r.Zts)
                {
                    az = null;
                    if (!zts.TryGetValue(item.AttrId, out az))
                    {
                        z = Zt.GetZt(item.AttrId);
                        if (z == null)
                        {
                            continue;
                        }
                        az = new AnalyItem<Zt>(z);
                        zts.Add(item.AttrId, az);
                    }
                    az.AllQuestions.Add(r.Question);
                    if (item.IsError.HasValue && item.IsError.Value)
                    {
                        az.ErrorQuestions.Add(r.Question);
                    }
                }
                // Attribute 3's Param1 text is the group key as is, so questions with the same
                // string share a bucket. A null or empty string leaves the question out of this
                // grouping.
                kn = r.Question.GetAttr(3);
                if (kn != null && kn.Param1 != null && kn.Param1.Length > 0)
                {
                    an = null;
                    if (!ndxs.TryGetValue(kn.Param1, out an))
                    {
                        an = new AnalyItem<string>(kn.Param1);
                        ndxs.Add(kn.Param1, an);
                    }
                    an.AllQuestions.Add(r.Question);
                    // Like the type buckets, and unlike the knowledge and Zt buckets, this
                    // grouping uses the overall result.
                    if (r.TheResult.HasValue && !r.TheResult.Value)
                    {
                        an.ErrorQuestions.Add(r.Question);
                    }
                }
            }

            // Buckets are copied in dictionary enumeration order without sorting, so list order
            // carries no meaning.
            _knowledges = new List<AnalyItem<KnowledgePoint>>(knowledges.Count);
            foreach (AnalyItem<KnowledgePoint> item in knowledges.Values)
            {
                _knowledges.Add(item);
            }
            _zts = new List<AnalyItem<Zt>>(zts.Count);
            foreach (AnalyItem<Zt> item in zts.Values)
            {
                _zts.Add(item);
            }
            _ndxs = new List<AnalyItem<string>>(ndxs.Count);
            foreach (AnalyItem<string> item in ndxs.Values)
            {
                _ndxs.Add(item);
            }
            _questionTypes = new List<AnalyItem<QuestionType>>(typeDict.Count);
            foreach (AnalyItem<QuestionType> item in typeDict.Values)
            {
                _questionTypes.Add(item);
            }
        }

        /// <summary>
        /// Uses one connection and one transaction for all questions. If any command throws, Commit
        /// is never reached, and disposing the uncommitted transaction rolls back every write from
        /// this call.
        /// </summary>
        internal void SaveErrorQuestions()
        {
            using (OleDbConnection conn = AccessHelper.GetConnection())
            {
                conn.Open();
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    using (OleDbCommand cmdSel = new OleDbCommand(
                        "select * from errorquestions where questionid = ?",
                        conn, trans))
                    {
                        // OLE DB binds ? placeholders by position, not by name, so parameters must
                        // be added in the order their placeholders appear in the SQL.
                        cmdSel.Parameters.Add("questionId", OleDbType.Integer);
                        using (OleDbCommand cmdIns = new OleDbCommand(
                            "insert into errorquestions(questionid, paperid, lasterrortime, errortimes) values(?, ?, ?, ?)",
                            conn, trans))
                        {
                            cmdIns.Parameters.Add("questionid", OleDbType.Integer);
                            cmdIns.Parameters.Add("paperid", OleDbType.Integer);
                            cmdIns.Parameters.Add("lasterrortime", OleDbType.Date);
                            cmdIns.Parameters.Add("errortimes", OleDbType.Integer);
                            using (OleDbCommand cmdUpd = new OleDbCommand(
                                "update errorquestions set lasterrortime = ?, errortimes = errortimes + 1 where questionid = ?",
                                conn, trans))
                            {
                                cmdUpd.Parameters.Add("lasterrortime", OleDbType.Date);
                                cmdUpd.Parameters.Add("questionid", OleDbType.Integer);
                                // For each wrong question, the select decides between update and
                                // insert. An existing row gets the current local time and
                                // errortimes plus one; otherwise a row is inserted with count 1. A
                                // question listed twice is inserted on its first pass and updated
                                // on its second, because the select runs in the same transaction,
                                // which leaves errortimes at 2.
                                foreach (Question q in _errorQuestions)
                                {
                                    cmdSel.Parameters[0].Value = q.QuestionId;
                                    using (OleDbDataReader r = cmdSel.ExecuteReader())
                                    {
                                        // The reader is closed before the update or insert runs
                                        // on the same connection.
                                        bool found = r.Read();
                                        r.Close();
                                        if (found)
                                        {
                                            cmdUpd.Parameters[0].Value = DateTime.Now;
                                            cmdUpd.Parameters[1].Value = q.QuestionId;
                                            cmdUpd.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            cmdIns.Parameters[0].Value = q.QuestionId;
                                            cmdIns.Parameters[1].Value = q.PaperId;
                                            cmdIns.Parameters[2].Value = DateTime.Now;
                                            cmdIns.Parameters[3].Value = 1;
                                            cmdIns.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    trans.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Base holding the two question lists every bucket needs. Both start empty, and callers add to
    /// them directly through the getters.
    /// </summary>
    public class AnalyItem
    {
        private List<Question> _allQuestions;
        private List<Question> _errorQuestions;

        public List<Question> AllQuestions
        {
            get { return _allQuestions; }
        }

        public List<Question> ErrorQuestions
        {
            get { return _errorQuestions; }
        }

        public AnalyItem()
        {
            _allQuestions = new List<Question>();
            _errorQuestions = new List<Question>();
        }
    }

    /// <summary>
    /// Bucket labelled with the value it groups on; the base constructor creates the empty lists.
    /// </summary>
    public class AnalyItem<T> : AnalyItem
    {
        private T _item;

        public T Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public AnalyItem(T item)
        {
            _item = item;
        }
    }
}
