/*
 * Holds a paper-assembly result and loads the questions for one assembly run. It reuses Paper's
 * lazy Questions cache but overrides GetQuestions to select questions through CombineQuestions
 * rows for this PaperId and for the run chosen by CurrentIdx. Setting CurrentIdx clears the cache,
 * so the next Questions read queries that run. The settings lists are created empty and can only
 * be read and filled, and the count properties are stored values that nothing here keeps in step
 * with those lists.
 */
using System;
using System.Collections.Generic;
using PrireTor.Persistents;

namespace PrireTor.Commons
{
    //组卷结果的试卷
    public class CombineQuestionPaper : Paper
    {
        private List<CombineQuestionType> _types;
        private List<int> _knowledges;
        private List<int> _zts;
        private List<string> _ndxs;
        private List<int> _papers;
        private string _info1;
        private string _info2;
        private int _combineTimes;
        private DateTime _createTime;
        private int _sourceCount;
        private int _ztsCount;
        private int _ndxsCount;
        private int _knowledgesCount;
        /// <summary>
        /// 0 means no run has been chosen; CurrentIdx then falls back to CombineTimes.
        /// </summary>
        private int _currendIdx;
        /// <summary>
        /// Sources returns the list kept in _papers.
        /// </summary>
        public List<int> Sources { get { return _papers; } }
        public string Info1 { get { return _info1; } set { _info1 = value; } }
        public string Info2 { get { return _info2; } set { _info2 = value; } }
        public int CombineTimes { get { return _combineTimes; } set { _combineTimes = value; } }
        public DateTime CreateTime { get { return _createTime; } set { _createTime = value; } }
        public int SourcesCount { get { return _sourceCount; } set{_sourceCount = value;}}
        public List<string> Ndxs { get { return _ndxs; } }
        public List<int> Zts { get { return _zts; } }
        public int ZtsCount { get { return _ztsCount; } set { _ztsCount = value; } }
        public int NdxsCount { get{return _ndxsCount;} set {_ndxsCount = value;} }
        public List<int> Knowledges { get {return _knowledges;} }
        public int KnowledgesCount { get { return _knowledgesCount; } set { _knowledgesCount = value; } }
        public List<CombineQuestionType> Types { get { return _types; } }

        /// <summary>
        /// Questions are matched through their GroupId to the CombineQuestions question id, and
        /// chapter and knowledge links through the link table's DocumentId, so one CombineQuestions
        /// row brings in a whole group.
        /// </summary>
        protected override List<Question> GetQuestions()
        {
            // Ordering by type ordinal, then group, ordinal and ndxs keeps the questions of one
            // group together within each type.
            string sql = "select q.* from ((questions q inner join CombineQuestions a on q.groupid = a.questionid)  inner join questiontypes b on " +
                "q.typeid = b.typeid) where a.PaperId = " + PaperId + " and a.TimeId = " + CurrentIdx +" order by b.ordinal, q.groupid, q.ordinal, q.ndxs";

            List<Question> qsts = AccessHelper.ExecuteList<Question>(sql);
            List<QuestionAttr> attrs = AccessHelper.ExecuteList<QuestionAttr>(
                "SELECT a.* FROM CombineQuestions AS b INNER JOIN (QuestionAttrs AS a INNER JOIN Questions AS c ON a.QuestionId = c.QuestionId) ON " +
                "b.QuestionId = c.GroupId where b.PaperId = " + PaperId + " and b.TimeId = " + CurrentIdx);
            //查询试题对应的章节
            List<QuestionItem> ztItems = AccessHelper.ExecuteList<QuestionItem>(
                "select a.questionId, a.ztId as ItemId from questionZts a inner join CombineQuestions b on " +
                "b.QuestionId = a.DocumentId where b.PaperId = " + PaperId + " and b.TimeId = " + CurrentIdx);
            //查询试题对应的知识点
            List<QuestionItem> knowledgeItems = AccessHelper.ExecuteList<QuestionItem>(
                "select a.questionId, a.KnowledgeId as ItemId from QuestionKnowledges a inner join CombineQuestions b on " +
                "b.QuestionId = a.DocumentId where b.paperId = " + PaperId + " and b.TimeId = " + CurrentIdx);

            // docs holds only document questions, those whose id equals DocumentQuestionId;
            // Dictionary.Add throws if the same one is returned twice.
            Dictionary<int, Question> docs = new Dictionary<int, Question>();
            List<Question> qdata = new List<Question>();
            Dictionary<int, Question> all = new Dictionary<int, Question>();
            foreach (Question qst in qsts)
            {
                if (qst.DocumentQuestionId == qst.QuestionId)
                {
                    docs.Add(qst.DocumentQuestionId, qst);
                }
            }
            foreach (Question qst in qsts)
            {
                // all uses Add, so a question id returned twice throws ArgumentException rather
                // than being merged.
                all.Add(qst.QuestionId, qst);
                qdata.Add(qst);
                qst.Paper = this;
                // Every question goes into the returned list, sub questions included; this step
                // only adds the link to a parent.
                if (qst.DocumentQuestionId != 0)
                {
                    if (qst.DocumentQuestionId == qst.QuestionId)
                        continue;                 
                    Question tparent = null;
                    // A sub question whose document question is not in this run stays without a
                    // parent.
                    if (docs.TryGetValue(qst.DocumentQuestionId, out tparent))
                    {
                        tparent.Subs.Add(qst);
                        qst.ParentQuestion = tparent;
                    }
                }
                qst.AppendKnowledgeAndZt();
            }
             //读取附属信息
            foreach (QuestionAttr item in attrs)
            {
                Question qst = null;
                if (all.TryGetValue(item.QuestionId, out qst))
                {
                    qst.Attrs.Add(item);
                }
            }
            //读取章节对应关系
            foreach (QuestionItem qzt in ztItems)
            {
                Question qst = null;
                if (all.TryGetValue(qzt.QuestionId, out qst))
                {
                    qst.AppendZt(qzt.ItemId);
                }
            }
            //读取知识对应关系
            foreach (QuestionItem qzt in knowledgeItems)
            {
                Question qst = null;
                if (all.TryGetValue(qzt.QuestionId, out qst))
                {
                    qst.AppendKnowledge(qzt.ItemId);
                }
            }
            return qdata;
        }

        public CombineQuestionPaper()
        {
            _types = new List<CombineQuestionType>();
            _knowledges = new List<int>();
            _ndxs = new List<string>();
            _papers = new List<int>();
            _zts = new List<int>();
        }
        /// <summary>
        /// With CombineTimes 3 and nothing set, run 3 is read; after CurrentIdx = 2, run 2 is read;
        /// setting it back to 0 returns to CombineTimes.
        /// </summary>
        public int CurrentIdx
        {
            get { return _currendIdx == 0 ? this.CombineTimes : _currendIdx; }
            // Clearing the inherited cache makes the next Questions read load the newly chosen
            // run.
            set { _currendIdx = value; _questions = null; }
        }        
    }
}
