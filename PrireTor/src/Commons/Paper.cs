/*
 * Represents an exam paper and builds its questions from the local database. The static
 * constructor loads every paper row once into a shared dictionary, which GetPaper reads, so
 * callers share the same paper objects. Questions load lazily on first read. GetQuestions runs
 * four queries (questions, attributes, chapter links and knowledge links), then joins them in
 * memory by question id and links each sub question to its document question. Subclasses override
 * GetQuestions to change which rows are read while keeping the same cached Questions property.
 */
using System;
using System.Collections.Generic;
using PrireTor.Persistents;

namespace PrireTor.Commons
{
    //试卷
    public class Paper
    {
        /// <summary>
        /// Cache for Questions, where null means not yet loaded; subclasses set it back to null to
        /// force a reload.
        /// </summary>
        protected List<Question> _questions;
        
        /// <summary>
        /// Filled once by the static constructor and keyed by PaperId, so a repeated id keeps the
        /// last row.
        /// </summary>
        private static Dictionary<int, Paper> _papers;
        /// <summary>
        /// 试卷ID
        /// </summary>
        public int PaperId { get; set; }
        /// <summary>
        /// 试卷名称
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 年份
        /// </summary>
        public int Year { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// 文理
        /// </summary>
        public string Wl { get; set; }
        internal bool ErrorQuestionSaved { get; set; }
        /// <summary>
        /// 试题
        /// </summary>
        public virtual List<Question> Questions
        {
            // Loads on the first read only, and later reads return the same list object, so
            // changes to it last until the cache is cleared.
            get
            {
                if (_questions == null)
                {
                    _questions = GetQuestions();
                }
                return _questions;
            }
        }

        /// <summary>
        /// Rows come back ordered by question type ordinal and then by question ordinal, so the
        /// in-memory lists keep exam order.
        /// </summary>
        protected virtual List<Question> GetQuestions()
        {
            List<Question> qsts = AccessHelper.ExecuteList<Question>(
                "select a.* from questions a inner join questiontypes b on a.typeid=b.typeid where a.paperid = " 
                + this.PaperId + @" order by b.ordinal, a.ordinal");
            List<QuestionAttr> attrs = AccessHelper.ExecuteList<QuestionAttr>(
                "select * from questionattrs where paperid = "+this.PaperId);
            //查询试题对应的章节
            List<QuestionItem> ztItems = AccessHelper.ExecuteList<QuestionItem>(
                "select a.questionId, a.ztId as ItemId from questionZts a inner join Questions b on " +
                "a.QuestionId = b.QuestionId where b.PaperId = " + this.PaperId);
            //查询试题对应的知识点
            List<QuestionItem> knowledgeItems = AccessHelper.ExecuteList<QuestionItem>(
                "select a.questionId, a.KnowledgeId as ItemId from QuestionKnowledges a inner join Questions b on " +
                "a.QuestionId = b.QuestionId where b.paperId = " + this.PaperId);

            List<Question> qdata = new List<Question>(qsts.Count);
            // Indexes every loaded question by id, so sub questions, attributes and links are
            // attached without further queries.
            Dictionary<int, Question> all = new Dictionary<int, Question>();
            //处理所有已经加载的试题
            foreach (Question qst in qsts)
            {
                all[qst.QuestionId] = qst;

                // Subs is emptied before linking so that no question keeps children from earlier
                // data.
                qst.Subs.Clear();
                qst.Paper = this;
                // Creating empty chapter and knowledge lists here stops the lazy Zts and
                // Knowledges getters from querying later, so a question with no link rows reports
                // empty lists.
                qst.AppendKnowledgeAndZt();
            }
            //寻找文档试题，这种试题，在组卷过程中，有多个
            foreach (Question qst in qsts)
            {
                // A DocumentQuestionId of 0, or one equal to the question's own id, marks a
                // top-level question; question 12 with DocumentQuestionId 10 is instead added to
                // question 10's Subs and gets it as ParentQuestion.
                if (qst.DocumentQuestionId == 0 || qst.DocumentQuestionId == qst.QuestionId)
                {
                    qdata.Add(qst);
                }
                else
                {
                    Question tparent = null;
                    // A parent outside this paper is not in the index, so the sub question is left
                    // unattached.
                    if (all.TryGetValue(qst.DocumentQuestionId, out tparent))
                    {
                        tparent.Subs.Add(qst);
                        qst.ParentQuestion = tparent;
                    }
                }
            }
            //读取附属信息
            foreach (QuestionAttr item in attrs)
            {
                Question qst = null;
                // Attribute, chapter and knowledge rows whose question id was not loaded are
                // dropped without notice.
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
            // The returned list holds every row in query order, so sub questions appear here as
            // well as in their parent's Subs.
            return qsts;
        }

        /// <summary>
        /// Returns null for an id that was not loaded at type initialization; papers added to the
        /// database afterwards are never seen.
        /// </summary>
        public static Paper GetPaper(int paperId)
        {
            Paper pp = null;
            _papers.TryGetValue(paperId, out pp);
            return pp;
        }

        /// <summary>
        /// Runs once, on first use of Paper; a database failure here becomes a type initialization
        /// error on every later access.
        /// </summary>
        static Paper()
        {
            List<Paper> result = AccessHelper.ExecuteList<Paper>("select * from papers");
            _papers = new Dictionary<int, Paper>(result.Count);
            foreach (Paper item in result)
            {
                _papers[item.PaperId] = item;
            }
 
        }
    }
}
