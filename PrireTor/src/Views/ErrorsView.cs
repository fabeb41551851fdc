/*
 * Reads the wrong-answer list, newest error first, optionally filtered by question type and
 * knowledge point, and removes questions from it. Both filters arrive as comma-separated id text,
 * which ToIdList reduces to plain integers before it is placed in an in (...) clause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrireTor.Commons;
using PrireTor.Persistents;
using System.Data.OleDb;

namespace PrireTor.Views
{
    /// <summary>
    /// A question row joined with its error statistics and the DisplayName of the paper it came
    /// from.
    /// </summary>
    class TheErrorQuestion : Question
    {
        public string DisplayName { get; set; }
        public DateTime LastErrorTime { get; set; }
        public int ErrorTimes { get; set; }
    }

    internal class ErrorsView
    {
        /// <summary>
        /// An empty string means no filter, which gives four query forms. The knowledge forms join
        /// QuestionKnowledges and use distinct, because a question linked to several of the chosen
        /// knowledge points would otherwise appear once per link.
        /// </summary>
        public List<TheErrorQuestion> GetErrorQuestions(string knowledges, string types)
        {
            if (knowledges == "" && types == "")
                return AccessHelper.ExecuteList<TheErrorQuestion>("SELECT a.LastErrorTime, a.ErrorTimes, b.*, c.DisplayName FROM (ErrorQuestions AS a INNER JOIN Questions AS b ON a.QuestionId = b.QuestionId) INNER JOIN Papers AS c ON b.PaperId = c.PaperId order by a.lasterrortime desc");
            else if (knowledges == "")
                return AccessHelper.ExecuteList<TheErrorQuestion>("SELECT a.LastErrorTime, a.ErrorTimes, b.*, c.DisplayName FROM (ErrorQuestions AS a INNER JOIN Questions AS b ON a.QuestionId = b.QuestionId) INNER JOIN Papers AS c ON b.PaperId = c.PaperId where b.typeid in (" + ToIdList(types) + ") order by a.lasterrortime desc");
            else if (types == "")
                return AccessHelper.ExecuteList<TheErrorQuestion>("SELECT distinct a.LastErrorTime, a.ErrorTimes, b.*, c.DisplayName FROM ((ErrorQuestions AS a INNER JOIN Questions AS b ON a.QuestionId = b.QuestionId) INNER JOIN Papers AS c ON b.PaperId = c.PaperId) INNER JOIN QuestionKnowledges AS m ON a.QuestionId = m.QuestionId where m.KnowledgeId in (" + ToIdList(knowledges) + ") ORDER BY a.LastErrorTime DESC;");
            else
                return AccessHelper.ExecuteList<TheErrorQuestion>("SELECT distinct a.LastErrorTime, a.ErrorTimes, b.*, c.DisplayName FROM ((ErrorQuestions AS a INNER JOIN Questions AS b ON a.QuestionId = b.QuestionId) INNER JOIN Papers AS c ON b.PaperId = c.PaperId) INNER JOIN QuestionKnowledges AS m ON a.QuestionId = m.QuestionId where m.KnowledgeId in (" + ToIdList(knowledges) + ") and b.typeid in (" + ToIdList(types) + ") ORDER BY a.LastErrorTime DESC;");            
        }

        /// <summary>
        /// Keeps only the parts that parse as integers, so the result holds digits and commas only.
        /// For example, " 3, x,12" becomes "3,12".
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
                return "";
            var parts = new List<string>();
            foreach (var part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                    parts.Add(id.ToString());
            }
            return string.Join(",", parts.ToArray());
        }
        
        /// <summary>
        /// Removes every error record for question p.
        /// </summary>
        internal void DeleteQuestion(int p)
        {
            AccessHelper.ExecuteNonQuery("delete from errorquestions where questionid = ?", p);
        }
    }
}
